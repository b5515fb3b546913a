/*
 * Groups FAQ entries under one title; the item list starts empty.
 */
namespace CMS.Data.ViewModels
{
	public class FAQGruppeViewModel
	{
		public string Titel { get; set; } = "";

		public List<FAQItemViewModel> FaqItems { get; set; } = new List<FAQItemViewModel>();
	}
}
