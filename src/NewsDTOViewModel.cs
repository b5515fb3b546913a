/*
 * Carries a news entry in a lower-case-named transfer shape and builds its detail link and route
 * form.
 */
namespace CMS.Data.ViewModels;

public class NewsDTOViewModel
{
	public int id { get; set; }
	public DateTime datum { get; set; }
	public string? headline { get; set; }
	public string? texti { get; set; }
	public string? imageUrl { get; set; }
	public string? filter { get; set; }
	public string? Thema { get; set; }
	public int Ranking { get; set; }
	public bool? Freigabe { get; set; }
	public bool? Vorschau { get; set; }
	public DateTime? Ablaufdatum { get; set; }
	public string? NavigateUrl { get; set; }
	public string? Bilddatei { get; set; }
	public string? Bilddatei2 { get; set; }

	public string NewsLink
	{
		get
		{
			//construct friendly URL from ID and Title
			string friendlyTitle = id.ToString() + "/" + headline!.Replace(" ", "-");
			// Only spaces become hyphens; other characters pass through, so id 42 with headline
			// "Neue Kurse" gives "/news/42/Neue-Kurse". A null headline throws
			// NullReferenceException here.
			return string.Format("/news/{0}", friendlyTitle);
		}
	}
	
	public string RouteUrl
	{
		get
		{
			// Removes every "~/" and returns an empty string when no link is set.
			if (NavigateUrl != null)
				return NavigateUrl.Replace("~/", string.Empty);
			else
				return string.Empty;
		}
	}
}
