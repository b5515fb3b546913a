using CMS.Data.ViewModels;
using CMS.Data.ViewModels.FDL;
using CMSModel.Model;

namespace CmsApi;

/// <summary>
/// The stand-in's records as its data file holds them: the view models' shapes, plus the link
/// fields that its routes select by.
/// </summary>
public class Data
{
	public List<PageContentViewModel> Pages { get; set; } = new();
	public List<Partner> Partner { get; set; } = new();
	public List<PartnerBereich> PartnerBereiche { get; set; } = new();
	public List<Referenz> Referenzen { get; set; } = new();
	public List<Referent> Referenten { get; set; } = new();
	public List<Ansprechpartner> Ansprechpartner { get; set; } = new();
	public List<Placeholder> Placeholders { get; set; } = new();
	public List<PageContentFreetexteViewModel> Freetexte { get; set; } = new();
	public List<News> News { get; set; } = new();
	public List<News> Specials { get; set; } = new();
	public List<TagViewModel> Tags { get; set; } = new();
	public List<StudiengangViewModel> Studiengaenge { get; set; } = new();
	public List<TextBlock> TextBlocks { get; set; } = new();
	public List<StudiengangInfoBoxViewModel> InfoBoxes { get; set; } = new();
	public List<Lehrplan> Lehrplaene { get; set; } = new();
	public List<KursNavigationItemViewModel> KursNavigationItems { get; set; } = new();
	public List<FachbereichGruppe> Fachbereichsgruppen { get; set; } = new();
	public List<Rubrik> Rubriken { get; set; } = new();
	public List<FaqGruppe> FAQs { get; set; } = new();
	public List<RedirectViewModel> Redirects { get; set; } = new();
	public List<NewsletterAboViewModel> NewsletterAbos { get; set; } = new();
	public List<CmsUserViewModel> Users { get; set; } = new();
	public List<MitgliedViewModel> Mitglieder { get; set; } = new();
	public List<KursItemViewModel> Kurse { get; set; } = new();
}

public class Partner : PartnerViewModel
{
	public int? ContentId { get; set; }
}

public class PartnerBereich : PartnerBereichViewModel
{
	public int? ContentId { get; set; }
}

public class Referenz : Referenzen
{
	public int? ContentId { get; set; }
	public byte[]? Bild { get; set; }
	public List<InterviewViewModel> Interview { get; set; } = new();
}

public class Referent : ReferentenViewModel
{
	public int? ContentId { get; set; }
	public byte[]? Foto { get; set; }
}

public class Ansprechpartner : AnsprechpartnerViewModel
{
	public int? ContentId { get; set; }
}

public class Placeholder : PlaceholderViewModel
{
	public int ContentId { get; set; }
}

public class News : NewsViewModel
{
	public int SqlBereich { get; set; }
	public int? ContentId { get; set; }
}

public class TextBlock : StudiengangTextBlockViewModel
{
	public int SgId { get; set; }
}

public class Lehrplan : LehrplanViewModel
{
	public int ContentId { get; set; }
}

public class FachbereichGruppe : FachbereichGruppeViewModel
{
	public int ContentId { get; set; }
	public bool QuickLaunch { get; set; }
}

public class Rubrik : GroupNavigationViewModel
{
	public int HomeContentId { get; set; }
}

public class FaqGruppe : FAQGruppeViewModel
{
	public int FaqId { get; set; }
}
