// Stand-in for the PreviewLabs PlayerPrefs asset (not the real thing): a small working replacement.
// Values live in memory; they are read from one text file under Application.persistentDataPath on
// first use and written to it only by Flush.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
    /// <summary>
    /// One entry a line in the file: key, type letter (I int, F float, B bool, C color "r g b a")
    /// and value, separated by tabs. Numbers are written in the invariant culture.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string fileName = "PlayerPrefs.txt";

        /// <summary>
        /// Key to "type letter, tab, value", as the line holds it after the key.
        /// </summary>
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static string loadedPath;

        public static int GetInt(string key, int defaultValue)
        {
            string text;
            return TryGet(key, "I", out text) ? int.Parse(text, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "I", value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string text;
            return TryGet(key, "F", out text) ? float.Parse(text, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "F", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            string text;
            return TryGet(key, "B", out text) ? text == "1" : defaultValue;
        }

        public static void SetBool(string key, bool value)
        {
            Set(key, "B", value ? "1" : "0");
        }

        public static Color GetColor(string key, Color defaultValue)
        {
            string text;
            if (!TryGet(key, "C", out text))
            {
                return defaultValue;
            }
            string[] c = text.Split(' ');
            CultureInfo ic = CultureInfo.InvariantCulture;
            return new Color(float.Parse(c[0], ic), float.Parse(c[1], ic), float.Parse(c[2], ic), float.Parse(c[3], ic));
        }

        /// <summary>
        /// Writes every value held in memory to the file, creating the directory if missing.
        /// </summary>
        public static void Flush()
        {
            Load();
            Directory.CreateDirectory(loadedPath);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> entry in values)
            {
                lines.Add(entry.Key + "\t" + entry.Value);
            }
            File.WriteAllLines(Path.Combine(loadedPath, fileName), lines);
        }

        private static bool TryGet(string key, string type, out string text)
        {
            Load();
            string entry;
            if (values.TryGetValue(key, out entry) && entry.StartsWith(type + "\t"))
            {
                text = entry.Substring(type.Length + 1);
                return true;
            }
            text = null;
            return false;
        }

        private static void Set(string key, string type, string text)
        {
            Load();
            values[key] = type + "\t" + text;
        }

        /// <summary>
        /// Reads the file on first use, and again whenever the data directory has changed since
        /// the last read (values not flushed to the old directory are dropped).
        /// </summary>
        private static void Load()
        {
            string path = Application.persistentDataPath;
            if (path == loadedPath)
            {
                return;
            }
            loadedPath = path;
            values.Clear();
            string file = Path.Combine(path, fileName);
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                {
                    values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
        }
    }
}
