using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameEnd.Scrapers.IGDB
{
    public static class Games
    {
        /// <summary>
        /// Searches the games of a platform by name.
        /// </summary>
        /// <param name="platformId">The IGDB id of the platform.</param>
        /// <param name="gameName">The name to search for.</param>
        /// <param name="callback">Called with the matching games (their id and name), empty when nothing matches.</param>
        public static void GetGameIds(int platformId, string gameName, Action<IEnumerable<JToken>> callback)
        {
            Request.Post("games", $"fields id,name; search \"{gameName}\"; where platforms = ({platformId});", callback);
        }

        /// <summary>
        /// Gets a game's metadata, with the month and year of its release on the platform.
        /// </summary>
        /// <param name="platformId">The IGDB id of the platform.</param>
        /// <param name="gameId">The IGDB id of the game.</param>
        /// <param name="callback">Called with the game; not called when there is none.</param>
        public static void GetGameById(int platformId, int gameId, Action<JToken> callback)
        {
            var query = "fields name,summary,rating,cover.url,release_dates.platform,release_dates.m,release_dates.y; " +
                        $"where id = {gameId};";

            Request.Post("games", query, results =>
            {
                if (results.Count == 0)
                {
                    return;
                }

                var game = results[0];
                var releaseDate = game[GameKeys.ReleaseDatesArray]?.FirstOrDefault(date => (int) date[GameKeys.Platform] == platformId);

                if (releaseDate != null)
                {
                    game[GameKeys.ReleaseMonth] = releaseDate[GameKeys.ReleaseMonth];
                    game[GameKeys.ReleaseYear] = releaseDate[GameKeys.ReleaseYear];
                }

                callback(game);
            });
        }

        public static class GameKeys
        {
            public static readonly string Id = "id";
            public static readonly string Name = "name";
            public static readonly string Summary = "summary";
            public static readonly string Rating = "rating";
            public static readonly string CoverArray = "cover";
            public static readonly string Url = "url";
            public static readonly string ReleaseDatesArray = "release_dates";
            public static readonly string Platform = "platform";
            public static readonly string ReleaseMonth = "m";
            public static readonly string ReleaseYear = "y";
        }
    }
}
