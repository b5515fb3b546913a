/*
 * Holds one full news entry as settable properties: text, detail, up to three images, Word and PDF
 * attachments, placement flags, expiry, SEO metadata, an info button and tags. No member is
 * derived; each flag sits beside the names or files it relates to, but nothing here keeps them
 * consistent.
 */
namespace CMS.Data.ViewModels;

public class NewsViewModel
{
	public int Id { get; set; }
	public bool Freigabe { get; set; }
	public DateTime? Datum { get; set; }
	public string? Headline { get; set; }
	public string? Texti { get; set; }
	public bool Detailok { get; set; }
	public string? Detail { get; set; }
	/// <summary>
	/// Each image slot has its own flag, display name and file, repeated for slots 2 and 3.
	/// </summary>
	public bool Bild { get; set; }
	public string? Bildname { get; set; }
	public string? Bilddatei { get; set; }
	public bool Bild2 { get; set; }
	public string? Bildname2 { get; set; }
	public string? Bilddatei2 { get; set; }
	public bool Bild3 { get; set; }
	public string? Bildname3 { get; set; }
	public string? Bilddatei3 { get; set; }
	public int? Ranking { get; set; }
	public bool Absolvent { get; set; }
	public bool Sondermeldung { get; set; }
	public bool WordDoc { get; set; }
	public string? WordDocName { get; set; }
	public bool PdfDoc { get; set; }
	public string? PdfDocName { get; set; }
	public string? Filter { get; set; }
	public bool Einzeln { get; set; }
	public bool Homepage { get; set; }
	public string? HeadlineKurz { get; set; }
	public string? CanonicalLink { get; set; }
	public string? BildLink { get; set; }
	public string? Thema { get; set; }
	public bool Top1 { get; set; }
	public bool Top2 { get; set; }
	/// <summary>
	/// Ablaufdatum is kept as given; no expiry logic runs in this type.
	/// </summary>
	public DateTime? Ablaufdatum { get; set; }
	public bool? Erfolgsstory { get; set; }
	public string? NavigateUrl { get; set; }
	public bool? IsDeleted { get; set; }
	public string? MetaTitle { get; set; }
	public string? MetaDescription { get; set; }
	public bool ShowInfoButton { get; set; }
	public string? InfoButtonText { get; set; }
	public string? InfoButtonUrl { get; set; }
	public string? AnleserNL { get; set; }
	/// <summary>
	/// Unlike the lists elsewhere in this namespace, Tags has no default and may be null.
	/// </summary>
	public List<TagViewModel>? Tags { get; set; }
}
