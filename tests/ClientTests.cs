/*
 * Tests each call of CMSHttpClient, CMSBackEndClient and FDLHttpClient against a Recorder instead
 * of a server. Each Check or CheckList runs a call twice over one HttpClient: first against a 200
 * with a fixed JSON body, then against a 404. It asserts the request line of both runs, the value
 * read from the decoded result, and what the client returns on failure. The expected request
 * strings pin the route, the casing of booleans and the escaping each call must produce. The
 * bodies use camelCase keys, so the clients must map them onto the view models' properties. Where
 * a test inspects the sent body, it keeps the returned recorder and reads its first request, which
 * is the success run.
 */
using CMS.Data.HttpClients;
using CMS.Data.ViewModels;
using CMSModel.Model;
using static CMS.Data.Tests.Recorder;

namespace CMS.Data.Tests;

/// <summary>
/// One test a job: the requests the clients send, what they decode, and their answer on a failure.
/// </summary>
public class ClientTests
{
    /// <summary>
    /// Builds a fresh client over the recorder's HttpClient for each run, so every Check pair goes
    /// through the same handler and both requests land in one Requests list.
    /// </summary>
    static CMSHttpClient Cms(HttpClient http) => new(http);

    [Fact]
    public async Task PageContentAndNavigation()
    {
        // The trailing "" is what the client must give for Title after the 404, so a failed page
        // read has to yield a page object whose title reads as empty, not null.
        await Check(h => Cms(h).GetPageContent(4), "GET /api/v2/getPageContent/4", """{"contentId":4,"title":"Informatik"}""", p => p.Title, "Informatik", "");
        // The same one-item page body serves all the list routes below; CheckList wraps it in
        // brackets, and each read compares the ContentId 4 as the string "4".
        const string page = """{"contentId":4}""";
        await CheckList(h => Cms(h).GetRoutes(1), "GET /api/v2/getPagesForRoutes/1", page, p => p.ContentId, 4);
        await CheckList(h => Cms(h).GetBreadcrumb(4), "GET /api/v2/getBreadcrumb/4", page, p => p.ContentId, 4);
        await CheckList(h => Cms(h).GetNavigationItems(3), "GET /api/v2/getNavigation/3", page, p => p.ContentId, 4);
        await CheckList(h => Cms(h).GetBurgerItems(3), "GET /api/v2/getPagesForBurger/3", page, p => p.ContentId, 4);
        // The HS variant must hit the very same route as GetBurgerItems, so both are checked
        // against one request line.
        await CheckList(h => Cms(h).GetBurgerItemsHS(3), "GET /api/v2/getPagesForBurger/3", page, p => p.ContentId, 4);
        await CheckList(h => Cms(h).GetNavigationItemsForFachbereich(3), "GET /api/v2/getNavigationForFachbereich/3", page, p => p.ContentId, 4);
        await CheckList(h => Cms(h).GetRelatedPages(5), "GET /api/v2/getRelatedPages/5", page, p => p.ContentId, 4);
        // The body only sets referenzen to 2, yet HasReferenzen must read true; after the 404 it
        // must read false.
        await Check(h => Cms(h).GetPageProperties(4), "GET /api/v2/GetPageProperties/4", """{"referenzen":2}""", p => p.HasReferenzen, true, false);
        await CheckList(h => Cms(h).GetRedirects(), "GET /api/v2/getRedirects", """{"redirectTo":"/neu","redirectType":301}""", r => r.RedirectTo, "/neu");
    }

    [Fact]
    public async Task PlaceholdersAndFreeTexts()
    {
        // nullOnFailure makes the expected failure text "null", so this call has to return a null
        // list on a 404 where most list calls return an empty one.
        await CheckList(h => Cms(h).GetPlaceholder(4, "Main"), "GET /api/v2/getPlaceholder/4/Main", """{"placeholderId":3}""", p => p.PlaceholderId, 3, nullOnFailure: true);
        await CheckList(h => Cms(h).GetNavigationPageItems(1), "GET /api/v2/getNavigationPageItems/1", """{"placeholderId":2}""", p => p.PlaceholderId, 2);
        await CheckList(h => Cms(h).GetFreetexte(1, "Teaser"), "GET /api/v2/getFreetexte/1/Teaser", """{"freeTextId":2}""", f => f.FreeTextId, 2);
        await CheckList(h => Cms(h).GetFreetexteForNavigation(1), "GET /api/v2/GetFreetexteForNavigation/1", """{"freeTextId":1}""", f => f.FreeTextId, 1);
    }

