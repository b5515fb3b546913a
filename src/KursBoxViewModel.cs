/*
 * Describes a course teaser box: title, group, dates, place, fees, flags and course keys, plus
 * derived link, navigation title and key list.
 */
namespace CMS.Data.ViewModels;

public class KursBoxViewModel
{
	public string Title { get; set; } = "";

	public bool? IsHot { get; set; } = false;

	public int? IdGruppe { get; set; } = 0;

	public string Gruppe { get; set; } = "";

	public string Lehrgangsform { get; set; }

	public int? Termine { get; set; }

	public DateTime? Beginn { get; set; }

	public string Standort { get; set; }

	public string Text { get; set; }

	public bool? IsNew { get; set; }

	public string Headline { get; set; }

	public string NavigateUrl { get; set; }

	public string RouteUrl
	{
		get
		{
			// A null link gives "", every "~/" is removed, and surrounding whitespace is trimmed.
			return (NavigateUrl ?? "").Replace("~/", string.Empty).Trim();
		}
	}
	public string RouteUrlWithSlash
	{
		get
		{
			// Absolute "http" or "https" links and slash-led paths pass through; anything else
			// gets one leading slash, so "~/kurse/x" becomes "/kurse/x".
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
			// Returns the title when NavigationTitle is null, empty or whitespace; assigning
			// NavTitel writes NavigationTitle, so setting it to "" makes the getter fall back to
			// Title.
			return string.IsNullOrWhiteSpace(NavigationTitle) ? Title : NavigationTitle;
		}
		set
		{
			NavigationTitle = value;
		}
	}
	public string ImageUrl { get; set; } = "";

	public string NavigateText { get; set; }
	public string NavigationTitle { get; set; } = "";

	public List<string> KURSKEYS { get; set; }

	/// <summary>
	/// A new list is built on every read: KursKey first if it has text, then every KURSKEYS entry,
	/// with duplicates kept; adding to the result does not change the box.
	/// </summary>
	public List<string> StudgangKeys
	{
		get
		{
			List<string> keys = new();
			if (!string.IsNullOrWhiteSpace(this.KursKey))
			{
				keys.Add(this.KursKey);
			}
			if (this.KURSKEYS != null)
			{
				keys.AddRange(this.KURSKEYS);
			}
			return keys;
		}
	}
	public int? Dauer { get; set; }

	public float? Kursgebuehr { get; set; }

	public string Ort { get; set; }

	public int? Ranking { get; set; }

	public bool Released { get; set; }
	public string KursKey { get; set; }
}
