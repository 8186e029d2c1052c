/*
 * Checks a first start in an empty folder: after the directory structure is set up and the
 * settings are loaded, every data folder must exist, along with a games image folder and a
 * platform video folder for each platform in a fresh PlatformList, and the new settings file must
 * have PlayMusic on.
 */
using System.IO;
using GameEnd.Lists;
using GameEnd.Properties;
using GameEnd.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GameEnd.Tests
{
    public class FirstStartTests : DataFolderTest
    {
        [Fact]
        public void FirstStart_CreatesDataFoldersPlatformFoldersAndSettingsFile()
        {
            FileSystemSetup.SetupDirectoryStructure();
            GameEndSettings.Load();

            foreach (var path in new[] { Settings.Default.DataPath, Settings.Default.GamesListPath, Settings.Default.PlatformsListPath,
                                         Settings.Default.EmulatorListPath, Settings.Default.MusicPath, Settings.Default.SettingsPath })
            {
                Assert.True(Directory.Exists(path), path);
            }

            foreach (var platform in new PlatformList().List)
            {
                Assert.True(Directory.Exists($"{Settings.Default.PlatformsImagePath}\\{platform.Developer}\\{platform.Name}\\Games\\"), platform.Name);
                Assert.True(Directory.Exists($"{Settings.Default.VideoPath}\\{platform.Developer}\\{platform.Name}\\Platform\\"), platform.Name);
            }

            // The settings file holds a Settings array, and its first entry carries the
            // CurrentGames section.
            var settings = JObject.Parse(File.ReadAllText($"{Settings.Default.SettingsPath}Settings.json"));
            Assert.True((bool) settings["Settings"][0]["CurrentGames"]["PlayMusic"]);
        }
    }
}
