// Stand-in for the content server, which can't be had here: it answers the routes that
// CMSHttpClient, CMSBackEndClient and FDLHttpClient call, from the records of a JSON file (the
// setting Data, default data.json beside this file) that it keeps in memory.
using System.Text.Json;
using CMS.Data.ViewModels;
using CMSModel.Model;
using CmsApi;

var app = WebApplication.CreateBuilder(args).Build();
var web = JsonSerializerOptions.Web;
var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(app.Configuration["Data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")), web)!;
foreach (var b in data.PartnerBereiche) b.IdPartnerNavigation = data.Partner.Find(p => p.Id == b.IdPartner);
foreach (var f in data.FAQs) f.FaqItems = f.FaqItems.OrderBy(i => i.Ranking).ToList();
foreach (var g in data.Fachbereichsgruppen) g.Items = g.Items.OrderBy(i => i.Ranking).ToList();
var hits = new Dictionary<(int, bool), int>();

// Written as the declared type, so the link fields of the records stay out of the answers.
IResult Send<T>(T? value) => value is null ? Results.NotFound() : Results.Content(JsonSerializer.Serialize(value, web), "application/json");
IResult SendAny<T>(List<T> items) => Send(items.Count > 0 ? items : null);
PageContentViewModel? Page(int? id) => data.Pages.Find(p => p.ContentId == id);
IResult OfPage<T>(int? id, IEnumerable<T> items) => Send(id == null || Page(id) != null ? items.ToList() : null);
List<PageContentViewModel> Children(int? id) => data.Pages.Where(p => p.ParentContentId == id).OrderBy(p => p.Ranking).ToList();
IEnumerable<PageContentViewModel> Below(int id) => Children(id).SelectMany(c => Below(c.ContentId).Prepend(c));
IResult Image(string? name, byte[]? bytes) => Send(new ImageViewModel { ImageName = name ?? "", ImageData = bytes });

var v2 = app.MapGroup("/api/v2");

// Pages and navigation
v2.MapGet("/getPageContent/{id}", (int id) => Send(Page(id)));
v2.MapGet("/getPagesForRoutes/{id}", (int id) => OfPage(id, Below(id).Where(p => p.Released)));
v2.MapGet("/getBreadcrumb/{id}", (int id) =>
{
    var chain = new List<PageContentViewModel>();
    for (var page = Page(id); page != null; page = Page(page.ParentContentId)) chain.Insert(0, page);
    return SendAny(chain);
});
v2.MapGet("/getNavigation/{id}", (int id) => OfPage(id, Children(id)));
v2.MapGet("/getPagesForBurger/{id}", (int id) => OfPage(id, Children(id)));
v2.MapGet("/getNavigationForFachbereich/{id}", (int id) => OfPage(id, Children(id)));
v2.MapGet("/getRelatedPages/{id}", (int id) => OfPage(id, Children(Page(id)?.ParentContentId).Where(p => p.ContentId != id)));
v2.MapGet("/GetPageProperties/{id}", (int id) => Send(Page(id) == null ? null : new PagePropertiesViewModel
{
    Referenzen = data.Referenzen.Count(r => r.ContentId == id),
    Absolventenstories = data.Referenzen.Count(r => r.ContentId == id && r.Interview.Count > 0),
    TeaserBlocks = data.Freetexte.Count(f => f.ContentId == id),
}));
v2.MapGet("/getRedirects", () => Send(data.Redirects));

// Placeholders and free texts of a page
List<PlaceholderViewModel> Placeholders(int id) => data.Placeholders.Where(p => p.ContentId == id).OrderBy(p => p.Ranking).ToList<PlaceholderViewModel>();
List<PageContentFreetexteViewModel> Freetexte(int id) => data.Freetexte.Where(f => f.ContentId == id).OrderBy(f => f.Ranking).ToList();
v2.MapGet("/getPlaceholder/{id}/{name}", (int id, string name) => OfPage(id, Placeholders(id).Where(p => p.PlaceholderName == name)));
v2.MapGet("/getNavigationPageItems/{id}", (int id) => OfPage(id, Placeholders(id)));
v2.MapGet("/getFreetexte/{id}/{placeholder}", (int id, string placeholder) =>
    OfPage(id, Freetexte(id).Where(f => Placeholders(id).Exists(p => p.PlaceholderId == f.PlaceholderId && p.PlaceholderName == placeholder))));
v2.MapGet("/GetFreetexteForNavigation/{id}", (int id) => OfPage(id, Freetexte(id)));

