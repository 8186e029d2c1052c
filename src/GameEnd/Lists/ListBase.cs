/*
 * Base for JSON-backed lists: a subclass names a file and loads it into one JObject, or writes
 * DefaultJson to disk when the file is missing. It then reads or edits named arrays in memory
 * through the protected helpers. Edits made by Add and Remove stay in memory until SaveData writes
 * the whole object back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameEnd.Lists
{
    internal class ListBase
    {
        protected JObject Json { get; set; }
        protected string Name { get; set; }
        protected string FilePath { get; set; }
        protected string DefaultJson { get; set; }

        public ListBase(string name)
        {
            Name = name;
        }

        protected void LoadData(string filePath)
        {
            // filePath is joined to Name with no separator, so it must end in one: "Data\Lists\"
            // and "Games" give "Data\Lists\Games.json".
            string path = $"{filePath}{Name}.json";
            string dataPath = Path.Combine(Environment.CurrentDirectory, path);
            try
            {
                if (File.Exists(dataPath))
                    Json = JObject.Parse(File.ReadAllText(dataPath));
                else
                {
                    // DefaultJson must be set before LoadData runs whenever the file may be
                    // missing; the parsed default is saved at once, so the next load reads the
                    // file.
                    Json = JObject.Parse(DefaultJson);
                    SaveData(filePath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void SaveData(string filePath)
        {
            string path = $"{filePath}{Name}.json";
            string dataPath = Path.Combine(Environment.CurrentDirectory, path);
            string json = JsonConvert.SerializeObject(Json);
            try
            {
                File.WriteAllText(dataPath, json);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected JArray GetArray(string arrayName)
        {
            return (JArray) Json[arrayName];
        }

        protected IEnumerable<JToken> GetArrayChildren(string arrayName)
        {
            return GetArray(arrayName).Children();
        }

        protected int GetArrayCount(string arrayName)
        {
            return GetArray(arrayName).Count;
        }

        protected bool Add(string arrayName, object item)
        {
            // The item is round-tripped through JSON text, so it must serialize to a JSON object;
            // one that serializes to an array or a primitive fails in JObject.Parse.
            JObject o = JObject.Parse(JsonConvert.SerializeObject(item));
            GetArray(arrayName).Add(o);
            return true;
        }

        protected bool Remove(string arrayName, string key, string value)
        {
            // Matching is case-insensitive and removes only the first match; First throws when
            // nothing matches.
            IEnumerable<JToken> items = GetArrayChildren(arrayName).Where(item => item[key].ToString().Equals(value, StringComparison.OrdinalIgnoreCase));
            GetArray(arrayName).Remove(items.First());
            return true;
        }

        protected IEnumerable<JToken> GetAllItemsSortedAlphabetically(string arrayName, string key)
        {
            // Deferred LINQ query: it is evaluated when enumerated, against the array as it is at
            // that moment.
            return GetArrayChildren(arrayName).OrderBy(item => item[key]);
        }

        protected IEnumerable<JToken> GetItemsWhereNameStartsWith(string arrayName, string key, string startingLetter)
        {
            return GetArrayChildren(arrayName).Where(item => item[key].ToString().StartsWith(startingLetter, StringComparison.OrdinalIgnoreCase));
        }

        protected JToken GetItemWhereNameEquals(string arrayName, string key, string name)
        {
            // Throws InvalidOperationException when no item matches; with several matches, the
            // first in array order is returned.
            return GetArrayChildren(arrayName).Where(item => item[key].ToString().Equals(name, StringComparison.OrdinalIgnoreCase)).First();
        }
    }
}
