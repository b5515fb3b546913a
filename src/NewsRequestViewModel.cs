namespace CMS.Data.ViewModels;

/// <summary>
/// News query and paging state, including filters and the resulting lists.
/// </summary>
public class NewsRequestViewModel
{
	public int SqlBereich { get; set; }
	public bool Released { get; set; }
	public bool ShowAbgelaufene { get; set; }
	public bool IsErfolgsstory { get; set; }
	public bool IsStatement { get; set; }
	public int? PageNo { get; set; }
	public DateTime? Von { get; set; }
	public DateTime? Bis { get; set; }
	public string? Archiv { get; set; }
	public string? Filter { get; set; }
	public string? Fachbereich { get; set; }
	public string? Suchwort { get; set; }
	public bool? Top1 { get; set; }
	public bool? HideOld { get; set; }
	public bool ReverseOrder { get; set; }
	public int TotalItems { get; set; }
	/// <summary>
	/// Rounded up, so 20 items at 10 per page give 2 pages and 25 give 3. PerPage defaults to 1
	/// and must not be 0.
	/// </summary>
	public int TotalPages => (TotalItems + PerPage - 1) / PerPage;
	public int PerPage { get; set; } = 1;
	public List<int> PageNumbers
	{
		get
		{
			var results = new List<int> { };
			// A null PageNo fails both comparisons and falls to the centred branch, which then
			// uses page 0 and so lists at most pages 1 and 2.
			if (PageNo <= 3)
			{
				// Near the start, lists up to five pages from 1, stopping at TotalPages.
				for (int i = 0; i < 5; i++)
				{
					if (i >= TotalPages)
						break;
					results.Add(i + 1);
				}
			}
			else if (PageNo >= TotalPages - 3)
			{
				// Near the end, lists up to five pages ending at TotalPages; with 10 pages they
				// are 6 to 10.
				for (int i = 4; i >= 0; i--)
				{
					if (TotalPages - i >= 1)
						results.Add(TotalPages - i);
				}
			}
			else
			{
				// Otherwise centres five pages on PageNo, e.g. 6 gives 4 to 8.
				for (int i = -2; i <= 2; i++)
				{
					if (PageNo.GetValueOrDefault() + i >= 1 && PageNo.GetValueOrDefault() + i <= TotalPages)
						results.Add(PageNo.GetValueOrDefault() + i);
				}
			}
			return results;
		}
	}

	public string GetRoute
	{
		get
		{			
			var route = BaseRoute.StartsWith("/") ? BaseRoute : "/" + BaseRoute;

			// A search word takes precedence and suppresses the subject and archive filters.
			if (!string.IsNullOrEmpty(Suchwort))
			{
				route = route + "/filter/suche/" + Suchwort;
			}
			else
			{
				if (!string.IsNullOrEmpty(Fachbereich))
					route = route + "/filter/" + Fachbereich;

				if (!string.IsNullOrEmpty(Archiv))
				{
					// The archive segment still needs the "/filter" prefix when no subject area is
					// set, e.g. "/news/filter/2020/".
					if (string.IsNullOrEmpty(Fachbereich))
						route += "/filter";

					route = route + "/" + Archiv;
				}
			}
			return route + "/";
		}
	}
	public string BaseRoute { get; set; } = "/news";
	public List<NewsViewModel> Newslist { get; set; } = new List<NewsViewModel>();
	public List<ReferenzViewModel> Referenzlist { get; set; } = new List<ReferenzViewModel>();
}
