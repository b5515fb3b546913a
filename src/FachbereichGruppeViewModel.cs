namespace CMS.Data.ViewModels;

/// <summary>
/// Describes a group of subject-area items with its own title and link, and derives a route string
/// from the link.
/// </summary>
public class FachbereichGruppeViewModel
{
	private string? navigateUrl;
	public int Ranking { get; set; }
	public int Id { get; set; }
	public string Titel { get; set; } = string.Empty;
	public string UebersichtTitel { get; set; } = string.Empty;
	public string? NavigateUrl
	{
		// With no explicit value it falls back to "/" plus the lowercased title, so Titel
		// "Technik" yields "/technik".
		get { return navigateUrl ?? "/" + Titel.ToLower(); }
		set { navigateUrl = value; }
	}
	public string? RouteUrl
	{
		get
		{
			if (NavigateUrl == null)
				return "";
			// Every "~/" is removed, then one leading slash; "/technik" becomes "technik".
			string url = NavigateUrl.Replace("~/", string.Empty);
			if (url.StartsWith("/"))
				url = url.Substring(1);
			return url;
		}
	}
	public List<FachbereichItemViewModel> Items { get; set; } = new List<FachbereichItemViewModel>();
}
