/*
 * Carries an area id and area name, both nullable.
 */
namespace CMS.Data.ViewModels;

public class BereicheViewModel
{
	public int? BereichId { get; set; }

	public string? Bereich { get; set; }
}
