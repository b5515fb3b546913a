/*
 * Wraps an injected HttpClient in typed calls to a remote CMS API under the /api/v2 and
 * /api/newsletter paths. Each method builds a relative URL from its arguments, or posts a view
 * model as JSON, and awaits the response. On a success status it deserializes the JSON body into a
 * view model, a list or a scalar. Every method returns a tuple of the raw HttpResponseMessage and
 * that result, so callers can check the status themselves. On failure most methods return an empty
 * list or a new default object, while a few return null or false. Network errors and malformed
 * JSON are not caught and propagate to the caller.
 */
using CMS.Data.ViewModels;
using System.Net.Http.Json;

namespace CMS.Data.HttpClients
{

    /// <summary>
    /// Holds no state beyond the HttpClient, so methods can be called in any order and run
    /// concurrently as far as HttpClient allows. The returned response is never disposed here; the
    /// caller receives it inside the tuple and owns it.
    /// </summary>
    public class CMSHttpClient
    {
        /// <summary>
        /// All paths passed to it are relative, so they only resolve if the injected client has a
        /// BaseAddress set; headers and timeout also come from the injected instance.
        /// </summary>
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Takes the client as given and does not configure it.
        /// </summary>
        public CMSHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Fetches one page by id. A failed status yields an empty PageContentViewModel rather than
        /// null, so callers must inspect the response to tell "not found" from a real empty page.
        /// </summary>
        public async Task<(HttpResponseMessage, PageContentViewModel)> GetPageContent(int id)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPageContent/{id}");
            if (response.IsSuccessStatusCode)
            {
                // The ?? covers a success response whose JSON body is the literal null, so the
                // success path also never hands back null.
                PageContentViewModel? content = await response.Content.ReadFromJsonAsync<PageContentViewModel>() ?? new PageContentViewModel();
                return (response, content);
            }
            else { return (response, new PageContentViewModel()); }
        }

        /// <summary>
        /// contentId is nullable and joined by string concatenation, which turns null into "". A
        /// null id therefore requests "/api/v2/getPartner/" with a trailing slash, while 12
        /// requests "/api/v2/getPartner/12".
        /// </summary>
        public async Task<(HttpResponseMessage, List<PartnerViewModel>)> GetPartner(int? contentId)
        {
            var response = await _httpClient.GetAsync("/api/v2/getPartner/" + (contentId));
            if (response.IsSuccessStatusCode)
            {
                List<PartnerViewModel>? partner = await response.Content.ReadFromJsonAsync<List<PartnerViewModel>>() ?? new List<PartnerViewModel>();
                return (response, partner);
            }
            else { return (response, new List<PartnerViewModel>()); }
        }

        /// <summary>
        /// Uses the same concatenation as GetPartner, so a null contentId also ends the path with
        /// an empty segment.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PartnerBereichViewModel>)> GetPartnerBereiche(int? contentId)
        {
            var response = await _httpClient.GetAsync("/api/v2/getPartnerBereiche/" + (contentId));
            if (response.IsSuccessStatusCode)
            {
                List<PartnerBereichViewModel>? partner = await response.Content.ReadFromJsonAsync<List<PartnerBereichViewModel>>() ?? new List<PartnerBereichViewModel>();
                return (response, partner);
            }
            else { return (response, new List<PartnerBereichViewModel>()); }
        }

        /// <summary>
        /// Same request-and-fallback pattern as GetPartner, but the id is non-nullable, so the path
        /// always ends in a number.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PartnerViewModel>)> GetPartnerFromBereich(int contentId)
        {
            var response = await _httpClient.GetAsync("/api/v2/getPartnerFromBereich/" + (contentId));
            if (response.IsSuccessStatusCode)
            {
                List<PartnerViewModel>? partner = await response.Content.ReadFromJsonAsync<List<PartnerViewModel>>() ?? new List<PartnerViewModel>();
                return (response, partner);
            }
            else { return (response, new List<PartnerViewModel>()); }
        }

        /// <summary>
        /// Overload by content id only. A null id produces "/api/v2/getReferenzen/", and failure
        /// yields an empty list.
        /// </summary>
        public async Task<(HttpResponseMessage, List<ReferenzViewModel>)> GetReferenzen(int? contentId)
        {
            var response = await _httpClient.GetAsync("/api/v2/getReferenzen/" + (contentId));
            if (response.IsSuccessStatusCode)
            {
                List<ReferenzViewModel>? referenzen = await response.Content.ReadFromJsonAsync<List<ReferenzViewModel>>() ?? new List<ReferenzViewModel>();
                return (response, referenzen);
            }
            else { return (response, new List<ReferenzViewModel>()); }
        }