// News
List<string> Entries(string? filter) => (filter ?? "").Split([';', ','], StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim().ToLower()).ToList();
bool Has(string? text, string word) => text?.Contains(word, StringComparison.OrdinalIgnoreCase) == true;
// A news area's released items, or all of them where the call ignores the release.
IEnumerable<News> Area(int bereich, bool unreleased = false) => data.News.Where(n => n.SqlBereich == bereich && (n.Freigabe || unreleased)).OrderBy(n => n.Ranking).ThenByDescending(n => n.Datum);
NewsDTOViewModel Dto(NewsViewModel n) => new()
{
    id = n.Id, datum = n.Datum ?? default, headline = n.Headline, texti = n.Texti, imageUrl = n.BildLink, filter = n.Filter, Thema = n.Thema,
    Ranking = n.Ranking ?? 0, Freigabe = n.Freigabe, Ablaufdatum = n.Ablaufdatum, NavigateUrl = n.NavigateUrl, Bilddatei = n.Bilddatei, Bilddatei2 = n.Bilddatei2,
};
NewsRequestViewModel Filtered(NewsRequestViewModel r)
{
    var items = Area(r.SqlBereich).Where(n => (string.IsNullOrEmpty(r.Suchwort) || Has(n.Headline, r.Suchwort) || Has(n.Texti, r.Suchwort))
        && (string.IsNullOrEmpty(r.Fachbereich) || Entries(n.Filter).Contains(r.Fachbereich.ToLower()))
        && (string.IsNullOrEmpty(r.Archiv) || n.Datum?.Year.ToString() == r.Archiv)).ToList<NewsViewModel>();
    r.TotalItems = items.Count;
    r.Newslist = items.Skip(((r.PageNo ?? 1) - 1) * r.PerPage).Take(r.PerPage).ToList();
    return r;
}
v2.MapGet("/getNews/{**path}", (string path) =>
{
    // "3" lists the area; "3/5/False", or "3//False" without an id, asks for one item.
    var parts = path.Split('/');
    if (parts.Length == 1) return SendAny(Area(int.Parse(parts[0])).ToList<NewsViewModel>());
    return Send<NewsViewModel>(Area(int.Parse(parts[0]), bool.Parse(parts[2])).FirstOrDefault(n => n.Id.ToString() == parts[1]));
});
v2.MapGet("/getFilteredNews/{**path}", (string path) =>
{
    // Area, search word (an empty one leaves an empty segment), page number and page size.
    // The server leaves an escaped '/' in a segment as "%2F".
    var p = path.Split('/');
    var request = new NewsRequestViewModel { SqlBereich = int.Parse(p[0]), Suchwort = p[1].Replace("%2F", "/", StringComparison.OrdinalIgnoreCase), PageNo = int.Parse(p[2]), PerPage = int.Parse(p[3]) };
    return Send(Filtered(request).Newslist.ConvertAll(Dto));
});
v2.MapPost("/getFilteredNews", (NewsRequestViewModel request) => Send(Filtered(request)));
v2.MapGet("/GetHomeNews/{bereich}", (int bereich) => Send(Area(bereich).Where(n => n.Homepage).Select(Dto).ToList()));
v2.MapGet("/GetFachbereichNews/{bereich}/{filter?}", (int bereich, string? filter) =>
    Send(Area(bereich).Where(n => string.IsNullOrEmpty(filter) || Entries(n.Filter).Contains(filter.ToLower())).Select(Dto).ToList()));
v2.MapGet("/getPageNews/{id}", (int id) => OfPage<NewsViewModel>(id, data.News.Where(n => n.ContentId == id).OrderBy(n => n.Ranking)));
v2.MapGet("/getThemen/{bereich}", (int bereich) => Send(Area(bereich).Select(n => n.Thema).OfType<string>().Distinct().Order().ToList()));
v2.MapGet("/getTags", () => Send(data.Tags));
v2.MapGet("/getOCSpecials/{bereich}", (int bereich) => Send(data.Specials.Where(n => n.SqlBereich == bereich).ToList<NewsViewModel>()));

