/*
 * Describes one group navigation link with title texts, and exposes a lowercased route form of its
 * URL.
 */
namespace CMS.Data.ViewModels;

public class GroupNavigationViewModel
{
	public string Titel { get; set; } = "";

	public string TitelBeschreibung { get; set; } = "";

	public string Beschreibung { get; set; } = "";

	public string NavigateUrl { get; set; } = "";

	public int FachBereichContentId { get; set; }
	public int IdArtStudiengang { get; set; }
	public string RouteUrl
	{
		get
		{
			// Only one pass is made, so "///" shrinks to "//", not "/".
			string cleanedUrl = NavigateUrl.Replace("//", "/");

			// The "~/" test looks at the raw NavigateUrl; "~/Kurse//IT" becomes "~/Kurse/IT", then
			// drops its first two characters and is lowercased to "kurse/it".
			if (cleanedUrl.StartsWith("/"))
				cleanedUrl = cleanedUrl.Substring(1);
			else if (NavigateUrl.StartsWith("~/"))
				cleanedUrl = cleanedUrl.Substring(2);

			return cleanedUrl.ToLower();
		}
	}
}
