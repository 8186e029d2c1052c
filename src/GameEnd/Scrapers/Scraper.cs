/*
 * Contract for game metadata lookups: one method takes a game name and the rest take an integer
 * id, one per field. None of them return a value.
 */
using Newtonsoft.Json.Linq;

namespace GameEnd.Scrapers
{
    interface Scraper
    {
        string Headers { get; set; }
        /// <summary>
        /// The only lookup keyed by name rather than by id.
        /// </summary>
        void GetGameId(string gameName);

        void GetGameName(int gameId);

        void GetGameDescription(int gameId);

        void GetGameReleaseDate(int gameId);

        void GetGamePlayerCount(int gameId);

        void GetGameRating(int gameId);

        void GetGameBoxart(int gameId);

        void GetGameClearLogo(int gameId);

        void GetGameScreenshots(int gameId);

        void GetGameDiscArt(int gameId);

        void GetGameCartArt(int gameId);

        void GetGameMusic(int gameId);
    }
}
