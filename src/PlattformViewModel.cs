namespace CMS.Data.ViewModels;

/// <summary>
/// Carries a platform id and name, both nullable.
/// </summary>
public class PlattformViewModel
{
	public int? PlattformId { get; set; }

	public string? Plattform { get; set; }
}
