namespace CMS.Data.ViewModels;

/// <summary>
/// Links an area id to a partner id and optionally carries the partner object; nothing here keeps
/// IdPartner in step with that object.
/// </summary>
public class PartnerBereichViewModel
{
	public int Id { get; set; }

	public int? IdBer { get; set; }

	public int? IdPartner { get; set; }

	public PartnerViewModel? IdPartnerNavigation { get; set; }
}
