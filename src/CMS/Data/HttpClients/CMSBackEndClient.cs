/*
 * Wraps an injected HttpClient to call a backend API for one CMS user, for a user's platforms in a
 * Bereich, and for reading and changing Referenzen records. Each read method returns the raw
 * response paired with the deserialized body, so callers can check the status themselves. The body
 * is read only when the status is a success. The write methods hand back the response without
 * reading it. The client is the only state held, so the calls need no particular order.
 */
using CMS.Data.ViewModels;
using CMSModel.Model;
using System.Net.Http.Json;

namespace CMS.Data.HttpClients
{
    public class CMSBackEndClient
    {
        readonly HttpClient _httpClient;

        public CMSBackEndClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// On a non-success status the user is null. A success body of JSON null also yields null,
        /// so callers must null-check in both cases.
        /// </summary>
        public async Task<(HttpResponseMessage, CmsUserViewModel)> GetCMSUser(string email)
        {
            try
            {
                // The email is escaped as one path segment.
                var response = await _httpClient.GetAsync($"/api/CMSBackEnd/getUser/{Uri.EscapeDataString(email)}");
                if (response.IsSuccessStatusCode)
                {
                    CmsUserViewModel cmsUser = await response.Content.ReadFromJsonAsync<CmsUserViewModel>();
                    return (response, cmsUser);
                }
                return (response, null);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so network and deserialization errors
                // reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// The list is never null. A failure status and a null body both give an empty list, unlike
        /// GetReferenzen, which gives null on failure.
        /// </summary>
        public async Task<(HttpResponseMessage, List<UserPlattformBereichViewModel>)> GetUserBereichPlattformen(int bereichId, int userId)
        {
            var response = await _httpClient.GetAsync($"/api/CMSBackEnd/getUserBereichPlattformen/{bereichId}/{userId}");
            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadFromJsonAsync<List<UserPlattformBereichViewModel>>();
                return (response, result ?? new List<UserPlattformBereichViewModel>());
            }
            return (response, new List<UserPlattformBereichViewModel>());
        }
        #region Referenzen

        public async Task<(HttpResponseMessage, List<Referenzen>)> GetReferenzen(int plattformId)
        {
            var response = await _httpClient.GetAsync($"/api/Referenzen/GetReferenzenByPlattform/{plattformId}");
            if (response.IsSuccessStatusCode)
            {
                var referenzen = await response.Content.ReadFromJsonAsync<List<Referenzen>>();
                return (response, referenzen);
            }

            // Callers must treat null as "request failed", not as "no references".
            return (response, null);

        }

        public async Task<HttpResponseMessage> UpdateReferenz(Referenzen referenz)
        {
            // The Id goes into the route and the whole object into the JSON body. For example, Id
            // 7 sends PUT api/Referenzen/7.
            var response = await _httpClient.PutAsJsonAsync($"api/Referenzen/{referenz.Id}", referenz);

            return response;
        }

        public async Task<HttpResponseMessage> DeleteReferenz(Referenzen referenz)
        {
            // Only the Id is used, so every other field of the passed object is ignored.
            var response = await _httpClient.DeleteAsync($"api/Referenzen/{referenz.Id}");
            return response;
        }

        public async Task<HttpResponseMessage> AddReferenz(Referenzen referenz)
        {
            // The Id is not part of the route here, only of the body.
            var response = await _httpClient.PostAsJsonAsync($"api/Referenzen", referenz);
            return response;
        }
        #endregion
    }
}
