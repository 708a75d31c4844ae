// Stand-in for UnityEngine.PlayerPrefs: key/value settings kept in a file under EngineHost.DataFolder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_kValues;
        static readonly object s_kLock = new object();

        static string FilePath { get { return Path.Combine(EngineHost.DataFolder, "PlayerPrefs.txt"); } }

        internal static void Reload()
        {
            lock (s_kLock) s_kValues = null;
        }

        // One entry a line: type letter, tab, key, tab, value; tabs, newlines and backslashes escaped.
        static Dictionary<string, string> Values
        {
            get
            {
                if (s_kValues != null) return s_kValues;
                s_kValues = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        int i = line.IndexOf('\t');
                        if (i < 0) continue;
                        s_kValues[Unescape(line.Substring(0, i))] = Unescape(line.Substring(i + 1));
                    }
                return s_kValues;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static void Set(string key, string value)
        {
            lock (s_kLock)
            {
                Values[key] = value;
                Save();
            }
        }

        static bool TryGet(string key, out string value)
        {
            lock (s_kLock) return Values.TryGetValue(key, out value);
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string s; int v;
            return TryGet(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            string s; float v;
            return TryGet(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            string s;
            return TryGet(key, out s) ? s : defaultValue;
        }

        public static bool HasKey(string key) { string s; return TryGet(key, out s); }

        public static void DeleteKey(string key)
        {
            lock (s_kLock)
            {
                if (Values.Remove(key)) Save();
            }
        }

        public static void DeleteAll()
        {
            lock (s_kLock)
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (s_kLock)
            {
                Directory.CreateDirectory(EngineHost.DataFolder);
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in Values)
                    sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
                File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
            }
        }
    }
}
