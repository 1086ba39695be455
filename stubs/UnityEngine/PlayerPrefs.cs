// Stand-in for UnityEngine.PlayerPrefs, kept in a text file of key=value lines whose path the host sets.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static string path = "player.prefs";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							int eq = line.LastIndexOf('=');
							if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int value)) values[line.Substring(0, eq)] = value;
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(path));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(path, Values.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value));
		}
	}
}
