/*
 * Tests fix, case by case, the rules for choosing a special notice from a fetched list, the news
 * pager and filter routes, and the URLs, titles, CSS classes and keys that the view models
 * compute. The notice test drives CMSHttpClient through the statically imported Check, passing the
 * expected request line and a JSON notice list, and compares the chosen notice's Id. Every other
 * test builds a view model from property initialisers and asserts on its derived members, so the
 * cases share no state.
 */
using CMS.Data.HttpClients;
using CMS.Data.ViewModels;
using static CMS.Data.Tests.Recorder;

namespace CMS.Data.Tests;

/// <summary>
/// The rules the jobs rest on: the notice choice, news paging and routes, and the view models'
/// computed members.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Row three matches because its filter splits on semicolons and commas and trims to BWL1.
    /// Abitur matches by holding the department it. The last row expects null because xyz matches
    /// none of the keys.
    /// </summary>
    [Theory]
    // Only flagged notices count, and without all four keys the first flagged one wins.
    [InlineData("""[{"id":1,"filter":"bwl1"},{"id":2,"sondermeldung":true,"filter":"xyz"}]""", null, "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"}]""", "BWL1", "S", "it", null, 1)]
    // With all four keys, an entry matches the course key, the key less its last character, the
    // programme key or name, or holds the department; unfiltered notices always stay.
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true,"filter":"foo; BWL1 ,bar"}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true,"filter":"Bwl"}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true,"filter":"s"}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true,"filter":"kurs"}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true,"filter":"Abitur"}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"},{"id":2,"sondermeldung":true}]""", "BWL1", "S", "it", "Kurs", 2)]
    [InlineData("""[{"id":1,"sondermeldung":true,"filter":"xyz"}]""", "BWL1", "S", "it", "Kurs", null)]
    public async Task SondermeldungChoice(string specials, string? kurskey, string? studgangkey, string? fachbereich, string? studiengang, int? expected)
    {
        // The chosen notice is reduced to its Id, so null stands for no notice picked; the request
        // line puts id 1 in the path.
        await Check(h => new CMSHttpClient(h).GetOCSondermeldung(1, kurskey, studgangkey, fachbereich, studiengang), "GET /api/v2/getOCSpecials/1", specials, n => n?.Id, expected, 0);
    }

    /// <summary>
    /// The page count rounds up, so 25 items at 10 per page give 3. At most five numbers show:
    /// centred on the current page (page 5 gives 3 to 7) and held at the ends (page 1 gives 1 to 5,
    /// page 9 gives 6 to 10).
    /// </summary>
    [Theory]
    [InlineData(20, 10, 1, 2, "1,2")]
    [InlineData(25, 10, 1, 3, "1,2,3")]
    [InlineData(100, 10, 1, 10, "1,2,3,4,5")]
    [InlineData(100, 10, 5, 10, "3,4,5,6,7")]
    [InlineData(100, 10, 9, 10, "6,7,8,9,10")]
    [InlineData(4, 1, 4, 4, "1,2,3,4")]
    [InlineData(100, 10, null, 10, "1,2")]
    [InlineData(1, 10, null, 1, "1")]
    public void Pager(int totalItems, int perPage, int? pageNo, int totalPages, string pages)
    {
        var request = new NewsRequestViewModel { TotalItems = totalItems, PerPage = perPage, PageNo = pageNo };
        Assert.Equal(totalPages, request.TotalPages);
        Assert.Equal(pages, string.Join(",", request.PageNumbers));
    }

    /// <summary>
    /// A search word takes precedence and drops department and archive. Otherwise department and
    /// year are appended in that order, and a missing leading slash is added. Empty strings count
    /// as absent, leaving the base with a trailing slash.
    /// </summary>
    [Theory]
    [InlineData("news", "x", "it", "2020", "/news/filter/suche/x/")]
    [InlineData("/news", null, "it", null, "/news/filter/it/")]
    [InlineData("/news", null, null, "2020", "/news/filter/2020/")]
    [InlineData("/news", null, "it", "2020", "/news/filter/it/2020/")]
    [InlineData("/news", "", "", "", "/news/")]
    public void NewsRoute(string baseRoute, string? suchwort, string? fachbereich, string? archiv, string route)
    {
        Assert.Equal(route, new NewsRequestViewModel { BaseRoute = baseRoute, Suchwort = suchwort, Fachbereich = fachbereich, Archiv = archiv }.GetRoute);
    }

    /// <summary>
    /// Whitespace, the tilde and leading slashes are trimmed from page URLs. An empty URL still
    /// routes to the root, and only the absolute link opens in a new tab.
    /// </summary>
    [Theory]
    [InlineData("~//kurs ", "kurs", "/kurs", "_self")]
    [InlineData("http://x.de", "http://x.de", "http://x.de", "_blank")]
    [InlineData("", "", "/", "_self")]
    public void PageRoutes(string navigateUrl, string route, string withSlash, string target)
    {
        var page = new PageContentViewModel { NavigateUrl = navigateUrl };
        Assert.Equal((route, withSlash, target), (page.RouteUrl, page.RouteUrlWithSlash, page.Target));
    }

    /// <summary>
    /// Unlike page routes, a kurs box strips only the tilde and one slash, so ~//kurs keeps /kurs,
    /// and a null URL reads as empty.
    /// </summary>
    [Theory]
    [InlineData(null, "", "/")]
    [InlineData("~/kurs ", "kurs", "/kurs")]
    [InlineData("~//kurs", "/kurs", "/kurs")]
    [InlineData("https://x.de", "https://x.de", "https://x.de")]
    public void KursBoxRoutes(string? navigateUrl, string route, string withSlash)
    {
        var box = new KursBoxViewModel { NavigateUrl = navigateUrl! };
        Assert.Equal((route, withSlash), (box.RouteUrl, box.RouteUrlWithSlash));
    }

    [Fact]
    public void NavTitelFallsBackToTitle()
    {
        // A whitespace-only navigation title counts as missing, and setting NavTitel writes
        // through to NavigationTitle on both types.
        var page = new PageContentViewModel { Title = "Technik", NavigationTitle = " " };
        var box = new KursBoxViewModel { Title = "Informatik" };
        Assert.Equal(("Technik", "Informatik"), (page.NavTitel, box.NavTitel));
        page.NavTitel = box.NavTitel = "Kurz";
        Assert.Equal(("Kurz", "Kurz"), (page.NavigationTitle, box.NavigationTitle));
    }

    /// <summary>
    /// Only a leading tilde is dropped; rooted and absolute links pass unchanged and null becomes
    /// empty.
    /// </summary>
    [Theory]
    [InlineData(null, "")]
    [InlineData("~/a", "/a")]
    [InlineData("/a", "/a")]
    [InlineData("http://x.de", "http://x.de")]
    public void SearchLink(string? navigateUrl, string link)
    {
        Assert.Equal(link, new SearchItemViewModel { NavigateUrl = navigateUrl }.Link);
    }

    /// <summary>
    /// Without a URL the group derives one from its lowercased title, and RouteUrl drops the
    /// leading tilde or slash either way.
    /// </summary>
    [Theory]
    [InlineData(null, "/technik", "technik")]
    [InlineData("~/studium/technik", "~/studium/technik", "studium/technik")]
    public void FachbereichGruppeUrls(string? navigateUrl, string url, string route)
    {
        var gruppe = new FachbereichGruppeViewModel { Titel = "Technik", NavigateUrl = navigateUrl };
        Assert.Equal((url, route), (gruppe.NavigateUrl, gruppe.RouteUrl));
    }

    /// <summary>
    /// Routes are lowercased and lose any leading tilde and slashes, while inner segments stay.
    /// </summary>
    [Theory]
    [InlineData("/Technik/IT", "technik/it")]
    [InlineData("//Technik", "technik")]
    [InlineData("~/Technik", "technik")]
    [InlineData("Technik", "technik")]
    public void GroupNavigationRoute(string navigateUrl, string route)
    {
        Assert.Equal(route, new GroupNavigationViewModel { NavigateUrl = navigateUrl }.RouteUrl);
    }

    /// <summary>
    /// The desktop width is 12 divided by the column count, plus a count word: 2 columns give
    /// col-dt-6 two. A count of 5 yields full width with no count word.
    /// </summary>
    [Theory]
    [InlineData(2, "col col-12 col-dt-6 nopad two")]
    [InlineData(12, "col col-12 col-dt-1 nopad twelve")]
    [InlineData(5, "col col-12 col-dt-12 nopad")]
    public void LehrplanColumns(int spalten, string cssClass)
    {
        Assert.Equal(cssClass, new LehrplanViewModel { SpaltenLehrplan = spalten }.CssClass);
    }

    [Theory]
    [InlineData(1, "fal fa-file-pdf fa-2x")]
    [InlineData(2, "fal fa-external-link-alt fa-2x")]
    [InlineData(3, "fal fa-link fa-2x")]
    [InlineData(18, "fab fa-youtube fa-2x")]
    [InlineData(4, "fas fa-download fa-2x")]
    public void InfoBoxIcon(int itemTyp, string iconClass)
    {
        Assert.Equal(iconClass, new StudiengangInfoBoxViewModel { ItemTyp = itemTyp }.IconClass);
    }

    /// <summary>
    /// Studiengang keys put Kurskey first, then split Kurskeys on commas and semicolons, dropping
    /// empty parts and a blank Kurskey. Kurs boxes keep duplicates, so X appears twice, and a fresh
    /// box yields an empty list rather than null.
    /// </summary>
    [Fact]
    public void StudgangKeys()
    {
        Assert.Equal(["X", "A1", "B2", "C3"], new StudiengangViewModel { Kurskey = "X", Kurskeys = "A1,B2;;C3" }.StudgangKeys);
        Assert.Equal(["A1"], new StudiengangViewModel { Kurskey = " ", Kurskeys = "A1" }.StudgangKeys);
        Assert.Equal(["X", "X", "Y"], new KursBoxViewModel { KursKey = "X", KURSKEYS = ["X", "Y"] }.StudgangKeys);
        Assert.Empty(new KursBoxViewModel().StudgangKeys);
    }

    /// <summary>
    /// A value that does not parse as the target type yields that type's default, 0 for int.
    /// </summary>
    [Fact]
    public void PlaceholderValueAsType()
    {
        Assert.Equal(42, new PlaceholderPropertyViewModel { Value = "42" }.GetValueAsType<int>());
        Assert.Equal(0, new PlaceholderPropertyViewModel { Value = "zwei" }.GetValueAsType<int>());
    }

    /// <summary>
    /// Each flag is true for a count of 1, while null and zero both read false.
    /// </summary>
    [Theory]
    [InlineData(null, false)]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void PagePropertiesFlags(int? count, bool has)
    {
        var properties = new PagePropertiesViewModel { Referenzen = count, Absolventenstories = count, TeaserBlocks = count };
        Assert.Equal((has, has, has), (properties.HasReferenzen, properties.HasAbsolventenstories, properties.HasTeaserBlocks));
    }

    /// <summary>
    /// The link joins id and headline with spaces turned to hyphens, and the umlaut is kept as it
    /// is.
    /// </summary>
    [Fact]
    public void NewsLink()
    {
        Assert.Equal("/news/5/Tag-der-offenen-Tür", new NewsDTOViewModel { id = 5, headline = "Tag der offenen Tür" }.NewsLink);
    }
}
