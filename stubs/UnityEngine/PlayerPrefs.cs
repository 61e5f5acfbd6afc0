// Stand-in for the Unity engine's PlayerPrefs: keys and values kept in the plain text file
// Engine.PrefsFile, one "key=value" a line, so they outlast a run.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static Dictionary<string, string> Values
		{
			get
			{
				if (loadedFrom != Engine.PrefsFile)
				{
					loadedFrom = Engine.PrefsFile;
					values = File.Exists(loadedFrom)
						? File.ReadAllLines(loadedFrom).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;

		public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";

		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

		public static void SetString(string key, string value) => Set(key, value ?? "");

		/// <summary>
		/// Writes the file on every set, while Unity writes on Save or on quit.
		/// </summary>
		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
			File.WriteAllLines(loadedFrom, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
