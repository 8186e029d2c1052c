/*
 * Keeps the platform catalogue as JSON at the platforms list path in the application settings. A
 * built-in List holds the Info of each known platform class. Its serialized form becomes the
 * default document under "Platforms". The query methods forward to ListBase helpers, using the
 * "Platforms" array and the Name field. EmulatorList reads List directly, so that fixed set
 * decides which platforms get emulator slots.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GameEnd.PlatformInfo;

namespace GameEnd.Lists
{
    internal class PlatformList : ListBase
    {
        private static readonly string PlatformFileName = @"Platforms";
        /// <summary>
        /// This list is not reloaded from the file: platforms added or removed through the JSON
        /// store never appear here.
        /// </summary>
        public List<Platform> List = new List<Platform>()
        {
            // Nintendo
            new NintendoEntertainmentSystem().Info,
            new SuperNintendoEntertainmentSystem().Info, 
            new Nintendo64().Info, 
            new NintendoGameCube().Info,
            new NintendoWii().Info,
            new NintendoWiiU().Info,
            new NintendoGameBoy().Info,
            new NintendoGameBoyColor().Info,
            new NintendoGameBoyAdvance().Info,
            new NintendoVirtualBoy().Info,
            new NintendoDS().Info,
            new Nintendo3Ds().Info,
            // Sega
            new SegaMasterSystem().Info,
            new SegaGenesis().Info,
            new Sega32X().Info,
            new SegaCD().Info,
            new SegaSaturn().Info,
            new SegaDreamcast().Info,
            new SegaGameGear().Info,
            // Sony
            new SonyPlaystation().Info,
            new SonyPlaystation2().Info,
            new SonyPlaystation3().Info,
            new SonyPlaystationPortable().Info,
            // Microsoft
            new MicrosoftXbox().Info,
            new MicrosoftXbox360().Info,
            new MicrosoftWindows().Info,
            // Atari
            new Atari2600().Info,
            new Atari5200().Info,
            new Atari7800().Info,
            new AtariJaguar().Info,
            new AtariLynx().Info
        };

        /// <summary>
        /// Field initializers run before this constructor body, so List is already filled when
        /// DefaultJson is built from it.
        /// </summary>
        public PlatformList() : base(PlatformFileName)
        {
            // The result has the form {'Platforms': [ ...serialized Platform objects... ]}, with
            // the key matching Keys.PlatformArray.
            DefaultJson = "{" + $"'Platforms': {JsonConvert.SerializeObject(List)}" + "}";
            Load();
        }

        public void Load()
        {
            LoadData(Properties.Settings.Default.PlatformsListPath);
        }

        public void Save()
        {
            SaveData(Properties.Settings.Default.PlatformsListPath);
        }

        public IEnumerable<JToken> GetAllPlatforms()
        {
            return GetArray(Keys.PlatformArray);
        }

        public int GetPlatformCount()
        {
            return GetArrayCount(Keys.PlatformArray);
        }

        public bool AddPlatform(Platform platform)
        {
            // The method returns true whenever Add completes, including when a platform with the
            // same name is already stored.
            Add(Keys.PlatformArray, platform);
            return true;
        }

        public bool RemovePlatform(Platform platform)
        {
            // Platforms are matched by Name only, and true is returned even when nothing matched.
            Remove(Keys.PlatformArray, Keys.Name, platform.Name);
            return true;
        }

        public IEnumerable<JToken> GetAllPlatformsSortedAlphabetically()
        {
            return GetAllItemsSortedAlphabetically(Keys.PlatformArray, Keys.Name);
        }

        public IEnumerable<JToken> GetPlatformsWhereNameStartsWith(string startingLetter)
        {
            return GetItemsWhereNameStartsWith(Keys.PlatformArray, Keys.Name, startingLetter);
        }

        public Platform GetPlatformByName(string name)
        {
            // The matched token is converted back into a Platform, so the stored fields must map
            // onto that type.
            return GetItemWhereNameEquals(Keys.PlatformArray, Keys.Name, name).ToObject<Platform>();
        }

        /// <summary>
        /// These strings are JSON property names used in lookups, so they must match the names that
        /// the serialized Platform objects carry.
        /// </summary>
        public static class Keys
        {
            // Platform Array
            public static readonly string PlatformArray = "Platforms";

            // Platform Item
            public static readonly string Name = "Name";
            public static readonly string ShortCode = "ShortCode";
            public static readonly string Description = "Description";
            public static readonly string ReleaseDate = "ReleaseDate";
            public static readonly string FanArt = "FanArt";
            public static readonly string BoxArtFront = "BoxArtFront";
            public static readonly string BoxArtBack = "BoxArtBack";
            public static readonly string Developer = "Developer";
            public static readonly string ClearLogoPath = "ClearLogoPath";
            public static readonly string MusicPath = "MusicPath";
            public static readonly string VideoPath = "VideoPath";
            public static readonly string RomPaths = "RomPaths";
            public static readonly string GameCount = "GameCount";
            public static readonly string UsesEmulators = "UsesEmulators";
            public static readonly string Emulator = "Emulator";
            public static readonly string Core = "Core";
        }
    }
}
