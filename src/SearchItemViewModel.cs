namespace CMS.Data.ViewModels
{
	/// <summary>
	/// Describes one search hit with content id, texts and page type, and builds a link fit for
	/// output.
	/// </summary>
	public class SearchItemViewModel
	{
		public int ContentId { get; set; }		
		public string? Titel { get; set; }
		public string Link
		{
			get
			{
				if (NavigateUrl == null)
					return "";

				// Links starting with "/" or "http" pass through; others lose leading "~" and "/"
				// characters and get one slash, so "~/kurse/it" becomes "/kurse/it". A null link
				// gives "".
				return (!NavigateUrl.StartsWith("/") && !NavigateUrl.StartsWith("http")) ? "/" + NavigateUrl.TrimStart('~').TrimStart('/') : NavigateUrl;
			}
		}
		public string? NavigateUrl { get; set; }
		public string? Description { get; set; }
		public string? KeyWords { get; set; }
		public string? Kategorie { get; set; }
		public string? Content { get; set; }
		public int PageType { get; set; }
	}
}