// Partners
v2.MapGet("/getPartner/{id?}", (int? id) => OfPage<PartnerViewModel>(id, data.Partner.Where(p => id == null || p.ContentId == id).OrderBy(p => p.Ranking)));
v2.MapGet("/getPartnerBereiche/{id?}", (int? id) => OfPage<PartnerBereichViewModel>(id, data.PartnerBereiche.Where(b => id == null || b.ContentId == id)));
v2.MapGet("/getPartnerFromBereich/{id}", (int id) => SendAny(data.Partner.Where(p => p.PartnerBereichId == id).OrderBy(p => p.Ranking).ToList<PartnerViewModel>()));
v2.MapGet("/getPartnerImage/{id}", (int id) => data.Partner.Find(p => p.Id == id) is { } p ? Image(p.Bildname, p.BildBit) : Results.NotFound());

// References, graduate stories, speakers and contact persons
IEnumerable<Referenz> ReferenzenOf(int? id, bool subPages) => data.Referenzen
    .Where(r => id == null || r.ContentId == id || subPages && Below(id.Value).Any(p => p.ContentId == r.ContentId)).OrderBy(r => r.Ranking);
v2.MapGet("/getReferenzen/{id?}", (int? id) => OfPage<ReferenzViewModel>(id, ReferenzenOf(id, false)));
v2.MapPost("/GetReferenzenByFilter/{id}/{subPages}", (int id, bool subPages, NewsRequestViewModel request) => OfPage<ReferenzViewModel>(id, ReferenzenOf(id, subPages)));
v2.MapGet("/getReferenz/{id}", (int id) => Send<ReferenzViewModel>(data.Referenzen.Find(r => r.Id == id)));
v2.MapGet("/getReferenzImage/{id}", (int id) => data.Referenzen.Find(r => r.Id == id) is { } r ? Image(r.Bildname, r.Bild) : Results.NotFound());
v2.MapGet("/getAbsolventAccordions/{id}/{referenzId}", (int id, int referenzId) => Send(data.Referenzen.Find(r => r.Id == referenzId && r.ContentId == id)?.Interview));
v2.MapGet("/getReferenten/{id?}", (int? id) => OfPage<ReferentenViewModel>(id, data.Referenten.Where(r => id == null || r.ContentId == id).OrderBy(r => r.Ranking)));
v2.MapGet("/getReferent/{id}", (int id) => Send<ReferentenViewModel>(data.Referenten.Find(r => r.IdReferent == id)));
v2.MapGet("/getReferentImage/{id}", (int id) => data.Referenten.Find(r => r.IdReferent == id) is { } r ? Image(r.FotoName, r.Foto) : Results.NotFound());
v2.MapGet("/getAnsprechpartner/{id?}", (int? id) => OfPage<AnsprechpartnerViewModel>(id, data.Ansprechpartner.Where(a => id == null || a.ContentId == id).OrderBy(a => a.Ranking)));
v2.MapGet("/getAnsprechpartnerImage/{id}", (int id) => data.Ansprechpartner.Find(a => a.IdAp == id) is { } a ? Image(a.Fotoname, a.Foto) : Results.NotFound());

// Courses and subject areas
IResult OfCourse<T>(int sgId, IEnumerable<T> items) => Send(data.Studiengaenge.Exists(s => s.SgId == sgId) ? items.ToList() : null);
v2.MapGet("/getStudiengang/{id}", (int id) => Send(data.Studiengaenge.Find(s => s.Id == id)));
v2.MapGet("/getStudiengangTextblocks/{sgId}", (int sgId) => OfCourse<StudiengangTextBlockViewModel>(sgId, data.TextBlocks.Where(t => t.SgId == sgId).OrderBy(t => t.Ranking)));
v2.MapGet("/getStudiengangInfobox/{sgId}", (int sgId) => OfCourse(sgId, data.InfoBoxes.Where(i => i.SgId == sgId).OrderBy(i => i.Ranking)));
v2.MapGet("/GetLehrplan/{id}", (int id) => Send<LehrplanViewModel>(data.Lehrplaene.Find(l => l.ContentId == id)));
v2.MapGet("/getHotKurse", () => Send(data.Studiengaenge.Where(s => s.IsHot).ToList()));
v2.MapGet("/getKursNavigationItems", () => Send(data.KursNavigationItems));
v2.MapGet("/getKursKeysFromFachbereich/{id}", (int id) => OfPage(id, Below(id).Select(p => p.KursKey).OfType<string>().Distinct()));
v2.MapGet("/getFachbereichsgruppen/{id}/{includeQuickLaunch?}", (int id, bool? includeQuickLaunch) =>
    OfPage<FachbereichGruppeViewModel>(id, data.Fachbereichsgruppen.Where(g => g.ContentId == id && (includeQuickLaunch == true || !g.QuickLaunch)).OrderBy(g => g.Ranking)));
