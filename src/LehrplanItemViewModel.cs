/*
 * Describes one curriculum entry with month, title, topic and topic rank, and the ids of its
 * learning places.
 */
namespace CMS.Data.ViewModels;

public class LehrplanItemViewModel
{
	public int LehrplanId { get; set; }

	public int Id { get; set; }

	/// <summary>
	/// Monat and ThemaRanking accept null but start at 0.
	/// </summary>
	public int? Monat { get; set; } = 0;

	public string Titel { get; set; } = "";

	public string Beschreibung { get; set; } = "";

	public string Thema { get; set; } = "";

	public int? ThemaRanking { get; set; } = 0;

	public List<int> LehrplanLernorte { get; set; } = new List<int>();
}