        /// <summary>
        /// Filtered overload that POSTs the request model as JSON. The bool is formatted by
        /// interpolation as "True" or "False", so contentId 7 with subPages true posts to
        /// "/api/v2/GetReferenzenByFilter/7/True".
        /// </summary>
        public async Task<(HttpResponseMessage, List<ReferenzViewModel>)> GetReferenzen(NewsRequestViewModel request, int contentId, bool subPages)
        {
            var response = await _httpClient.PostAsJsonAsync($"/api/v2/GetReferenzenByFilter/{contentId}/{subPages}", request);
            if (response.IsSuccessStatusCode)
            {
                List<ReferenzViewModel>? referenzen = await response.Content.ReadFromJsonAsync<List<ReferenzViewModel>>() ?? new List<ReferenzViewModel>();
                return (response, referenzen);
            }
            else { return (response, new List<ReferenzViewModel>()); }
        }

        public async Task<(HttpResponseMessage, List<ReferentenViewModel>)> GetReferenten(int? contentId)
        {
            // The ternary yields the same path as plain concatenation would: null gives
            // "/api/v2/getReferenten/", and 5 gives "/api/v2/getReferenten/5".
            var response = await _httpClient.GetAsync("/api/v2/getReferenten/" + ((contentId != null) ? contentId : ""));
            if (response.IsSuccessStatusCode)
            {
                List<ReferentenViewModel>? content = await response.Content.ReadFromJsonAsync<List<ReferentenViewModel>>() ?? new List<ReferentenViewModel>();
                return (response, content);
            }
            else { return (response, new List<ReferentenViewModel>()); }
        }

