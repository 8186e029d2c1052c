/*
 * Checks the platform, game and emulator lists against files in a fresh temporary folder: a new
 * PlatformList holds and saves every platform, lookups ignore case, a removal survives Save and
 * reload, a GameList reads its platform's file, and an added emulator is saved under its platform.
 * Names pulls each token's Name so that whole lists can be compared in order.
 */
using System;
using System.IO;
using System.Linq;
using GameEnd.Lists;
using GameEnd.PlatformInfo;
using GameEnd.Properties;
using Xunit;

namespace GameEnd.Tests
{
    public class ListTests : DataFolderTest
    {
        /// <summary>
        /// These are names a fresh list must hold among others; the check below runs one way only.
        /// </summary>
        private static readonly string[] AddedAndAtariPlatforms =
        {
            "Super Nintendo Entertainment System", "Sega Master System", "Sega Genesis", "Sega Saturn", "Sega Game Gear",
            "Atari 2600", "Atari 5200", "Atari 7800", "Atari Jaguar", "Atari Lynx"
        };

        private static string[] Names(System.Collections.Generic.IEnumerable<Newtonsoft.Json.Linq.JToken> items)
        {
            return items.Select(item => item["Name"].ToString()).ToArray();
        }

        [Fact]
        public void PlatformList_OnFreshFolder_HoldsAndSavesEveryPlatform()
        {
            var platformList = new PlatformList();

            Assert.Equal(31, platformList.GetPlatformCount());
            Assert.Subset(Names(platformList.GetAllPlatforms()).ToHashSet(), AddedAndAtariPlatforms.ToHashSet());

            // Save is not called first: the test expects the constructor to have written the file
            // already, with no space after each colon.
            var saved = File.ReadAllText($"{Settings.Default.PlatformsListPath}Platforms.json");
            Assert.All(platformList.List, platform => Assert.Contains($"\"Name\":\"{platform.Name}\"", saved));

            // More than one platform name can start with this prefix; the test relies on the first
            // match carrying the paths that NintendoGameBoy gives.
            var gameBoy = platformList.GetPlatformsWhereNameStartsWith("Nintendo Game Boy").First();
            Assert.Equal(new NintendoGameBoy().Info.MusicPath, (string) gameBoy[PlatformList.Keys.MusicPath]);
            Assert.Equal(new NintendoGameBoy().Info.ClearLogoPath, (string) gameBoy[PlatformList.Keys.ClearLogoPath]);
        }

        [Fact]
        public void PlatformList_RemoveSaveAndLookups_FollowTheListRules()
        {
            var platformList = new PlatformList();

            // Lookups ignore case, and the prefix match gives the five names in exactly this
            // order.
            Assert.Equal("Sega Genesis", platformList.GetPlatformByName("sega GENESIS").Name);
            Assert.Equal(new[] { "Atari 2600", "Atari 5200", "Atari 7800", "Atari Jaguar", "Atari Lynx" },
                Names(platformList.GetPlatformsWhereNameStartsWith("atari")));

            var sorted = Names(platformList.GetAllPlatformsSortedAlphabetically());
            Assert.Equal(sorted.OrderBy(name => name, StringComparer.Ordinal), sorted);

            // Removal matches on the name alone and ignores case, so a bare Platform with a
            // lower-case name is enough.
            platformList.RemovePlatform(new Platform { Name = "atari lynx" });
            platformList.Save();

            // A new list reads the saved file rather than rebuilding all 31 platforms, so it shows
            // the removal as 30; a missing name makes GetPlatformByName throw.
            var reloaded = new PlatformList();
            Assert.Equal(30, reloaded.GetPlatformCount());
            Assert.Throws<InvalidOperationException>(() => reloaded.GetPlatformByName("Atari Lynx"));
        }

        [Fact]
        public void GameList_ReadsThePlatformsSavedGamesFile()
        {
            // Json.NET accepts single quotes, and the file is named after the platform, which is
            // the name GameList is given.
            File.WriteAllText($"{Settings.Default.GamesListPath}Nintendo 64.json",
                "{'Games': [{'Name': 'Star Fox 64'}, {'Name': 'Banjo-Kazooie'}, {'Name': 'Super Mario 64'}]}");

            var gameList = new GameList("Nintendo 64");

            Assert.Equal(3, gameList.GetGameCount());
            Assert.Equal(new[] { "Banjo-Kazooie", "Star Fox 64", "Super Mario 64" }, Names(gameList.GetAllGamesSortedAlphabetically()));
            Assert.Equal(new[] { "Star Fox 64", "Super Mario 64" }, Names(gameList.GetGamesWhereNameStartsWith("s")));
        }

        [Fact]
        public void EmulatorList_AddedEmulatorIsSavedForItsPlatform_WithDefaultArguments()
        {
            // The new emulator takes its arguments from the default settings, which is where the
            // expected value below comes from.
            var retroArch = new DefaultEmulatorSettingsList().List.First(emulator => emulator.Name.Equals("retroarch", StringComparison.OrdinalIgnoreCase));
            var emulatorList = new EmulatorList(null);
            emulatorList.AddEmulator("Nintendo 64", new Emulator("retroarch")
            {
                FilePath = @"C:\RetroArch\retroarch.exe",
                DefaultCmdArguments = retroArch.DefaultCmdArguments,
                Core = @"C:\RetroArch\cores\mupen64plus_next_libretro.dll",
                DefaultEmulator = true
            });
            emulatorList.Save();

            var reloaded = new EmulatorList(null);
            var saved = reloaded.GetAllEmulators("Nintendo 64").Single().ToObject<Emulator>();

            Assert.Equal("retroarch", saved.Name);
            Assert.Equal("-L", saved.DefaultCmdArguments);
            Assert.True(saved.DefaultEmulator);
            Assert.Equal(0, reloaded.GetEmulatorCount("Sega Genesis"));

            // RemoveEmulator reports whether an entry was removed: true the first time, and false
            // once none is left.
            Assert.True(reloaded.RemoveEmulator("Nintendo 64", saved));
            Assert.Equal(0, reloaded.GetEmulatorCount("Nintendo 64"));
            Assert.False(reloaded.RemoveEmulator("Nintendo 64", saved));
        }
    }
}
