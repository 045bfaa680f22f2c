// Stand-in for the game engine's saved preferences (UnityEngine.PlayerPrefs). Values live in
// memory; Save writes them all to a file that the next run reads back on first use. The file is
// PLAYERPREFS_FILE, by default playerprefs.tsv in the user's local data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        private static string FilePath =>
            Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "escape-game", "playerprefs.tsv");

        /// <summary>
        /// Unity keeps prefs in platform storage such as the registry, a plist or Android shared
        /// preferences. This stub instead loads a tab-separated file of type, key and value on
        /// first use.
        /// </summary>
        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string[] cells in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)))
                        {
                            values[cells[1]] = cells[0] == "int" ? int.Parse(cells[2], CultureInfo.InvariantCulture)
                                : cells[0] == "float" ? float.Parse(cells[2], CultureInfo.InvariantCulture)
                                : (object)cells[2];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, Values.Select(kv =>
                (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + kv.Key + "\t"
                + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }

        /// <summary>For the host: a copy of every key and value, to show what a tap changed.</summary>
        public static Dictionary<string, object> Snapshot()
        {
            return new Dictionary<string, object>(Values);
        }
    }
}
