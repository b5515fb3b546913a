// The library's start: one HttpClient on the server's root address (the argument), the three
// clients over it, and a few of their results.
using CMS.Data.HttpClients;

var http = new HttpClient { BaseAddress = new Uri(args.FirstOrDefault() ?? "http://127.0.0.1:5080/") };
var cms = new CMSHttpClient(http);
var backEnd = new CMSBackEndClient(http);
var fdl = new FDLHttpClient(http);

var (_, page) = await cms.GetPageContent(1);
Console.WriteLine($"Seite {page.ContentId}: {page.Title}");
var (_, navigation) = await cms.GetNavigationItems(page.ContentId);
foreach (var item in navigation) Console.WriteLine($"  {item.NavTitel} -> {item.RouteUrlWithSlash} ({item.Target})");

var (_, news) = await cms.GetNews(1);
Console.WriteLine("News des Bereichs 1:");
foreach (var item in news) Console.WriteLine($"  {item.Datum:yyyy-MM-dd} {item.Headline}");

var (_, referenzen) = await backEnd.GetReferenzen(1);
Console.WriteLine($"Referenzen der Plattform 1: {string.Join(", ", referenzen?.Select(r => r.Headline) ?? [])}");

var (_, mitglieder) = await fdl.GetMitglieder();
Console.WriteLine("FDL-Mitglieder:");
foreach (var mitglied in mitglieder) Console.WriteLine($"  {mitglied.NameLang}, {mitglied.Ort}");
