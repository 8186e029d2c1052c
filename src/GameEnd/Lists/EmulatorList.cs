/*
 * Keeps a per-platform list of emulator records as JSON, read from and written to the emulator
 * list path in the application settings. The constructor builds a default document whose
 * "Platforms" array holds one object with a property for each platform name, each set to an empty
 * array, and then calls Load. Every lookup, add and remove indexes element 0 of that array by
 * platform name. Emulators are stored in their serialized JSON form, so removal matches on every
 * field.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameEnd.Lists
{
    internal class EmulatorList : ListBase
    {
        public EmulatorList(string emulatorName = null)
            : base(emulatorName)
        {
            Name = "Emulators";
            // Building a PlatformList also runs its own Load, and the names come from its built-in
            // List rather than from its loaded data.
            List<string> listOfPlatformNames = new PlatformList().List.Select(value => value.Name).ToList();
            // With platforms named A and B, the default becomes {"Platforms":[{"A":[],"B":[]}]}.
            JObject json = new JObject() { { Keys.PlatformArray, new JArray() } };
            JArray platformArray = (JArray)json[Keys.PlatformArray];
            JObject platformItems = new JObject();
            foreach (string platformName in listOfPlatformNames)
            {
                JProperty platform = new JProperty(platformName, new JArray());
                platformItems.Add(platform);
            }
            platformArray.Add(platformItems);
            DefaultJson = JsonConvert.SerializeObject(json);
            Load();
        }

        public void Load()
        {
            LoadData(Properties.Settings.Default.EmulatorListPath);
        }

        public void Save()
        {
            SaveData(Properties.Settings.Default.EmulatorListPath);
        }

        public IEnumerable<JToken> GetAllEmulators(string platformName)
        {
            return GetArray(Keys.PlatformArray)[0][platformName];
        }

        public int GetEmulatorCount(string platformName)
        {
            return GetArray(Keys.PlatformArray)[0][platformName].Count();
        }

        public bool AddEmulator(string platformName, Emulator emulator)
        {
            JArray array = (JArray)GetArray(Keys.PlatformArray)[0][platformName];
            // A serialize-and-parse round trip gives a JObject in the same shape as the stored
            // entries.
            JObject item = JObject.Parse(JsonConvert.SerializeObject(emulator));
            array.Add(item);
            return true;
        }

        public bool RemoveEmulator(string platformName, Emulator emulator)
        {
            JArray array = (JArray)GetArray(Keys.PlatformArray)[0][platformName];
            JObject item = JObject.Parse(JsonConvert.SerializeObject(emulator));
            // Only the first entry that is deep-equal to the serialized emulator is removed, and
            // the result of that removal is returned.
            return array.Remove(array.FirstOrDefault(token => JToken.DeepEquals(token, item)));
        }

        public static class Keys
        {
            // Platform Array
            public static readonly string PlatformArray = "Platforms";

            // Platform Item
            public static readonly string Name = "Name";
            public static readonly string FilePath = "FilePath";
            public static readonly string DefaultCmdArguments = "DefaultCmdArguments";
            public static readonly string AdditionalCmdArguments = "AdditionalCmdArguments";
            public static readonly string Cores = "Cores";
            public static readonly string UseQuotesInFileName = "UseQuotesInFileName";
            public static readonly string AutoHotkeyScript = "AutoHotkeyScript";
            public static readonly string HideConsoleWindow = "HideConsoleWindow";
            public static readonly string DefaultEmulator = "DefaultEmulator";
        }
    }
}
