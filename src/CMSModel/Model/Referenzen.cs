using CMS.Data.ViewModels;

namespace CMSModel.Model;

/// <summary>
/// The back end's reference entity: a ReferenzViewModel bound to the platform it is listed under.
/// </summary>
public class Referenzen : ReferenzViewModel
{
	public int PlattformId { get; set; }
}
