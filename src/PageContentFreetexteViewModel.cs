namespace CMS.Data.ViewModels;

/// <summary>
/// Describes one free-text block placed in a placeholder of a content page, with title, image, link
/// and rank.
/// </summary>
public class PageContentFreetexteViewModel
{
	public int FreeTextId { get; set; }

	public int PlaceholderId { get; set; }

	public int ContentId { get; set; }

	public string Text { get; set; } = "";

	public string Titel { get; set; } = "";

	public string ImageUrl { get; set; } = "";

	public string NavigateUrl { get; set; } = "";

	public int Ranking { get; set; }

	public string RouteUrl
	{
		get
		{
			// A null link gives "", every "~/" is removed and surrounding whitespace is trimmed; a
			// leading "/" is kept.
			return (NavigateUrl ?? "").Replace("~/", string.Empty).Trim();
		}
	}
}
