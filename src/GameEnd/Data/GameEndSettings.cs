/*
 * Keeps the application settings as a JSON tree held in memory and stored in a Settings.json file
 * under the working directory. Load parses the file when it is present. Otherwise Load builds a
 * default tree from the private classes below, converts it to a JObject and writes it straight
 * back out through Save. Save serialises the current tree, so Load has to run first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace GameEnd
{
    internal static class GameEndSettings
    {
        /// <summary>
        /// The path is the working directory, then the SettingsPath application setting as a
        /// prefix, then Settings.json.
        /// </summary>
        private static readonly string SettingsFilePath = Path.Combine(Environment.CurrentDirectory, string.Format("{0}Settings.json", GameEnd.Properties.Settings.Default.SettingsPath));
        /// <summary>
        /// The parsed settings tree; Save writes whatever this property holds.
        /// </summary>
        private static JObject Json { get; set; }
        
        public static void Load()
        {
            try
            {
                if (File.Exists(SettingsFilePath))
                {
                    Json = JObject.Parse(File.ReadAllText(SettingsFilePath));
                }
                else
                {
                    // The default tree has one Settings entry with the default theme files, no
                    // last selected platform, and music playback turned on.
                    var jsonObject = new RootObject
                    {
                        Settings = new List<Setting>
                        {
                            new Setting
                            {
                                CurrentTheme = new Theme
                                {
                                    Platform = new Platform
                                    {
                                        Selected = @"Data\Themes\PlatformProperties\Default.json",
                                        Available = new List<object>()
                                    },
                                    GameList = new GameList
                                    {
                                        Selected = @"Data\Themes\GameListProperties\Default.json",
                                        Available = new List<object>()
                                    }
                                },
                                CurrentPlatforms = new PlatformsList
                                {
                                    LastSelected = null
                                },
                                CurrentGames = new GamesList
                                {
                                    PlayMusic = true
                                }
                            }
                        }
                    };
                    // The default is serialised and parsed again so that Json holds a JObject
                    // whichever branch ran; Save then writes it out without indentation.
                    Json = JObject.Parse(JsonConvert.SerializeObject(jsonObject, Formatting.Indented));
                    Save();
                }
            }
            catch (Exception)
            {
                // Parse errors and file errors reach the caller unchanged.
                throw;
            }
        }
        public static void Save()
        {
            var json = JsonConvert.SerializeObject(Json);
            try
            {
                File.WriteAllText(SettingsFilePath, json);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// These classes only shape the default JSON; their property names become the keys in the
        /// file.
        /// </summary>
        private class Platform
        {
            public string Selected { get; set; }
            public List<object> Available { get; set; }
        }
        private class GameList
        {
            public string Selected { get; set; }
            public List<object> Available { get; set; }
        }
        private class Theme
        {
            public Platform Platform { get; set; }
            public GameList GameList { get; set; }
        }
        private class PlatformsList
        {
            public string LastSelected { get; set; }
        }
        private class GamesList
        {
            public bool PlayMusic { get; set; }
        }
        private class Setting
        {
            public Theme CurrentTheme { get; set; }
            public PlatformsList CurrentPlatforms { get; set; }
            public GamesList CurrentGames { get; set; }
        }
        private class RootObject
        {
            public List<Setting> Settings { get; set; }
        }
    }
}
