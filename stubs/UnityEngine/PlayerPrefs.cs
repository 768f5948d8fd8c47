// Stand-in for the Unity engine's PlayerPrefs: int, float and string values kept in a JSON file (EngineHost.PrefsPath).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, object> values;   // int, float or string; null until first read

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key) is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key) is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key) is string s ? s : defaultValue; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static bool HasKey(string key) { lock (gate) return Values().ContainsKey(key); }
        public static void DeleteKey(string key) { lock (gate) { Values().Remove(key); Write(); } }
        public static void Save() { lock (gate) Write(); }

        internal static void Forget() { lock (gate) values = null; }

        static object Get(string key) { lock (gate) return Values().TryGetValue(key, out object v) ? v : null; }
        /// <summary>
        /// Each Set and DeleteKey here rewrites the whole JSON file at once. Unity keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value) { lock (gate) { Values()[key] = value; Write(); } }

        static Dictionary<string, object> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            string path = EngineHost.PrefsPath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return values;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    {
                        if (p.Value.ValueKind == JsonValueKind.String) values[p.Name] = p.Value.GetString();
                        else if (p.Value.ValueKind != JsonValueKind.Number) continue;
                        else if (p.Value.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && p.Value.TryGetInt32(out int i)) values[p.Name] = i;
                        else values[p.Name] = (float)p.Value.GetDouble();
                    }
            }
            catch (Exception e) { EngineHost.Output?.Invoke("PlayerPrefs: cannot read " + path + ": " + e.Message); }
            return values;
        }

        // Ints are written as integers, floats always with a '.' or an exponent, so a reload keeps the kind.
        static void Write()
        {
            string path = EngineHost.PrefsPath;
            if (string.IsNullOrEmpty(path)) return;
            MemoryStream ms = new MemoryStream();
            using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                foreach (KeyValuePair<string, object> kv in values)
                {
                    if (kv.Value is int i) w.WriteNumber(kv.Key, i);
                    else if (kv.Value is string s) w.WriteString(kv.Key, s);
                    else if (kv.Value is float f && float.IsFinite(f))
                    {
                        string text = f.ToString("R", CultureInfo.InvariantCulture);
                        if (text.IndexOfAny(new[] { '.', 'E' }) < 0) text += ".0";
                        w.WritePropertyName(kv.Key);
                        w.WriteRawValue(text);
                    }
                }
                w.WriteEndObject();
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, Encoding.UTF8.GetString(ms.ToArray()));
        }
    }
}
