namespace CMS.Data.ViewModels;

/// <summary>
/// Describes one placeholder on a page with its rendering control, rank and optional property list.
/// </summary>
public class PlaceholderViewModel
{
	public int PlaceholderId { get; set; }

	public string? PlaceholderName { get; set; }

	public int Ranking { get; set; }

	public string? ControlName { get; set; }

	public string? ControlFile { get; set; }
	
	public List<PlaceholderPropertyViewModel>? Properties { get; set; }
}
