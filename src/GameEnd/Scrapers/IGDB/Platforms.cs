using System;

namespace GameEnd.Scrapers.IGDB
{
    public static class Platforms
    {
        /// <summary>
        /// Looks up the IGDB id of a platform.
        /// </summary>
        /// <param name="platformName">The platform's name.</param>
        /// <param name="callback">Called with the id of the first match, or 0 when nothing matches.</param>
        public static void GetId(string platformName, Action<int> callback)
        {
            Request.Post("platforms", $"fields id,name; search \"{platformName}\";", results =>
            {
                callback(results.Count > 0 ? (int) results[0][Games.GameKeys.Id] : 0);
            });
        }
    }
}
