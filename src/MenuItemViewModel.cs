/*
 * Describes one menu node with parent id, title, URL, icon and rank, and holds its child nodes as
 * a tree.
 */
namespace CMS.Data.ViewModels;

public class MenuItemViewModel
{
	public int Id { get; set; }

	public int? ParentId { get; set; }

	public string? Title { get; set; }

	public string? Url { get; set; }

	public string? Icon { get; set; }
	
	public int? Rank { get; set; }

	public bool HasSubMenuItems
	{
		// True once SubMenuItems holds at least one child.
		get { return this.SubMenuItems.Any(); }
	}

	/// <summary>
	/// Items start disabled until a caller sets this to false.
	/// </summary>
	public bool Disabled { get; set; } = true;

	public List<MenuItemViewModel> SubMenuItems { get; set; } = new List<MenuItemViewModel>();
}
