namespace CMS.Data.ViewModels;

/// <summary>
/// Describes one CMS content page: hierarchy, SEO metadata, texts, images, group and menu flags.
/// From its link it derives a route form, a slash-led form, a navigation title and a link target.
/// </summary>
public class PageContentViewModel
{
	public int ContentId { get; set; }
	public bool Released { get; set; }
	public int? PageType { get; set; }
	public string? KursKey { get; set; }
	public string? Kurskeys { get; set; }
	public bool NoIndex { get; set; }
	public int? ParentContentId { get; set; }
	public string ImageUrl { get; set; } = "";
	public string ImageUrl2 { get; set; } = "";
	public string Title { get; set; } = "";
	public string TextContent { get; set; } = "";
	public string Untertitel { get; set; } = "";
	public int? Ranking { get; set; }
	public string FileName { get; set; } = "";
	public string CanonicalLink { get; set; } = "";
	public string MetaPageTitle { get; set; } = "";
	public string MetaDescription { get; set; } = "";
	public string MetaKeywords { get; set; } = "";
	public string LongDescription { get; set; } = "";
	public string NavigateUrl { get; set; } = "";
	public string NavigationTitle { get; set; } = "";
	public int? IdGruppe { get; set; } = 0;
	public string Gruppe { get; set; } = "";
	public int? GruppeRanking { get; set; } = 0;
	public bool Menu { get; set; }
	public bool Menu2 { get; set; }
	public bool Menu3 { get; set; }	
	public bool Menu4 { get; set; }
	public bool QuickLaunch { get; set; }
	public string RouteUrl
	{
		get
		{
			// Every "~/" is removed, then all leading slashes, then whitespace; "~//Kurse/x "
			// becomes "Kurse/x".
			return (NavigateUrl ?? "").Replace("~/", string.Empty).TrimStart('/').Trim();
		}
	}
	public string RouteUrlWithSlash
	{
		get
		{
			// Absolute "http" links pass through unchanged; other routes get one leading slash, so
			// "Kurse/x" becomes "/Kurse/x".
			if (RouteUrl.StartsWith("http"))
				return RouteUrl;

			if (RouteUrl.StartsWith("/"))
				return RouteUrl;

			return "/" + RouteUrl;
		}
	}
	public string NavTitel
	{
		get
		{
			// Falls back to Title when NavigationTitle is null, empty or whitespace; the setter
			// writes NavigationTitle.
			return string.IsNullOrWhiteSpace(NavigationTitle) ? Title : NavigationTitle;
		}
		set
		{
			NavigationTitle = value;
		}
	}
	public string Target
	{
		// Routes starting with "http" open in a new browsing context ("_blank"); every other route
		// stays in the same one ("_self").
		get
		{
			if (RouteUrl.StartsWith("http"))
				return "_blank";
			else
				return "_self";
		}
	}
}
