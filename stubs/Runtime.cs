// Stand-in for UnityEngine's static services: Time, Input, Random, Debug, Application, QualitySettings, PlayerPrefs
// (kept in a JSON file under Application.persistentDataPath), Resources (the prefabs the host registered) and Screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; } = 1f / 60f;
		/// <summary>
		/// Returns deltaTime unchanged, while Unity's smoothDeltaTime is smoothed over recent
		/// frames.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
		public static float realtimeSinceStartup { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get; internal set; }
		internal static void Reset() { time = 0; realtimeSinceStartup = 0; frameCount = 0; deltaTime = 1f / 60f; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>Keys are pressed by the host: down in one frame, up in the next.</summary>
	public static class Input
	{
		static readonly Queue<KeyCode> queued = new Queue<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static KeyCode held;
		public static bool multiTouchEnabled { get; set; } = true;

		public static void PressAndRelease(KeyCode key) => queued.Enqueue(key);

		internal static void BeginFrame()
		{
			up.Clear();
			if (held != KeyCode.None) { up.Add(held); held = KeyCode.None; }
			else if (queued.Count > 0) held = queued.Dequeue();
		}
		internal static void Reset() { queued.Clear(); up.Clear(); held = KeyCode.None; multiTouchEnabled = true; }

		static KeyCode Parse(string name) => Enum.TryParse<KeyCode>(name, true, out var k) ? k : throw new ArgumentException("Input Key named: " + name + " is unknown");
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetKeyUp(string name) => up.Contains(Parse(name));
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		/// <summary>
		/// A seed gives System.Random's sequence, not the one Unity's own generator yields for that
		/// seed, so seeded values differ from Unity's.
		/// </summary>
		public static void InitState(int seed) => rng = new System.Random(seed);
		/// <summary>Integers: max excluded (and min returned when max is not above it).</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		/// <summary>Floats: both ends included.</summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static float value => (float)rng.NextDouble();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public enum SystemLanguage { Catalan = 6, English = 10, Spanish = 34, Unknown = 42 }

	public static class Application
	{
		/// <summary>From the machine's culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "es": return SystemLanguage.Spanish;
					case "ca": return SystemLanguage.Catalan;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>$XDG_DATA_HOME (default ~/.local/share), in a folder of the game's own.</summary>
		public static string persistentDataPath
		{
			get
			{
				string root = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
				if (string.IsNullOrEmpty(root))
					root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
				string dir = Path.Combine(root, "dino-runner");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		public static bool isEditor => false;
		public static int targetFrameRate { get; set; } = -1;

		/// <summary>Ends the run; the preferences are written, as Unity does when the game quits.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
			Engine.Print("[app] quit");
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
		public static int antiAliasing { get; set; }
	}

	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}
		static Store store;
		static Store Data => store ?? (store = LoadFile());
		public static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

		static Store LoadFile()
		{
			try { return File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) ?? new Store() : new Store(); }
			catch (JsonException) { return new Store(); }
		}

		/// <summary>Reads the file again (the host's start).</summary>
		public static void Load() => store = LoadFile();
		internal static void Reset() => store = new Store();

		static void Drop(string key) { Data.ints.Remove(key); Data.strings.Remove(key); }
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Data.ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) { Drop(key); Data.ints[key] = value; }
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Data.strings.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetString(string key, string value) { Drop(key); Data.strings[key] = value; }
		public static bool HasKey(string key) => Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key);
		public static void DeleteKey(string key) => Drop(key);
		public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, new JsonSerializerOptions { WriteIndented = true }));
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>The host registers each prefab under its path.</summary>
		public static void Register(string path, Object asset) => assets[path] = asset;
		public static Object Load(string path) => assets.TryGetValue(path, out var a) ? a : null;
	}
}