    [Fact]
    public async Task News()
    {
        // The boolean argument must be written into the path as "True", capitalised, since the
        // request line is compared exactly.
        await Check(h => Cms(h).GetNews(1, 5, true), "GET /api/v2/getNews/1/5/True", """{"id":5}""", n => n.Id, 5, 0);
        await CheckList(h => Cms(h).GetNews(1), "GET /api/v2/getNews/1", """{"id":2}""", n => n.Id, 2);
        // The search word has to be escaped segment by segment: the slash becomes %2F and the
        // question mark %3F, so neither splits the path nor starts a query string.
        await CheckList(h => Cms(h).GetFilteredNews(1, "Bachelor/Master?", 2, 10), "GET /api/v2/getFilteredNews/1/Bachelor%2FMaster%3F/2/10", """{"id":2}""", n => n.id, 2);
        // The POST variant decodes a whole NewsRequestViewModel; TotalItems 3 must come through
        // although the list holds one item, and a failure must give a request object whose
        // TotalItems is 0.
        var recorder = await Check(h => Cms(h).GetFilteredNews(new NewsRequestViewModel { SqlBereich = 1, PerPage = 10 }), "POST /api/v2/getFilteredNews",
            """{"totalItems":3,"newslist":[{"id":1}]}""", r => r.TotalItems, 3, 0);
        // Requests[0] is the success run, and its body must carry the request in camelCase, such
        // as sqlBereich.
        Assert.Contains("\"sqlBereich\":1", recorder.Requests[0].Body);
        await CheckList(h => Cms(h).GetHomeNews(1), "GET /api/v2/GetHomeNews/1", """{"id":1}""", n => n.id, 1);
        await CheckList(h => Cms(h).GetFachbereichNews(1, "technik"), "GET /api/v2/GetFachbereichNews/1/technik", """{"id":3}""", n => n.id, 3);
        await CheckList(h => Cms(h).GetPageNews(7), "GET /api/v2/getPageNews/7", """{"id":1}""", n => n.Id, 1);
        // The item is a bare JSON string, so the list decodes to strings and the read is the item
        // itself.
        await CheckList(h => Cms(h).GetThemen(1), "GET /api/v2/getThemen/1", "\"Studium\"", t => t, "Studium");
        await CheckList(h => Cms(h).GetTags(), "GET /api/v2/getTags", """{"tagId":1,"tagName":"Studium"}""", t => t.TagName, "Studium", nullOnFailure: true);
    }

    [Fact]
    public async Task SpecialNotice()
    {
        const string specials = """[{"id":1,"sondermeldung":false},{"id":2,"sondermeldung":true}]""";
        // Both calls get the same two-item body; GetOCSpecials must return both, and an empty list
        // after the 404, while GetOCSondermeldung must pick id 2, the entry whose sondermeldung is
        // true.
        await Check(h => Cms(h).GetOCSpecials(1), "GET /api/v2/getOCSpecials/1", specials, l => l.Count, 2, 0);
        // The failed request gives an empty notice, not null.
        await Check(h => Cms(h).GetOCSondermeldung(1), "GET /api/v2/getOCSpecials/1", specials, n => n?.Id, 2, 0);
    }

    [Fact]
    public async Task Partners()
    {
        // A null id must leave the segment empty but keep the slash, giving the request line
        // ending in "getPartner/".
        await CheckList(h => Cms(h).GetPartner(null), "GET /api/v2/getPartner/", """{"id":2}""", p => p.Id, 2);
        // The nested idPartnerNavigation object has to decode into the partner area, so its Firma
        // is readable from the item.
        await CheckList(h => Cms(h).GetPartnerBereiche(8), "GET /api/v2/getPartnerBereiche/8", """{"id":1,"idPartnerNavigation":{"firma":"Muster AG"}}""", b => b.IdPartnerNavigation?.Firma, "Muster AG");
        await CheckList(h => Cms(h).GetPartnerFromBereich(1), "GET /api/v2/getPartnerFromBereich/1", """{"id":3}""", p => p.Id, 3);
        // The read joins name and byte count, so "muster.png 2" needs the image data decoded to
        // two bytes; after the 404 both parts are empty, leaving the single space expected.
        await Check(h => Cms(h).GetPartnerImage(1), "GET /api/v2/getPartnerImage/1", """{"imageName":"muster.png","imageData":"AQI="}""", i => $"{i.ImageName} {i.ImageData?.Length}", "muster.png 2", " ");
    }

