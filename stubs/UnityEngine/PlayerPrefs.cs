// Stands in for the Unity engine: small key/value preferences, kept in PlayerPrefs.json in the
// data folder (Application.persistentDataPath) and written at every change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> strings_;

		private static string GetPath()
		{
			return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		}

		private static Dictionary<string, string> GetStrings()
		{
			if (strings_ == null)
			{
				string path = GetPath();
				strings_ = File.Exists(path)
					? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
					: new Dictionary<string, string>();
			}
			return strings_;
		}

		/// <summary>The string stored under the key, or "" if there is none.</summary>
		public static string GetString(string key)
		{
			string value;
			return GetStrings().TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			GetStrings()[key] = value;
			File.WriteAllText(GetPath(), JsonSerializer.Serialize(strings_));
		}
	}
}
