/*
 * Fetches a user's owned-games list from the Steam Web API and exposes it as JSON tokens. The
 * constructor builds the request URL from settings and the user id. RequestGamesList makes a
 * blocking request, stores the parsed body in Json, and returns the HTTP status under the
 * StatusCode keys. Every game accessor reads Json's response.games array, so callers need a
 * successful RequestGamesList first; before one, Json is null and the accessors throw.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace GameEnd.Providers
{
    class Steam
    {
        public static class StatusCode
        {
            public static readonly string Code = "Code";
            public static readonly string Description = "Description";

            public static readonly string StatusOk = "200";
        }

        public static class Keys
        {
            public static readonly string ResponseArray = "response";
            public static readonly string GameCount = "game_count";
            public static readonly string GamesArray = "games";

            public static readonly string AppId = "appid";
            public static readonly string Name = "name";
            public static readonly string IconUrl = "img_icon_url";
            public static readonly string ImageUrl = "img_logo_url";
        }

        private string UserId64Bit { get; set; }
        private string RequestUrl { get; set; }
        private JObject Json { get; set; }

        /// <summary>
        /// Instance field initializers run before the constructor body, so this value is already
        /// built when the constructor uses it.
        /// </summary>
        private readonly string GamesEndpoint = $"{Properties.Settings.Default.SteamApiUrl}IPlayerService/GetOwnedGames/v0001/?key=";
        private readonly string RequestParameters = "format=json&include_appinfo=1";

        public Steam(string userId)
        {
            UserId64Bit = string.Format("{0}{1}", "steamid=", userId);
            // Produces GamesEndpoint, the API key, then &steamid= with userId inserted as given,
            // then &format=json&include_appinfo=1; for userId 123 the middle part reads
            // steamid=123.
            RequestUrl = string.Format("{0}{1}&{2}&{3}", GamesEndpoint, Properties.Settings.Default.SteamApiKey, UserId64Bit, RequestParameters);
        }

        public Dictionary<string, string> RequestGamesList()
        {
            WebRequest request = WebRequest.Create(RequestUrl);
            request.ContentType = "application/json; charset=utf-8";

            Dictionary<string, string> StatusCodeDictionary = new Dictionary<string, string>();

            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    this.Json = JObject.Parse(sr.ReadToEnd());

                    // Casting the status enum gives its number, so a 200 OK response yields Code
                    // "200", which matches StatusCode.StatusOk.
                    StatusCodeDictionary.Add(StatusCode.Code, Convert.ToString((Int32)response.StatusCode));
                    StatusCodeDictionary.Add(StatusCode.Description, response.StatusDescription);
                }
            }
            catch (WebException ex)
            {
                // Error statuses also arrive here as WebException. If a response exists, its
                // status is reported; otherwise Code is "0" with the exception message. Json keeps
                // whatever it held before, and other exceptions, such as unparseable JSON, are not
                // caught.
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;

                if (errorResponse != null)
                {
                    StatusCodeDictionary.Add(StatusCode.Code, Convert.ToString((Int32)errorResponse.StatusCode));
                    StatusCodeDictionary.Add(StatusCode.Description, errorResponse.StatusDescription);
                    errorResponse.Close();
                }
                else
                {
                    StatusCodeDictionary.Add(StatusCode.Code, "0");
                    StatusCodeDictionary.Add(StatusCode.Description, ex.Message);
                }
            }

            return StatusCodeDictionary;
        }

        private JArray GetGamesArray()
        {
            return (JArray)Json[Keys.ResponseArray][Keys.GamesArray];
        }

        protected IEnumerable<JToken> GetGamesArrayChildren()
        {
            return GetGamesArray();
        }

        public IEnumerable<JToken> GetAllGamesSortedAlphabetically()
        {
            // The array is fetched now, but the sort is deferred until enumeration and uses that
            // captured array even if a later request replaces Json.
            return GetGamesArrayChildren().OrderBy(item => item[Keys.Name]);
        }

        public IEnumerable<JToken> GetAllGames()
        {
            return GetGamesArray().Children();
        }

        public Int32 GetGameCount()
        {
            // Counts the elements of the games array and does not read game_count.
            return GetGamesArray().Count;
        }
    }
}
