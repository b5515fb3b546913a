namespace CMS.Data.ViewModels
{
	/// <summary>
	/// Holds optional counts of references, graduate stories and teaser blocks, each with a flag
	/// telling whether the count is positive.
	/// </summary>
	public class PagePropertiesViewModel
	{
		public int? Referenzen { get; set; }

		public int? Absolventenstories { get; set; }

		public int? TeaserBlocks { get; set; }

		public bool HasTeaserBlocks
		{
			get
			{
				// Null, 0 and negative counts all give false; the other two flags follow the same
				// rule.
				return TeaserBlocks.GetValueOrDefault(0) > 0;
			}
		}
		public bool HasAbsolventenstories
		{
			get
			{
				return Absolventenstories.GetValueOrDefault(0) > 0;
			}
		}
		public bool HasReferenzen
		{
			get
			{
				return Referenzen.GetValueOrDefault(0) > 0;
			}
		}
	}
}
