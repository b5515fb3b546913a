namespace CMS.Data.ViewModels;

/// <summary>
/// Holds one partner record with its image, headline, text and detail with their visibility flags,
/// company, website, rank and area.
/// </summary>
public class PartnerViewModel
{
	public int Id { get; set; }
	public bool Freigabe { get; set; }
	public byte[]? BildBit { get; set; }
	public string? Bildname { get; set; }
	public DateTime? Datum { get; set; }
	public string? Headline { get; set; }
	/// <summary>
	/// IsHeadLine and IsTexti are nullable, while IsBild and Detailok are plain bools; each flag is
	/// set independently of its text.
	/// </summary>
	public bool? IsHeadLine { get; set; }
	public string? Texti { get; set; }
	public bool? IsTexti { get; set; }
	public bool Detailok { get; set; }
	public string? Detail { get; set; }
	public bool IsBild { get; set; }
	public int? Ranking { get; set; }
	public string? Internet { get; set; }
	public string? Firma { get; set; }
	public int? PartnerBereichId { get; set; }
	public string? PartnerBereichTitel { get; set; }
}
