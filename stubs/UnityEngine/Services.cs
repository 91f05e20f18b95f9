// Stand-in for the Unity engine's services: PlayerPrefs (kept in a file), Resources (text assets
// from the game's Resources/ folder, prefabs from the host), Debug, GUI and SystemLanguage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p != ""
			? p : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".battleshipwar-prefs.json");

		static Dictionary<string, JsonElement> Values => values ??= File.Exists(Path)
			? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path)) : new Dictionary<string, JsonElement>();

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
		public static void SetInt(string key, int value) => Values[key] = JsonSerializer.SerializeToElement(value);
		public static void SetString(string key, string value) => Values[key] = JsonSerializer.SerializeToElement(value);
		public static void Save() => File.WriteAllText(Path, JsonSerializer.Serialize(Values));
		/// <summary>Forgets what was read, so the file is read again on next use.</summary>
		internal static void Reset() => values = null;
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Prefabs by path, registered by the host.</summary>
		public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

		static string Root => System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

		static TextAsset Text(string file) => new TextAsset { name = System.IO.Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };

		public static Object Load(string path, Type type)
		{
			// Types other than GameObject get the first file named after the path's last part with
			// any extension, loaded as a TextAsset. Unity returns only an asset of the requested
			// type.
			if (type == typeof(GameObject)) return Prefabs.TryGetValue(path, out var p) ? p : null;
			var dir = System.IO.Path.Combine(Root, System.IO.Path.GetDirectoryName(path));
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, System.IO.Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : Text(file);
		}

		public static Object[] LoadAll(string path, Type type)
		{
			// The type is ignored here: every file comes back as a TextAsset, whereas Unity keeps
			// only assets of that type.
			var dir = System.IO.Path.Combine(Root, path);
			return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f).Select(Text).ToArray() : new Object[0];
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
		public static void LogException(Exception e) => Console.WriteLine("exception: " + e);
	}

	public static class GUI
	{
		/// <summary>What OnGUI drew this frame, for the host's screen.</summary>
		public static readonly List<string> Labels = new List<string>();
		public static void Label(Rect position, string text) => Labels.Add(text);
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}
}
