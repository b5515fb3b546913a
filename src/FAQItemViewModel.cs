/*
 * Holds one FAQ question and answer with its category number, sort rank and release flag.
 */
namespace CMS.Data.ViewModels;

public class FAQItemViewModel
{
	public int Rubrik { get; set; }

	public int Ranking { get; set; }

	public string Frage { get; set; } = "";

	public string Antwort { get; set; } = "";

	public bool Freigabe { get; set; }
}
