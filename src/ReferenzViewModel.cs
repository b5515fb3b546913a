namespace CMS.Data.ViewModels;

/// <summary>
/// Holds one reference record: image, headline and text with visibility flags, detail, company,
/// website, rank and a short description.
/// </summary>
public class ReferenzViewModel
{
	public int Id { get; set; }

	public string? Bildname { get; set; }

	public bool Freigabe { get; set; }

	public DateTime? Datum { get; set; }

	public string? Headline { get; set; }

	/// <summary>
	/// The Is flags are plain bools set independently of whether the matching text is present.
	/// </summary>
	public bool IsHeadline { get; set; }

	public string? Texti { get; set; }

	public bool IsTexti { get; set; }

	public bool Detailok { get; set; }

	public string? Detail { get; set; }

	public bool IsBild { get; set; }

	public int Ranking { get; set; }

	public string? Internet { get; set; }

	public string? Firma { get; set; }

	public string? BeschreibungKurz { get; set; }
}
