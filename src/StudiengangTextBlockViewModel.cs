namespace CMS.Data.ViewModels;

/// <summary>
/// Holds one text block of a study course with header, text, rank, release flag, truncation
/// settings, icon id and panel options.
/// </summary>
public class StudiengangTextBlockViewModel
{
	public int? TextblockId { get; set; }

	public string Blockheader { get; set; } = "";

	public string Blocktext { get; set; } = "";
	public int Ranking { get; set; }
	public bool Released { get; set; }
	/// <summary>
	/// Truncated and MaxLength are plain stored values; no shortening happens in this type.
	/// </summary>
	public bool Truncated { get; set; }
	public int MaxLength { get; set; }
	public int? IdplattformIcon { get; set; }
	public bool? Nopanel { get; set; }
	/// <summary>
	/// Collapsed accepts null but starts as false.
	/// </summary>
	public bool? Collapsed { get; set; } = false;
}
