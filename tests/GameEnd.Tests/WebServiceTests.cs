/*
 * Runs the Steam and IGDB clients against StandInServer, which a fixture starts once per test
 * class on a free loopback port, with the API URLs in Settings.Default pointed at it. Each test
 * sets the keys again before it runs, and Await makes the callback-based IGDB calls blocking. The
 * cover test downloads into the test's temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GameEnd.Properties;
using GameEnd.Providers;
using GameEnd.Scrapers.IGDB;
using GameEnd.Stubs.WebServices;
using GameEnd.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GameEnd.Tests
{
    /// <summary>
    /// Starts the stand-in Steam and IGDB server on a free loopback port and points the settings at it.
    /// </summary>
    public sealed class StandInServerFixture : IDisposable
    {
        public StandInServerFixture()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped at once so that
            // StandInServer can bind the same port.
            var portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            var port = ((IPEndPoint) portFinder.LocalEndpoint).Port;
            portFinder.Stop();

            Server = new StandInServer(port);
            Server.Start();
            // Each service gets its own path under the one server address.
            Settings.Default["SteamApiUrl"] = $"{Server.Address}steam/";
            Settings.Default["IgdbApiUrl"] = $"{Server.Address}igdb/";
        }

        public StandInServer Server { get; }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class WebServiceTests : DataFolderTest, IClassFixture<StandInServerFixture>
    {
        private const string SteamOwner = "76561197960287930";

        private StandInServer Server { get; }

        public WebServiceTests(StandInServerFixture fixture)
        {
            Server = fixture.Server;
            // The constructor runs before every test, so a wrong key set by one test does not
            // carry over into the next.
            Settings.Default["SteamApiKey"] = "STAND_IN_STEAM_KEY";
            Settings.Default["IgdbApiKey"] = "STAND_IN_IGDB_KEY";
        }

        /// <summary>
        /// Makes a callback-based call blocking: the callback completes the task, and twenty
        /// seconds without it fail the test.
        /// </summary>
        private static T Await<T>(Action<Action<T>> call)
        {
            var result = new TaskCompletionSource<T>();
            call(result.SetResult);
            Assert.True(result.Task.Wait(TimeSpan.FromSeconds(20)), "no callback");
            return result.Task.Result;
        }

        [Fact]
        public void Steam_ListsTheOwnersGamesInNameOrder()
        {
            var steam = new Steam(SteamOwner);

            // Status values come back as strings; a good key gives 200, and the games come back
            // sorted by name.
            Assert.Equal("200", steam.RequestGamesList()[Steam.StatusCode.Code]);
            Assert.Equal(new[] { "Half-Life", "Portal", "Portal 2" },
                steam.GetAllGamesSortedAlphabetically().Select(game => game[Steam.Keys.Name].ToString()));
        }

        [Fact]
        public void Steam_WrongKey_Gives403WithItsDescription()
        {
            Settings.Default["SteamApiKey"] = "WRONG_KEY";

            var status = new Steam(SteamOwner).RequestGamesList();

            Assert.Equal("403", status[Steam.StatusCode.Code]);
            Assert.Equal("Forbidden", status[Steam.StatusCode.Description]);
        }

        [Fact]
        public void Igdb_BringsAGamesMetadataAndCover()
        {
            var platformId = Await<int>(callback => Platforms.GetId("Microsoft Windows", callback));
            var gameIds = Await<System.Collections.Generic.IEnumerable<JToken>>(callback => Games.GetGameIds(platformId, "Final Fantasy VII", callback)).ToList();
            var gameId = (int) gameIds.Single()[Games.GameKeys.Id];
            var game = Await<JToken>(callback => Games.GetGameById(platformId, gameId, callback));

            Assert.Equal("Final Fantasy VII", game[Games.GameKeys.Name].ToString());
            Assert.StartsWith("A mercenary", game[Games.GameKeys.Summary].ToString());
            Assert.Equal(91.0, (double) game[Games.GameKeys.Rating]);
            Assert.Equal("6/1998", $"{game[Games.GameKeys.ReleaseMonth]}/{game[Games.GameKeys.ReleaseYear]}");

            // The cover, sized and downloaded as the edit wizard does it.
            var coverUrl = $"http:{game[Games.GameKeys.CoverArray][Games.GameKeys.Url]}";
            // The cover URL comes without a scheme, so http: is put in front of it; the result is
            // a thumbnail path on the server.
            Assert.Equal($"{Server.Address}igdb/image/upload/t_thumb/co1qxr.png", coverUrl);
            // The size part is swapped for the large cover size, and the byte check below expects
            // the server to send the same file.
            DownloadManager.AddItem(coverUrl.Replace(ImageSizes.Thumbnail, ImageSizes.CoverLarge), "Cover.png");
            var servedCover = Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "data", "images", "co1qxr.png");
            Assert.Equal(File.ReadAllBytes(servedCover), File.ReadAllBytes("Cover.png"));
        }

        [Fact]
        public void Igdb_NoMatchOrFailedRequest_CallsBackWithNothing()
        {
            // A platform the server does not know gives 0, the same title asked for under id 18
            // gives no ids, and a wrong key gives 0 as well.
            Assert.Equal(0, Await<int>(callback => Platforms.GetId("Atari Jaguar", callback)));
            Assert.Empty(Await<System.Collections.Generic.IEnumerable<JToken>>(callback => Games.GetGameIds(18, "Final Fantasy VII", callback)));

            Settings.Default["IgdbApiKey"] = "WRONG_KEY";
            Assert.Equal(0, Await<int>(callback => Platforms.GetId("Nintendo 64", callback)));
        }
    }
}
