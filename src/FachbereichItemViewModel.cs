namespace CMS.Data.ViewModels;

/// <summary>
/// Describes one navigation entry in a subject area, with teaser, CSS class, flags and content ids,
/// plus a route form of its link.
/// </summary>
public class FachbereichItemViewModel
{
	public string Titel { get; set; } = string.Empty;
	public string NavigationTitel { get; set; } = string.Empty;
	public string Teaser { get; set; } = string.Empty;
	public string NavigateUrl { get; set; } = string.Empty;
	public string CssClass { get; set; } = string.Empty;
	public int Ranking { get; set; }
	public bool? Menu2 { get; set; }
	public bool? Neu { get; set; }
	public bool InPlanung { get; set; }
	public int? ContentId { get; set; }
	public int? ParentContentId { get; set; }
	public int? PageType { get; set; }
	
	public string? RouteUrl
	{
		get
		{
			if (NavigateUrl == null)
				return "";
			// Replace removes every "~/" in the string, not only a prefix; afterwards only one
			// leading "/" is cut, so "~/kurse/it" and "/kurse/it" both give "kurse/it", while
			// "//x" gives "/x".
			string url = NavigateUrl.Replace("~/", string.Empty);
			if (url.StartsWith("/"))
				url = url.Substring(1);
			return url;
		}
	}
}
