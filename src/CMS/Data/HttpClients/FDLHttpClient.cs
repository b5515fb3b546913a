/*
 * Fetches member and course lists as JSON from two fixed relative endpoints through the injected
 * HttpClient, returning each response with its parsed list so callers can check the status; a
 * failed status or a null JSON body gives an empty list, not null.
 */
using System.Net.Http ;
using System.Net.Http.Json ;
using CMS.Data.ViewModels.FDL ;

namespace CMS.Data.HttpClients
{
    public class FDLHttpClient
    {
	    private HttpClient http ;

        public FDLHttpClient(HttpClient httpClient)
        {
	        http = httpClient ;
        }

		public async Task<(HttpResponseMessage, List<MitgliedViewModel>)> GetMitglieder()
		{
			// This relative path resolves only if the injected client has a BaseAddress set.
			var response = await http.GetAsync("/api/fdl/getMitglieder");

			if (response.IsSuccessStatusCode)
			{
				var mitglieder = await response.Content.ReadFromJsonAsync<List<MitgliedViewModel>>() ?? new List<MitgliedViewModel>();

				return (response, mitglieder);
			}
			// On a non-success status the body is not read.
			return (response, new List<MitgliedViewModel>());
		}

        public async Task<(HttpResponseMessage, List<KursItemViewModel>)> GetKurse()
        {
	        var response = await http.GetAsync("/api/fdl/getKurse") ;

	        if (response.IsSuccessStatusCode)
	        {
		        var kurse = await response.Content.ReadFromJsonAsync<List<KursItemViewModel>>() ?? new List<KursItemViewModel>();

		        return (response, kurse) ;
	        }

	        return (response, new List<KursItemViewModel>());
        }
    }
}
