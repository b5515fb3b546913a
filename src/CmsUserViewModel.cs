/*
 * Describes a CMS user and the menu areas and platform areas that user may reach.
 */
namespace CMS.Data.ViewModels;

public class CmsUserViewModel
{
	public int UserId { get; set; }
	public bool IsAdmin { get; set; }
	public string? Email { get; set; }
	public string? Name { get; set; }
	public string? Vorname { get; set; }
	/// <summary>
	/// Both lists start empty, so callers can enumerate them without null checks unless null is
	/// assigned.
	/// </summary>
	public List<MenuItemViewModel> UserBereiche { get; set; } = new List<MenuItemViewModel>();
	public List<UserPlattformBereichViewModel> UserBereichPlattformen { get; set; } = new List<UserPlattformBereichViewModel>();
}
