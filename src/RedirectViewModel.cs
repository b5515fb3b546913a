namespace CMS.Data.ViewModels;

/// <summary>
/// Maps a source URL to a target URL with an integer redirect type.
/// </summary>
public class RedirectViewModel
{
	public string? RedirectFrom { get; set; }

	public string? RedirectTo { get; set; }

	public int RedirectType { get; set; }
}
