// Stand-in for the Unity engine (Unity cannot run here): PlayerPrefs, a string-keyed store of
// int/float/string. The start loads it from a file and saves it there at exit; tests keep it in memory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine {

	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat (string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString (string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static void DeleteKey (string key) { values.Remove(key); }
		public static void DeleteAll () { values.Clear(); }

		// Each value is kept as its type's letter (i, f, s) followed by the value.
		public static void Save (string file) {
			File.WriteAllText(file, JsonSerializer.Serialize(values.ToDictionary(p => p.Key,
				p => p.Value is int i ? "i" + i : p.Value is float f ? "f" + f.ToString("R", CultureInfo.InvariantCulture) : "s" + p.Value)));
		}

		public static void Load (string file) {
			if (!File.Exists(file)) return;
			foreach (KeyValuePair<string, string> p in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))) {
				string v = p.Value.Substring(1);
				values[p.Key] = p.Value[0] == 'i' ? int.Parse(v) : p.Value[0] == 'f' ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
			}
		}
	}
}
