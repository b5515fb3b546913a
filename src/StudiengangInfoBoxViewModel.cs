namespace CMS.Data.ViewModels;

/// <summary>
/// Describes one item in a study-course info box with text, URL, target, rank and resource path,
/// and picks an icon class from the item type.
/// </summary>
public class StudiengangInfoBoxViewModel
{
	public int IdInfoBoxItem { get; set; }

	public int ItemTyp { get; set; }

	public string ItemText { get; set; } = "";

	public string ItemUrl { get; set; } = "";

	public string ItemTarget { get; set; } = "";

	public int Ranking { get; set; }

	public int SgId { get; set; }

	public int RessouceId { get; set; }

	public bool SecuredItem { get; set; }

	public string RessourcePfad { get; set; } = "";

	public string IconClass
	{ 
		get
		{
			string cssclass = "";
			// ItemTyp is cast to Enums.ItemTypes; Pdf, Intern, Extern and YouTube get their own
			// Font Awesome icons, and any other value, including numbers outside the enum, gets
			// the download icon. Every class uses the "fa-2x" size.
			switch ((CMS.Data.Enums.ItemTypes)ItemTyp)
			{
				case Enums.ItemTypes.Pdf:
					cssclass = "fal fa-file-pdf fa-2x";
					break;
				case Enums.ItemTypes.Intern:
					cssclass = "fal fa-link fa-2x";
					break;
				case Enums.ItemTypes.Extern:
					cssclass = "fal fa-external-link-alt fa-2x";
					break;
				case Enums.ItemTypes.YouTube:
					cssclass = "fab fa-youtube fa-2x";
					break;
				default:
					cssclass = "fas fa-download fa-2x";
					break;
			}
			return cssclass;
		}
	}
}
