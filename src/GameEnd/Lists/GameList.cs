/*
 * Keeps game records in a "Games" array stored as JSON at the games list path in the application
 * settings. The base is constructed with a platform name. Each public method forwards to a
 * ListBase helper, passing Keys.GameArray as the array and Keys.Name as the field to match. The
 * constructor sets DefaultJson before it calls Load.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GameEnd.Lists
{
    internal class GameList : ListBase
    {
        public GameList(string platformName)
            : base(platformName)
        {
            // The literal array name must stay equal to Keys.GameArray, or the default document
            // and the lookups would use different keys.
            DefaultJson = "{'Games': []}";
            Load();
        }

        public void Load()
        {
            LoadData(Properties.Settings.Default.GamesListPath);
        }

        public void Save()
        {
            SaveData(Properties.Settings.Default.GamesListPath);
        }

        public IEnumerable<JToken> GetAllGames()
        {
            return GetArray(Keys.GameArray);
        }

        public int GetGameCount()
        {
            return GetArrayCount(Keys.GameArray);
        }

        public bool AddGame(Game game)
        {
            // The method returns true whenever Add completes, so the result carries no
            // information.
            Add(Keys.GameArray, game);
            return true;
        }

        public bool RemoveGame(Game game)
        {
            // Games are matched by Name alone, not by the whole record, and true is returned
            // whether or not a game matched.
            Remove(Keys.GameArray, Keys.Name, game.Name);
            return true;
        }

        public IEnumerable<JToken> GetAllGamesSortedAlphabetically()
        {
            // Sorting uses the Name field of each entry in the Games array.
            return GetAllItemsSortedAlphabetically(Keys.GameArray, Keys.Name);
        }

        public IEnumerable<JToken> GetGamesWhereNameStartsWith(string startingLetter)
        {
            // The value is passed through unchanged, so ListBase alone decides how the prefix is
            // compared.
            return GetItemsWhereNameStartsWith(Keys.GameArray, Keys.Name, startingLetter);
        }

        public Game GetGameByName(string name)
        {
            // The matched token is converted back into a Game, so its fields must map onto Game
            // properties.
            return GetItemWhereNameEquals(Keys.GameArray, Keys.Name, name).ToObject<Game>();
        }

        public static class Keys
        {
            // Platform Array
            public static readonly string PlatformArray = "Platform";

            // Game Array
            public static readonly string GameArray = "Games";

            // Game Item
            public static readonly string Platform = "Platform";
            public static readonly string Name = "Name";
            public static readonly string Crc = "Crc";
            public static readonly string Screenshots = "Screenshots";
            public static readonly string FanArt = "FanArt";
            public static readonly string BoxArtFront = "BoxArtFront";
            public static readonly string BoxArtBack = "BoxArtBack";
            public static readonly string CartArt = "CartArt";
            public static readonly string DiscArt = "DiscArt";
            public static readonly string Players = "Players";
            public static readonly string Description = "Description";
            public static readonly string ReleaseDate = "ReleaseDate";
            public static readonly string Publisher = "Publisher";
            public static readonly string Developer = "Developer";
            public static readonly string Rating = "Rating";
            public static readonly string PlayCount = "PlayCount";
            public static readonly string PlayTime = "PlayTime";
            public static readonly string Completed = "Completed";
            public static readonly string FilePath = "FilePath";
            public static readonly string ClearLogoPath = "ClearLogoPath";
            public static readonly string MusicPath = "MusicPath";
            public static readonly string VideoPath = "VideoPath";
            public static readonly string Emulator = "Emulator";
            public static readonly string Core = "Core";
            public static readonly string AutoHotkeyScript = "AutoHotkeyScript";
        }
    }
}