v2.MapGet("/GetFachbereichRubiken/{id}", (int id) => OfPage<GroupNavigationViewModel>(id, data.Rubriken.Where(r => r.HomeContentId == id)));
v2.MapGet("/getfaq/{id}", (int id) => SendAny(data.FAQs.Where(f => f.FaqId == id).ToList<FAQGruppeViewModel>()));

// Newsletter
NewsletterAboViewModel? Abo(NewsletterAboViewModel abo) =>
    data.NewsletterAbos.Find(a => abo.ID != 0 ? a.ID == abo.ID : string.Equals(a.EMail, abo.EMail, StringComparison.OrdinalIgnoreCase));
v2.MapPost("/addNewsletterAbo", (NewsletterAboViewModel abo) =>
{
    abo.ID = data.NewsletterAbos.Select(a => a.ID).DefaultIfEmpty().Max() + 1;
    abo.DOIKey = Guid.NewGuid();
    data.NewsletterAbos.Add(abo);
    return abo.DOIKey;
});
v2.MapPost("/confirmNewsletterAbo", (NewsletterAboViewModel abo) =>
{
    var found = data.NewsletterAbos.Find(a => abo.DOIKey != null && a.DOIKey == abo.DOIKey);
    if (found != null) found.DOI = found.Aktiv = true;
    return found != null;
});
var newsletter = app.MapGroup("/api/newsletter");
newsletter.MapGet("/newshit/{id}/{isNewsletter}", (int id, bool isNewsletter) =>
{
    if (!data.News.Exists(n => n.Id == id)) return Results.NotFound();
    hits[(id, isNewsletter)] = hits.GetValueOrDefault((id, isNewsletter)) + 1;
    return Results.Ok(true);
});
newsletter.MapPost("/deactiveNewsletter", (NewsletterAboViewModel abo) =>
{
    var found = Abo(abo);
    if (found != null) found.Aktiv = false;
    return found != null;
});
newsletter.MapPost("/updateNewsletter", (NewsletterAboViewModel abo) =>
{
    var found = Abo(abo);
    if (found == null) return false;
    abo.ID = found.ID;
    data.NewsletterAbos[data.NewsletterAbos.IndexOf(found)] = abo;
    return true;
});
newsletter.MapPost("/GetNewsletterAbo", (NewsletterAboViewModel abo) => Send(Abo(abo)));

// Admin back end
var backEnd = app.MapGroup("/api/CMSBackEnd");
backEnd.MapGet("/getUser/{email}", (string email) => Send(data.Users.Find(u => string.Equals(u.Email, email.Replace("%2F", "/", StringComparison.OrdinalIgnoreCase), StringComparison.OrdinalIgnoreCase))));
backEnd.MapGet("/getUserBereichPlattformen/{bereichId}/{userId}", (int bereichId, int userId) =>
    Send(data.Users.Find(u => u.UserId == userId)?.UserBereichPlattformen.Where(b => b.BereichsId == bereichId).ToList()));
var referenzen = app.MapGroup("/api/Referenzen");
referenzen.MapGet("/GetReferenzenByPlattform/{id}", (int id) => Send(data.Referenzen.Where(r => r.PlattformId == id).OrderBy(r => r.Ranking).ToList<Referenzen>()));
referenzen.MapPost("", (Referenz referenz) =>
{
    referenz.Id = data.Referenzen.Select(r => r.Id).DefaultIfEmpty().Max() + 1;
    data.Referenzen.Add(referenz);
    return Results.Created($"/api/Referenzen/{referenz.Id}", (object?)null);
});
referenzen.MapPut("/{id}", (int id, Referenzen referenz) =>
{
    var found = data.Referenzen.Find(r => r.Id == id);
    if (found == null) return Results.NotFound();
    // Takes the fields the back end sends; the stand-in's link fields stay as they were.
    foreach (var property in typeof(Referenzen).GetProperties()) property.SetValue(found, property.GetValue(referenz));
    found.Id = id;
    return Results.NoContent();
});
referenzen.MapDelete("/{id}", (int id) => data.Referenzen.RemoveAll(r => r.Id == id) > 0 ? Results.NoContent() : Results.NotFound());

// FDL directory
app.MapGet("/api/fdl/getMitglieder", () => Send(data.Mitglieder));
app.MapGet("/api/fdl/getKurse", () => Send(data.Kurse.OrderBy(k => k.Ranking).ToList()));

app.Run();
