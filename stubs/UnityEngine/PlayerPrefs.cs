// Stand-in for the engine's PlayerPrefs: values in memory, kept in PlayerPrefs.json in Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Values are string or int; read from the file on first use.
        private static Dictionary<string, object> store;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, object> Store
        {
            get
            {
                if (store == null)
                {
                    store = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        // The file holds two sections: {"strings":{...},"ints":{...}}.
                        JsonObject o = JsonNode.Parse(File.ReadAllText(FilePath)).AsObject();
                        Read(o, "strings", n => n.GetValue<string>());
                        Read(o, "ints", n => n.GetValue<int>());
                    }
                }
                return store;
            }
        }

        private static void Read(JsonObject o, string section, System.Func<JsonNode, object> value)
        {
            if (o[section] is JsonObject s)
            {
                foreach (KeyValuePair<string, JsonNode> kv in s)
                {
                    store[kv.Key] = value(kv.Value);
                }
            }
        }

        /// <summary>
        /// Values reach the file only here, while the engine also writes its preferences when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            JsonObject strings = new JsonObject(), ints = new JsonObject();
            foreach (KeyValuePair<string, object> kv in Store)
            {
                if (kv.Value is string s) strings[kv.Key] = s;
                else ints[kv.Key] = (int)kv.Value;
            }
            JsonObject o = new JsonObject { ["strings"] = strings, ["ints"] = ints };
            File.WriteAllText(FilePath, o.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }

        public static void SetString(string key, string value) { Store[key] = value ?? ""; }
        public static void SetInt(string key, int value) { Store[key] = value; }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Store.TryGetValue(key, out v) && v is string s ? s : defaultValue;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Store.TryGetValue(key, out v) && v is int i ? i : defaultValue;
        }

        public static bool HasKey(string key) { return Store.ContainsKey(key); }
        public static void DeleteAll() { Store.Clear(); }
    }
}