    [Fact]
    public async Task ReferencesAndGraduateStories()
    {
        await CheckList(h => Cms(h).GetReferenzen(4), "GET /api/v2/getReferenzen/4", """{"id":1}""", r => r.Id, 1);
        // The overload with a request body must POST to GetReferenzenByFilter, with the id and the
        // subPages flag, written as "True", in the path.
        var recorder = await CheckList(h => Cms(h).GetReferenzen(new NewsRequestViewModel { Suchwort = "robotik" }, 3, true), "POST /api/v2/GetReferenzenByFilter/3/True", """{"id":3}""", r => r.Id, 3);
        Assert.Contains("\"suchwort\":\"robotik\"", recorder.Requests[0].Body);
        // The read has no null guard, so a failed call must still return an object, and its
        // Headline must be null.
        await Check(h => Cms(h).GetReferenz(1), "GET /api/v2/getReferenz/1", """{"id":1,"headline":"Studium"}""", r => r.Headline, "Studium", null);
        await Check(h => Cms(h).GetReferenzImage(1), "GET /api/v2/getReferenzImage/1", """{"imageName":"anna.jpg"}""", i => i.ImageName, "anna.jpg", "");
        await CheckList(h => Cms(h).GetAbsolventenInterview(4, 1), "GET /api/v2/getAbsolventAccordions/4/1", """{"frage":"Warum?"}""", i => i.Frage, "Warum?");
    }

    [Fact]
    public async Task Speakers()
    {
        await CheckList(h => Cms(h).GetReferenten(null), "GET /api/v2/getReferenten/", """{"idReferent":1}""", r => r.IdReferent, 1);
        // Same as for the reference: on a 404 the client must hand back a speaker object with a
        // null Name rather than null itself.
        await Check(h => Cms(h).GetReferent(1), "GET /api/v2/getReferent/1", """{"idReferent":1,"name":"Schmidt"}""", r => r.Name, "Schmidt", null);
        await Check(h => Cms(h).GetReferentImage(1), "GET /api/v2/getReferentImage/1", """{"imageName":"schmidt.jpg"}""", i => i.ImageName, "schmidt.jpg", "");
    }

    [Fact]
    public async Task ContactPersons()
    {
        await CheckList(h => Cms(h).GetAnsprechpartner(4), "GET /api/v2/getAnsprechpartner/4", """{"idAp":1,"name":"Koch"}""", a => a.Name, "Koch");
        await Check(h => Cms(h).GetAnsprechpartnerImage(1), "GET /api/v2/getAnsprechpartnerImage/1", """{"imageName":"koch.jpg"}""", i => i.ImageName, "koch.jpg", "");
    }

    [Fact]
    public async Task Courses()
    {
        // Only kurskey is read; after the 404 it must be null on a still non-null course object.
        await Check(h => Cms(h).GetStudiengang(4), "GET /api/v2/getStudiengang/4", """{"sgId":10,"kurskey":"INF1"}""", s => s.Kurskey, "INF1", null);
        await CheckList(h => Cms(h).GetStudiengangTextBlocks(10), "GET /api/v2/getStudiengangTextblocks/10", """{"textblockId":1}""", t => t.TextblockId, 1);
        await CheckList(h => Cms(h).GetStudiengangInfoBoxes(10), "GET /api/v2/getStudiengangInfobox/10", """{"idInfoBoxItem":2}""", i => i.IdInfoBoxItem, 2);
        // The failed call must give a Lehrplan whose LehrplanItems is an empty list, not null,
        // since the read counts it directly.
        await Check(h => Cms(h).GetLehrplan(4), "GET /api/v2/GetLehrplan/4", """{"spaltenLehrplan":2,"lehrplanItems":[{"id":1}]}""", l => l.LehrplanItems.Count, 1, 0);
        await CheckList(h => Cms(h).GetHotStudiengaenge(), "GET /api/v2/getHotKurse", """{"sgId":10}""", s => s.SgId, 10);
        await CheckList(h => Cms(h).GetKursNavigationItems(), "GET /api/v2/getKursNavigationItems", """{"kurskey":"MB1"}""", k => k.KURSKEY, "MB1");
        await CheckList(h => Cms(h).GetKurskeysFromFachbereich(3), "GET /api/v2/getKursKeysFromFachbereich/3", "\"INF1\"", k => k, "INF1");
    }

    [Fact]
    public async Task SubjectAreas()
    {
        // A null includeQuickLaunch must leave a trailing slash in the route. The body sets only
        // id and titel, so the expected NavigateUrl "/technik" must come from the view model
        // itself.
        await CheckList(h => Cms(h).GetFachbereichsgruppen(2, null), "GET /api/v2/getFachbereichsgruppen/2/", """{"id":1,"titel":"Technik"}""", g => g.NavigateUrl, "/technik");
        await CheckList(h => Cms(h).GetFachbereichRubiken(1), "GET /api/v2/GetFachbereichRubiken/1", """{"fachBereichContentId":3}""", r => r.FachBereichContentId, 3);
    }

    [Fact]
    public async Task Faq()
    {
        // GetFAQs takes no argument, yet the request must name id 152, so the client must supply
        // that id itself.
        await CheckList(h => Cms(h).GetFAQs(), "GET /api/v2/getfaq/152", """{"titel":"Bewerbung","faqItems":[{"frage":"Bis wann?"}]}""", g => g.FaqItems[0].Frage, "Bis wann?");
    }

