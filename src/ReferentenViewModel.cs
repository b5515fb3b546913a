namespace CMS.Data.ViewModels;

/// <summary>
/// Holds one lecturer's profile with CV text, photo, external and company info, CSS class and
/// linked courses.
/// </summary>
public class ReferentenViewModel
{
	public int IdReferent { get; set; }

	public string? Anrede { get; set; }

	public string? Vorname { get; set; }

	public string? Name { get; set; }

	public string? Beruf { get; set; }

	public bool IsWerdegang { get; set; }

	public string? Werdegang { get; set; }

	public bool IsFoto { get; set; }

	public bool Freigabe { get; set; }

	public string? FotoName { get; set; }

	public int Ranking { get; set; }

	public bool? Extern { get; set; }

	public string? Firma { get; set; }
	public string? CssClass { get; set; }
	/// <summary>
	/// Kurse may be null; each entry is a ReferentenStudiengangViewModel.
	/// </summary>
	public List<ReferentenStudiengangViewModel>? Kurse { get; set; }
}

/// <summary>
/// Pairs a course title with its raw link; no route normalisation happens here.
/// </summary>
public class ReferentenStudiengangViewModel
{
	public string? Titel { get; set; }

	public string? NavigateUrl { get; set; }
}
