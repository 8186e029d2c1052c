using System;
using System.Threading.Tasks;
using GameEnd.Properties;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace GameEnd.Scrapers.IGDB
{
    internal static class Request
    {
        /// <summary>
        /// Posts an IGDB query to an endpoint on a worker thread, and calls back with the results (empty when the request fails).
        /// </summary>
        /// <param name="endpoint">The IGDB endpoint, such as "games".</param>
        /// <param name="query">The IGDB query text.</param>
        /// <param name="callback">Called with the results.</param>
        public static void Post(string endpoint, string query, Action<JArray> callback)
        {
            Task.Run(() =>
            {
                var client = new RestClient(Settings.Default.IgdbApiUrl);
                var request = new RestRequest(endpoint, Method.POST);
                request.AddHeader("user-key", Settings.Default.IgdbApiKey);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("text/plain", query, ParameterType.RequestBody);

                var response = client.Execute(request);
                callback(response.IsSuccessful ? JArray.Parse(response.Content) : new JArray());
            });
        }
    }
}