        /// <summary>
        /// Single speaker by id. Failure yields a new empty ReferentenViewModel, never null.
        /// </summary>
        public async Task<(HttpResponseMessage, ReferentenViewModel)> GetReferent(int idReferent)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getReferent/{idReferent}");
            if (response.IsSuccessStatusCode)
            {
                ReferentenViewModel? referent = await response.Content.ReadFromJsonAsync<ReferentenViewModel>() ?? new ReferentenViewModel();
                return (response, referent);
            }
            else { return (response, new ReferentenViewModel()); }
        }
        /// <summary>
        /// Unlike most methods here, it returns null for the list on a failed status.
        /// placeholdername is inserted into the path unescaped, so it must already be a valid
        /// single path segment.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PlaceholderViewModel>)> GetPlaceholder(int contentId, string placeholdername)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPlaceholder/{contentId}/{placeholdername}");
            if (response.IsSuccessStatusCode)
            {
                // No ?? fallback, so a success body of JSON null also yields a null list; callers
                // must null-check on both paths.
                List<PlaceholderViewModel>? placeholders = await response.Content.ReadFromJsonAsync<List<PlaceholderViewModel>>();
                return (response, placeholders);
            }
            return (response, null);
        }

        /// <summary>
        /// Fetches the pages used to build routes below rootId. Failure yields an empty list, which
        /// a caller would see as "no routes".
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetRoutes(int rootId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPagesForRoutes/{rootId}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? content = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, content);
            }
            else { return (response, new List<PageContentViewModel>()); }
        }

        /// <summary>
        /// Fetches the breadcrumb chain for a page. The list order is whatever the API returns and
        /// is not re-sorted here.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetBreadcrumb(int contentID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getBreadcrumb/{contentID}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? content = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, content);
            }
            else { return (response, new List<PageContentViewModel>()); }
        }

        /// <summary>
        /// Navigation entries for a page, with an empty list on failure or on a null body.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetNavigationItems(int contentID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getNavigation/{contentID}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? content = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, content);
            }
            else { return (response, new List<PageContentViewModel>()); }
        }

        /// <summary>
        /// Burger-menu pages for a page, with the same empty-list fallback as the other list calls.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetBurgerItems(int contentID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPagesForBurger/{contentID}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? content = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, content);
            }
            else { return (response, new List<PageContentViewModel>()); }

        }

        /// <summary>
        /// Requests the same endpoint as GetBurgerItems with the same id, so both return identical
        /// data for the same contentID.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetBurgerItemsHS(int contentID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPagesForBurger/{contentID}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? content = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, content);
            }
            else { return (response, new List<PageContentViewModel>()); }

        }

        /// <summary>
        /// Optional arguments become path segments through interpolation. A null newsId leaves an
        /// empty segment, so GetNews(3) requests "/api/v2/getNews/3//False", and GetNews(3, 9,
        /// true) requests "/api/v2/getNews/3/9/True".
        /// </summary>
        public async Task<(HttpResponseMessage, NewsViewModel)> GetNews(int sqlBereich, int? newsId = null, bool ignoreReleased = false)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getNews/{sqlBereich}/{newsId}/{ignoreReleased}");
            if (response.IsSuccessStatusCode)
            {
                NewsViewModel? newsViewModel = await response.Content.ReadFromJsonAsync<NewsViewModel>() ?? new NewsViewModel();
                return (response, newsViewModel);

            }
            else { return (response, new NewsViewModel()); }
        }

        /// <summary>
        /// List overload. It differs from the single-item overload only by omitting the trailing
        /// segments, so the server tells the two apart by path length.
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsViewModel>)> GetNews(int sqlBereich)
        {

            var response = await _httpClient.GetAsync($"/api/v2/getNews/{sqlBereich}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsViewModel>? newsViewModel = await response.Content.ReadFromJsonAsync<List<NewsViewModel>>() ?? new List<NewsViewModel>();
                return (response, newsViewModel);

            }
            else { return (response, new List<NewsViewModel>()); }

        }

        /// <summary>
        /// Returns one page of DTOs, with pageNo and perPage passed through unchecked. A null
        /// searchWord becomes an empty segment, so area 1, page 2, 10 per page requests
        /// "/api/v2/getFilteredNews/1//2/10".
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsDTOViewModel>)> GetFilteredNews(int sqlBereich, string searchWord, int pageNo, int perPage)
        {

            // The search word is escaped as one path segment. For example, ("x/y", 2, 10) with
            // area 1 becomes "/getFilteredNews/1/x%2Fy/2/10".
            var response = await _httpClient.GetAsync($"/api/v2/getFilteredNews/{sqlBereich}/{Uri.EscapeDataString(searchWord ?? "")}/{pageNo}/{perPage}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsDTOViewModel>? news = await response.Content.ReadFromJsonAsync<List<NewsDTOViewModel>>() ?? new List<NewsDTOViewModel>();
                return (response, news);

            }
            else { return (response, new List<NewsDTOViewModel>()); }

        }

        /// <summary>
        /// POSTs the filter model and deserializes the reply into the same type, so the request
        /// object also carries the results back. The POST and GET overloads share a path but differ
        /// by verb.
        /// </summary>
        public async Task<(HttpResponseMessage, NewsRequestViewModel)> GetFilteredNews(NewsRequestViewModel request)
        {

            var response = await _httpClient.PostAsJsonAsync($"/api/v2/getFilteredNews", request);
            if (response.IsSuccessStatusCode)
            {
                NewsRequestViewModel news = await response.Content.ReadFromJsonAsync<NewsRequestViewModel>() ?? new NewsRequestViewModel();
                return (response, news);

            }
            else { return (response, new NewsRequestViewModel()); }

        }

        /// <summary>
        /// Only sqlBereich goes into the path, so calls that differ only in the absolvent argument
        /// send the same request.
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsDTOViewModel>)> GetHomeNews(int sqlBereich, bool absolvent = false)
        {

            var response = await _httpClient.GetAsync($"/api/v2/GetHomeNews/{sqlBereich}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsDTOViewModel>? news = await response.Content.ReadFromJsonAsync<List<NewsDTOViewModel>>() ?? new List<NewsDTOViewModel>();
                return (response, news);

            }
            else { return (response, new List<NewsDTOViewModel>()); }

        }

        /// <summary>
        /// filter is inserted unescaped, unlike the search word in GetFilteredNews, so it must not
        /// contain '/', '?' or '#' if it is to stay one segment.
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsDTOViewModel>)> GetFachbereichNews(int sqlBereich, string filter)
        {

            var response = await _httpClient.GetAsync($"/api/v2/GetFachbereichNews/{sqlBereich}/{filter}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsDTOViewModel>? news = await response.Content.ReadFromJsonAsync<List<NewsDTOViewModel>>() ?? new List<NewsDTOViewModel>();
                return (response, news);

            }
            else { return (response, new List<NewsDTOViewModel>()); }

        }

        /// <summary>
        /// Degree programme for a content id. Failure yields a new StudiengangViewModel whose
        /// fields hold their defaults.
        /// </summary>
        public async Task<(HttpResponseMessage, StudiengangViewModel)> GetStudiengang(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getStudiengang/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                StudiengangViewModel? studiengang = await response.Content.ReadFromJsonAsync<StudiengangViewModel>() ?? new StudiengangViewModel();
                return (response, studiengang);

            }
            else { return (response, new StudiengangViewModel()); }

        }

        /// <summary>
        /// Text blocks are looked up by the programme id, not by the page content id, so callers
        /// first need the id from GetStudiengang.
        /// </summary>
        public async Task<(HttpResponseMessage, List<StudiengangTextBlockViewModel>)> GetStudiengangTextBlocks(int studiengangID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getStudiengangTextblocks/{studiengangID}");
            if (response.IsSuccessStatusCode)
            {
                List<StudiengangTextBlockViewModel>? studiengangtb = await response.Content.ReadFromJsonAsync<List<StudiengangTextBlockViewModel>>() ?? new List<StudiengangTextBlockViewModel>();
                return (response, studiengangtb);

            }
            else { return (response, new List<StudiengangTextBlockViewModel>()); }

        }

        /// <summary>
        /// Info boxes are also keyed by the programme id, and failure yields an empty list.
        /// </summary>
        public async Task<(HttpResponseMessage, List<StudiengangInfoBoxViewModel>)> GetStudiengangInfoBoxes(int studiengangID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getStudiengangInfobox/{studiengangID}");
            if (response.IsSuccessStatusCode)
            {
                List<StudiengangInfoBoxViewModel>? studiengangib = await response.Content.ReadFromJsonAsync<List<StudiengangInfoBoxViewModel>>() ?? new List<StudiengangInfoBoxViewModel>();
                return (response, studiengangib);

            }
            else { return (response, new List<StudiengangInfoBoxViewModel>()); }

        }

        /// <summary>
        /// Free texts used in navigation for a page, with an empty list on failure or a null body.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentFreetexteViewModel>)> GetFreetexteForNavigation(int contentID)
        {
            var response = await _httpClient.GetAsync($"/api/v2/GetFreetexteForNavigation/{contentID}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentFreetexteViewModel>? links = await response.Content.ReadFromJsonAsync<List<PageContentFreetexteViewModel>>() ?? new List<PageContentFreetexteViewModel>();
                return (response, links);

            }
            else { return (response, new List<PageContentFreetexteViewModel>()); }
        }


        /// <summary>
        /// Takes no argument, so every call requests the same fixed path.
        /// </summary>
        public async Task<(HttpResponseMessage, List<KursNavigationItemViewModel>)> GetKursNavigationItems()
        {
            var response = await _httpClient.GetAsync($"/api/v2/getKursNavigationItems");
            if (response.IsSuccessStatusCode)
            {
                List<KursNavigationItemViewModel>? items = await response.Content.ReadFromJsonAsync<List<KursNavigationItemViewModel>>() ?? new List<KursNavigationItemViewModel>();
                return (response, items);

            }
            else { return (response, new List<KursNavigationItemViewModel>()); }
        }

        /// <summary>
        /// placeholder goes into the path unescaped, so the same single-segment rule as
        /// GetPlaceholder applies.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentFreetexteViewModel>)> GetFreetexte(int contentId, string placeholder)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getFreetexte/{contentId}/{placeholder}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentFreetexteViewModel>? freetexte = await response.Content.ReadFromJsonAsync<List<PageContentFreetexteViewModel>>() ?? new List<PageContentFreetexteViewModel>();
                return (response, freetexte);

            }
            else { return (response, new List<PageContentFreetexteViewModel>()); }
        }


        /// <summary>
        /// Navigation scoped to a department page. The fallback is an empty list, not null.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetNavigationItemsForFachbereich(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getNavigationForFachbereich/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? items = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, items);

            }
            else { return (response, new List<PageContentViewModel>()); }
        }


        /// <summary>
        /// The signature allows null, but both branches here return a list, empty on failure or on
        /// a null body.
        /// </summary>
        public async Task<(HttpResponseMessage, List<string>?)> GetThemen(int sqlBereich)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getThemen/{sqlBereich}");
            if (response.IsSuccessStatusCode)
            {
                List<string>? themen = await response.Content.ReadFromJsonAsync<List<string>>() ?? new List<string>();
                return (response, themen);
            }
            else { return (response, new List<string>()); }
        }

        /// <summary>
        /// Returns null on a failed status, and the body is read without a fallback, so a JSON null
        /// body also gives null.
        /// </summary>
        public async Task<(HttpResponseMessage, List<TagViewModel>)> GetTags()
        {
            var response = await _httpClient.GetAsync($"/api/v2/getTags");
            if (response.IsSuccessStatusCode)
            {
                List<TagViewModel> newsTags = await response.Content.ReadFromJsonAsync<List<TagViewModel>>();
                return (response, newsTags);
            }
            return (response, null);
        }

        /// <summary>
        /// Related pages for a content id, with an empty list on failure.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PageContentViewModel>)> GetRelatedPages(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getRelatedPages/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<PageContentViewModel>? relPages = await response.Content.ReadFromJsonAsync<List<PageContentViewModel>>() ?? new List<PageContentViewModel>();
                return (response, relPages);

            }
            else { return (response, new List<PageContentViewModel>()); }
        }


        /// <summary>
        /// Requests the "getHotKurse" path, whose name differs from the method's, and maps the
        /// result to StudiengangViewModel.
        /// </summary>
        public async Task<(HttpResponseMessage, List<StudiengangViewModel>)> GetHotStudiengaenge()
        {
            var response = await _httpClient.GetAsync($"/api/v2/getHotKurse");
            if (response.IsSuccessStatusCode)
            {
                List<StudiengangViewModel>? content = await response.Content.ReadFromJsonAsync<List<StudiengangViewModel>>() ?? new List<StudiengangViewModel>();
                return (response, content);
            }
            else { return (response, new List<StudiengangViewModel>()); }
        }


        /// <summary>
        /// POSTs the subscription. A success yields the Guid parsed from the body, and a failed
        /// status yields null, so HasValue on the result reports success.
        /// </summary>
        public async Task<(HttpResponseMessage, Guid?)> AddNewsletterAbo(NewsletterAboViewModel abo)
        {
            HttpResponseMessage? response = await _httpClient.PostAsJsonAsync($"/api/v2/addNewsletterAbo", abo);
            if (response.IsSuccessStatusCode)
            {
                // The body is read as a non-nullable Guid and then widened to Guid?, so the null
                // case comes only from the else branch.
                Guid? g = await response.Content.ReadFromJsonAsync<Guid>();
                return (response, g);

            }
            else { return (response, null); }
        }


        /// <summary>
        /// Same pattern as AddNewsletterAbo. null means the request failed, while false is the
        /// server's own answer on success.
        /// </summary>
        public async Task<(HttpResponseMessage, bool?)> ConfirmNewsletterAbo(NewsletterAboViewModel abo)
        {
            HttpResponseMessage? response = await _httpClient.PostAsJsonAsync($"/api/v2/confirmNewsletterAbo", abo);
            if (response.IsSuccessStatusCode)
            {
                bool b = await response.Content.ReadFromJsonAsync<bool>();
                return (response, b);

            }
            else { return (response, null); }
        }

        /// <summary>
        /// Uses interpolation, so a null contentId leaves an empty final segment, as in
        /// "/api/v2/getAnsprechpartner/".
        /// </summary>
        public async Task<(HttpResponseMessage, List<AnsprechpartnerViewModel>)> GetAnsprechpartner(int? contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getAnsprechpartner/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<AnsprechpartnerViewModel>? vm = await response.Content.ReadFromJsonAsync<List<AnsprechpartnerViewModel>>() ?? new List<AnsprechpartnerViewModel>();
                return (response, vm);
            }
            else { return (response, new List<AnsprechpartnerViewModel>()); }
        }

        /// <summary>
        /// Single reference by id, with a new ReferenzViewModel on failure.
        /// </summary>
        public async Task<(HttpResponseMessage, ReferenzViewModel)> GetReferenz(int idReferenz)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getReferenz/{idReferenz}");
            if (response.IsSuccessStatusCode)
            {
                ReferenzViewModel? content = await response.Content.ReadFromJsonAsync<ReferenzViewModel>() ?? new ReferenzViewModel();
                return (response, content);
            }
            else { return (response, new ReferenzViewModel()); }
        }


        /// <summary>
        /// Takes no argument and returns the full redirect list. Failure yields an empty list,
        /// which callers would read as "no redirects".
        /// </summary>
        public async Task<(HttpResponseMessage, List<RedirectViewModel>)> GetRedirects()
        {
            var response = await _httpClient.GetAsync($"/api/v2/getRedirects");
            if (response.IsSuccessStatusCode)
            {
                List<RedirectViewModel>? redirects = await response.Content.ReadFromJsonAsync<List<RedirectViewModel>>() ?? new List<RedirectViewModel>();
                return (response, redirects);

            }
            else { return (response, new List<RedirectViewModel>()); }
        }


        /// <summary>
        /// The four image methods share one shape: one id in the path, an ImageViewModel back, and
        /// a new empty ImageViewModel on failure or a null body.
        /// </summary>
        public async Task<(HttpResponseMessage, ImageViewModel)> GetPartnerImage(int partnerId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPartnerImage/{partnerId}");
            if (response.IsSuccessStatusCode)
            {
                ImageViewModel? image = await response.Content.ReadFromJsonAsync<ImageViewModel>() ?? new ImageViewModel();
                return (response, image);

            }
            else { return (response, new ImageViewModel()); }
        }

        /// <summary>
        /// Speaker image, looked up by the speaker's id.
        /// </summary>
        public async Task<(HttpResponseMessage, ImageViewModel)> GetReferentImage(int referentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getReferentImage/{referentId}");
            if (response.IsSuccessStatusCode)
            {
                ImageViewModel? image = await response.Content.ReadFromJsonAsync<ImageViewModel>() ?? new ImageViewModel();
                return (response, image);

            }
            else { return (response, new ImageViewModel()); }
        }

        /// <summary>
        /// Contact-person image, looked up by the contact's id.
        /// </summary>
        public async Task<(HttpResponseMessage, ImageViewModel)> GetAnsprechpartnerImage(int ansprechpartnerId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getAnsprechpartnerImage/{ansprechpartnerId}");
            if (response.IsSuccessStatusCode)
            {
                ImageViewModel? image = await response.Content.ReadFromJsonAsync<ImageViewModel>() ?? new ImageViewModel();
                return (response, image);

            }
            else { return (response, new ImageViewModel()); }
        }

        /// <summary>
        /// Reference image, looked up by the reference's id.
        /// </summary>
        public async Task<(HttpResponseMessage, ImageViewModel)> GetReferenzImage(int referenzId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getReferenzImage/{referenzId}");
            if (response.IsSuccessStatusCode)
            {
                ImageViewModel? image = await response.Content.ReadFromJsonAsync<ImageViewModel>() ?? new ImageViewModel();
                return (response, image);
            }
            else { return (response, new ImageViewModel()); }
        }

        /// <summary>
        /// The argument order matches the path order: contentId 4 and referenzId 8 request
        /// "/api/v2/getAbsolventAccordions/4/8".
        /// </summary>
        public async Task<(HttpResponseMessage, List<InterviewViewModel>)> GetAbsolventenInterview(int contentId, int referenzId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getAbsolventAccordions/{contentId}/{referenzId}");
            if (response.IsSuccessStatusCode)
            {
                List<InterviewViewModel>? content = await response.Content.ReadFromJsonAsync<List<InterviewViewModel>>() ?? new List<InterviewViewModel>();
                return (response, content);
            }
            else { return (response, new List<InterviewViewModel>()); }
        }

        /// <summary>
        /// The nullable bool is interpolated. The default false gives
        /// "/getFachbereichsgruppen/3/False", while passing null gives "/getFachbereichsgruppen/3/"
        /// with an empty segment.
        /// </summary>
        public async Task<(HttpResponseMessage, List<FachbereichGruppeViewModel>)> GetFachbereichsgruppen(int contentId, bool? includeQuickLaunch = false)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getFachbereichsgruppen/{contentId}/{includeQuickLaunch}");
            if (response.IsSuccessStatusCode)
            {
                List<FachbereichGruppeViewModel>? content = await response.Content.ReadFromJsonAsync<List<FachbereichGruppeViewModel>>() ?? new List<FachbereichGruppeViewModel>();
                return (response, content);
            }
            else { return (response, new List<FachbereichGruppeViewModel>()); }
        }


        /// <summary>
        /// The path segment is "GetFachbereichRubiken", and the result list is typed as
        /// GroupNavigationViewModel.
        /// </summary>
        public async Task<(HttpResponseMessage, List<GroupNavigationViewModel>)> GetFachbereichRubiken(int homeContentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/GetFachbereichRubiken/{homeContentId}");
            if (response.IsSuccessStatusCode)
            {
                List<GroupNavigationViewModel>? content = await response.Content.ReadFromJsonAsync<List<GroupNavigationViewModel>>() ?? new List<GroupNavigationViewModel>();
                return (response, content);
            }
            else { return (response, new List<GroupNavigationViewModel>()); }
        }

        /// <summary>
        /// News attached to one page. Failure yields an empty list.
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsViewModel>)> GetPageNews(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getPageNews/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsViewModel>? content = await response.Content.ReadFromJsonAsync<List<NewsViewModel>>() ?? new List<NewsViewModel>();
                return (response, content);
            }
            else { return (response, new List<NewsViewModel>()); }
        }

        /// <summary>
        /// Returns PlaceholderViewModel items like GetPlaceholder, but falls back to an empty list
        /// instead of null.
        /// </summary>
        public async Task<(HttpResponseMessage, List<PlaceholderViewModel>)> GetNavigationPageItems(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getNavigationPageItems/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<PlaceholderViewModel>? content = await response.Content.ReadFromJsonAsync<List<PlaceholderViewModel>>() ?? new List<PlaceholderViewModel>();
                return (response, content);
            }
            else { return (response, new List<PlaceholderViewModel>()); }
        }

        /// <summary>
        /// Curriculum for a page, with a new LehrplanViewModel on failure or a null body.
        /// </summary>
        public async Task<(HttpResponseMessage, LehrplanViewModel)> GetLehrplan(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/GetLehrplan/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                LehrplanViewModel content = await response.Content.ReadFromJsonAsync<LehrplanViewModel>() ?? new LehrplanViewModel();
                return (response, content);
            }
            else { return (response, new LehrplanViewModel()); }
        }

        /// <summary>
        /// Page properties, with the same non-null fallback as GetLehrplan.
        /// </summary>
        public async Task<(HttpResponseMessage, PagePropertiesViewModel)> GetPageProperties(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/GetPageProperties/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                PagePropertiesViewModel content = await response.Content.ReadFromJsonAsync<PagePropertiesViewModel>() ?? new PagePropertiesViewModel();
                return (response, content);
            }
            else { return (response, new PagePropertiesViewModel()); }
        }

        /// <summary>
        /// Course keys for a department page as plain strings. The result is empty, never null, on
        /// failure.
        /// </summary>
        public async Task<(HttpResponseMessage, List<string>)> GetKurskeysFromFachbereich(int contentId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getKursKeysFromFachbereich/{contentId}");
            if (response.IsSuccessStatusCode)
            {
                List<string>? content = await response.Content.ReadFromJsonAsync<List<string>>() ?? new List<string>();
                return (response, content);
            }
            else { return (response, new List<string>()); }
        }

        /// <summary>
        /// The id in the path is fixed, so this method always fetches the same FAQ set and takes no
        /// argument.
        /// </summary>
        public async Task<(HttpResponseMessage, List<FAQGruppeViewModel>)> GetFAQs()
        {
            var response = await _httpClient.GetAsync($"/api/v2/getfaq/152");
            if (response.IsSuccessStatusCode)
            {
                List<FAQGruppeViewModel>? content = await response.Content.ReadFromJsonAsync<List<FAQGruppeViewModel>>() ?? new List<FAQGruppeViewModel>();
                return (response, content);
            }
            else { return (response, new List<FAQGruppeViewModel>()); }
        }

        /// <summary>
        /// Uses the /api/newsletter prefix instead of /api/v2. A failed status yields null, and a
        /// success yields the parsed bool.
        /// </summary>
        public async Task<(HttpResponseMessage, bool?)> NewsletterHit(int newsId, bool isNewsletter)
        {
            var response = await _httpClient.GetAsync($"/api/newsletter/newshit/{newsId}/{isNewsletter}");
            if (response.IsSuccessStatusCode)
            {
                return (response, await response.Content.ReadFromJsonAsync<bool>());
            }
            else { return (response, null); }
        }

        /// <summary>
        /// Unlike NewsletterHit, failure returns false, so a failed request and a server "false"
        /// look the same unless the response is checked.
        /// </summary>
        public async Task<(HttpResponseMessage, bool)> DeactivateNewsletter(NewsletterAboViewModel abo)
        {
            var response = await _httpClient.PostAsJsonAsync($"/api/newsletter/deactiveNewsletter", abo);
            if (response.IsSuccessStatusCode)
            {
                return (response, await response.Content.ReadFromJsonAsync<bool>());
            }
            else { return (response, false); }
        }

        /// <summary>
        /// Same false-on-failure convention as DeactivateNewsletter.
        /// </summary>
        public async Task<(HttpResponseMessage, bool)> UpdateNewletter(NewsletterAboViewModel abo)
        {
            var response = await _httpClient.PostAsJsonAsync($"/api/newsletter/updateNewsletter", abo);
            if (response.IsSuccessStatusCode)
            {
                return (response, await response.Content.ReadFromJsonAsync<bool>());
            }
            else { return (response, false); }
        }

        /// <summary>
        /// Looks up a subscription by email address by POSTing a model that has only EMail set.
        /// </summary>
        public async Task<(HttpResponseMessage, NewsletterAboViewModel)> GetNewsletter(string Email)
        {
            // Only EMail is assigned; all other fields keep their defaults in the posted JSON.
            NewsletterAboViewModel? abo = new() { EMail = Email };
            var response = await _httpClient.PostAsJsonAsync($"/api/newsletter/GetNewsletterAbo", abo);
            if (response.IsSuccessStatusCode)
            {
                // The ?? gives a non-null model even when the success body is JSON null.
                return (response, await response.Content.ReadFromJsonAsync<NewsletterAboViewModel>() ?? new NewsletterAboViewModel());
            }
            else { return (response, new NewsletterAboViewModel()); }
        }

        /// <summary>
        /// Returns all specials for the area without filtering; GetOCSondermeldung reuses the same
        /// endpoint.
        /// </summary>
        public async Task<(HttpResponseMessage, List<NewsViewModel>)> GetOCSpecials(int bereichId)
        {
            var response = await _httpClient.GetAsync($"/api/v2/getOCSpecials/{bereichId}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsViewModel>? specials = await response.Content.ReadFromJsonAsync<List<NewsViewModel>>() ?? new List<NewsViewModel>();

                return (response, specials);

            }
            else { return (response, new List<NewsViewModel>()); }
        }

        /// <summary>
        /// Picks the first special marked as a notice that matches the page context. The Filter
        /// text narrows the candidates only when all four keys are non-null.
        /// </summary>
        public async Task<(HttpResponseMessage, NewsViewModel)> GetOCSondermeldung(int bereichId, string? kurskey = null, string? studgangkey = null, string? fachbereich = null, string? studiengang = null)
        {
            // Same endpoint as GetOCSpecials. All filtering happens on the client after the list
            // arrives.
            var response = await _httpClient.GetAsync($"/api/v2/getOCSpecials/{bereichId}");
            if (response.IsSuccessStatusCode)
            {
                List<NewsViewModel>? specials = await response.Content.ReadFromJsonAsync<List<NewsViewModel>>() ?? new List<NewsViewModel>();

                // Keeps only entries whose Sondermeldung is exactly true; null and false are
                // dropped.
                specials = specials.Where(s => s.Sondermeldung == true).ToList();
                // If any of the four keys is null, Filter is ignored and the first notice in
                // server order wins.
                if (kurskey != null && studgangkey != null && fachbereich != null && studiengang != null)
                {
                    //check if any of listed filters is equal to current values
                    foreach (var special in specials.Where(s => (s.Filter ?? "") != "").ToList())
                    {
                        // Filter holds entries separated by ';' or ','. Empty pieces are dropped,
                        // and the rest are lower-cased and trimmed, so "ABC; Def" becomes ["abc",
                        // "def"].
                        var spcFilter = special.Filter.Split([';', ','], StringSplitOptions.RemoveEmptyEntries).ToList().ConvertAll(f => f.ToLower().Trim());
                        // Specials with a null or empty Filter never enter this loop, so they are
                        // always kept. The loop walks a ToList copy, which lets it remove items
                        // from specials safely.
                        var hasValue = false;
                        foreach (var spf in spcFilter)
                        {
                            // An entry matches if it equals the course key, the course key without
                            // its last character, the programme key or the programme, or if it
                            // contains the department. For kurskey "AB12", the entries "ab12" and
                            // "ab1" both match. An empty fachbereich matches every entry, since
                            // every string contains "".
                            if (spf == kurskey?.ToLower() 
                                || (kurskey?.Length > 0 && spf == kurskey?.ToLower()[..^1]) 
                                || spf == studgangkey?.ToLower() 
                                || spf == studiengang?.ToLower() 
                                || spf.Contains(fachbereich?.ToLower() ?? ""))
                            {
                                hasValue = true;
                                break;
                            }
                        }
                        // A special whose entries all fail to match is dropped from the
                        // candidates.
                        if (!hasValue) specials.Remove(special);
                    }
                }
                // Returns null when no notice survives the filtering, but a new NewsViewModel on a
                // failed status, so callers must handle both forms.
                var sondermeldung = specials.Where(s => s.Sondermeldung == true).FirstOrDefault();
                return (response, sondermeldung);

            }
            else { return (response, new NewsViewModel()); }
        }
    }


}
