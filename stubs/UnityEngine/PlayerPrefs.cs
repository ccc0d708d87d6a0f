// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in the text file Engine.PrefsPath
// (one key a line: key TAB type TAB value, with backslash escapes), written through on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
        private static Dictionary<string, object> s_values;
        private static List<string> s_order;
        private static string s_loadedFrom;

        private static Dictionary<string, object> Values
        {
            get
            {
                string path = Engine.PrefsPath;
                if (s_values == null || s_loadedFrom != path) Load(path);
                return s_values;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                s_order.Remove(key);
                // Deleting a key also rewrites the file at once; Unity writes it only on Save or
                // when the application quits.
                Save();
            }
        }

        public static void Save()
        {
            Dictionary<string, object> values = Values;
            StringBuilder sb = new StringBuilder();
            foreach (string key in s_order)
            {
                object v = values[key];
                string type = v is int ? "i" : v is float ? "f" : "s";
                string text = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture)
                    : v is int ? ((int)v).ToString(CultureInfo.InvariantCulture) : (string)v;
                sb.Append(Escape(key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
            }
            File.WriteAllText(Engine.PrefsPath, sb.ToString());
        }

        // Forget what was read, so that the next access reads the file again.
        internal static void Forget()
        {
            s_values = null;
            s_order = null;
            s_loadedFrom = null;
        }

        private static void Set(string key, object value)
        {
            if (!Values.ContainsKey(key)) s_order.Add(key);
            s_values[key] = value;
            // Each change is written to the file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        private static void Load(string path)
        {
            s_values = new Dictionary<string, object>();
            s_order = new List<string>();
            s_loadedFrom = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[0]), text = Unescape(parts[2]);
                object value;
                if (parts[1] == "i") value = int.Parse(text, CultureInfo.InvariantCulture);
                else if (parts[1] == "f") value = float.Parse(text, CultureInfo.InvariantCulture);
                else value = text;
                if (!s_values.ContainsKey(key)) s_order.Add(key);
                s_values[key] = value;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'r' ? '\r' : n == 'n' ? '\n' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
