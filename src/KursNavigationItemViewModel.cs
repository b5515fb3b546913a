/*
 * Links a course key string and a key-list string to a navigation URL.
 */
namespace CMS.Data.ViewModels
{
	public class KursNavigationItemViewModel
	{
		public string KURSKEY { get; set; } = "";

		/// <summary>
		/// Unlike KursBoxViewModel, the key list here is one string.
		/// </summary>
		public string KURSKEYS { get; set; } = "";

		public string NavigateUrl { get; set; } = "";

		public string RouteUrl
		{
			get
			{
				// Removes every "~/" but leaves a leading "/" in place.
				return this.NavigateUrl.Replace("~/", string.Empty);
			}
		}
	}
}