    [Fact]
    public async Task Newsletter()
    {
        var abo = new NewsletterAboViewModel { EMail = "lena@example.org" };
        const string key = "6f2c1d9e-4b7a-4c1e-9a53-2d8f0b6e7c11";
        // The answer is a JSON string that must decode to the Guid; after the 404 the result must
        // be null.
        var recorder = await Check(h => Cms(h).AddNewsletterAbo(abo), "POST /api/v2/addNewsletterAbo", $"\"{key}\"", g => g, Guid.Parse(key), null);
        Assert.Contains("lena@example.org", recorder.Requests[0].Body);
        await Check(h => Cms(h).ConfirmNewsletterAbo(abo), "POST /api/v2/confirmNewsletterAbo", "true", b => b, true, null);
        // GetNewsletter takes only an address but must POST it in a body to the newsletter group,
        // and it must read back ID 1, or 0 after a failure.
        recorder = await Check(h => Cms(h).GetNewsletter("lena@example.org"), "POST /api/newsletter/GetNewsletterAbo", """{"id":1,"aktiv":true}""", a => a.ID, 1, 0);
        Assert.Contains("lena@example.org", recorder.Requests[0].Body);
        // The update and deactivate calls must read false after the 404, while confirm and hit
        // must read null.
        await Check(h => Cms(h).UpdateNewletter(abo), "POST /api/newsletter/updateNewsletter", "true", b => b, true, false);
        await Check(h => Cms(h).DeactivateNewsletter(abo), "POST /api/newsletter/deactiveNewsletter", "true", b => b, true, false);
        await Check(h => Cms(h).NewsletterHit(5, true), "GET /api/newsletter/newshit/5/True", "true", b => b, true, null);
    }

    [Fact]
    public async Task AdminUser()
    {
        // The @ in the address must be percent-escaped as %40 in the path. The read uses ?.
        // because the failed call must yield a null user.
        await Check(h => new CMSBackEndClient(h).GetCMSUser("admin@example.org"), "GET /api/CMSBackEnd/getUser/admin%40example.org", """{"userId":1,"name":"Admin"}""", u => u?.Name, "Admin", null);
        await CheckList(h => new CMSBackEndClient(h).GetUserBereichPlattformen(23, 1), "GET /api/CMSBackEnd/getUserBereichPlattformen/23/1", """{"plattformId":2}""", b => b.PlattformId, 2);
    }

    [Fact]
    public async Task ReferenceAdmin()
    {
        // This back-end list call is also one of those that must return null, not an empty list,
        // on a 404.
        await CheckList(h => new CMSBackEndClient(h).GetReferenzen(1), "GET /api/Referenzen/GetReferenzenByPlattform/1", """{"id":1,"plattformId":1}""", r => r.PlattformId, 1, nullOnFailure: true);
        var referenz = new Referenzen { Id = 3, Headline = "Robotik", PlattformId = 2 };
        // The write calls return the raw HttpResponseMessage, so they are not run through Check.
        // Each gets its own recorder and is checked once for its request line and passed-on
        // status.
        var writes = new (Func<CMSBackEndClient, Task<HttpResponseMessage>> Call, string Request)[]
        {
            (c => c.AddReferenz(referenz), "POST /api/Referenzen"),
            (c => c.UpdateReferenz(referenz), "PUT /api/Referenzen/3"),
            (c => c.DeleteReferenz(referenz), "DELETE /api/Referenzen/3"),
        };
        foreach (var (call, request) in writes)
        {
            // Conflict is used to show that the client returns a non-success status as is, without
            // throwing or replacing it.
            var recorder = new Recorder { Status = System.Net.HttpStatusCode.Conflict };
            var response = await call(new CMSBackEndClient(new HttpClient(recorder) { BaseAddress = new Uri("http://cms.test/") }));
            Assert.Equal(System.Net.HttpStatusCode.Conflict, response.StatusCode);
            // POST targets the collection, while PUT and DELETE must put the reference's Id 3 into
            // the path.
            Assert.Equal(request, recorder.Requests[0].Line);
            // DELETE sends no body, so only the POST and PUT requests are checked for the
            // serialized plattformId of 2.
            if (request[0] != 'D') Assert.Contains("\"plattformId\":2", recorder.Requests[0].Body);
        }
    }

    [Fact]
    public async Task FdlDirectory()
    {
        await CheckList(h => new FDLHttpClient(h).GetMitglieder(), "GET /api/fdl/getMitglieder", """{"userId":"m1","nameLang":"Akademie Nord"}""", m => m.NameLang, "Akademie Nord");
        // The bool key turns into "True" through ToString, matching expected.ToString() of true in
        // CheckList.
        await CheckList(h => new FDLHttpClient(h).GetKurse(), "GET /api/fdl/getKurse", """{"idKurs":"k1","azav":true}""", k => k.AZAV, true);
    }
}
