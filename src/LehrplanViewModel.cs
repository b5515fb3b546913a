namespace CMS.Data.ViewModels;

/// <summary>
/// Holds curriculum entries and picks a grid CSS class from the configured column count.
/// </summary>
public class LehrplanViewModel
{
	public int SpaltenLehrplan { get; set; }

	public string CssClass
	{
		get
		{
			// Each class gives a desktop width of 12 divided by the column count; 3 columns yield
			// "col-dt-4". Counts other than 1, 2, 3, 4, 6 or 12, including 0 and 5, fall back to
			// the full-width single-column class.
			switch (SpaltenLehrplan)
			{
				case 1:
					return "col col-12 col-dt-12 nopad";
				case 2:
					return "col col-12 col-dt-6 nopad two";
				case 3:
					return "col col-12 col-dt-4 nopad three";
				case 4:
					return "col col-12 col-dt-3 nopad four";
				case 6:
					return "col col-12 col-dt-2 nopad six";
				case 12:
					return "col col-12 col-dt-1 nopad twelve";
				default:
					return "col col-12 col-dt-12 nopad";
			}
		}
	}

	public List<LehrplanItemViewModel> LehrplanItems { get; set; } = new List<LehrplanItemViewModel>();
}
