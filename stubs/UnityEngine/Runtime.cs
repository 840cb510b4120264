// Stand-in for the Unity engine (see README.md): application, time, input, screen, PlayerPrefs,
// Resources, Debug, Random and Mathf, with only the members the game and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.nextScene = Host.SceneAt(index); }

		public static void LoadLevel(string name) { Host.nextScene = name; }

		/// <summary>1 for a scene the host registered, else 0.</summary>
		public static float GetStreamProgressForLevel(string name) { return Host.HasScene(name) ? 1f : 0f; }

		public static void Quit()
		{
			Host.Print("quit");
			Host.Quitted = true;
		}

		/// <summary>Stands in for the browser.</summary>
		public static void OpenURL(string url) { Host.Print("open url: " + url); }
	}

	public static class Time
	{
		/// <summary>30 frames a second.</summary>
		public static float deltaTime { get { return 1f / 30f; } }

		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return 480; } }

		public static int height { get { return 800; } }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	/// <summary>Set by the host for one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		internal static void Clear()
		{
			keys.Clear();
			mouseDown = false;
		}
	}

	/// <summary>
	/// Kept in a file beside the built program, so values stay from one run to the next; changes are
	/// written at the end of the frame and when the program ends.
	/// </summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		static Store store;
		static bool changed;

		static Store Data {
			get {
				if (store == null) {
					store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
					AppDomain.CurrentDomain.ProcessExit += (sender, e) => Flush();
				}
				return store;
			}
		}

		public static int GetInt(string key) { return Data.ints.TryGetValue(key, out int value) ? value : 0; }

		public static string GetString(string key) { return Data.strings.TryGetValue(key, out string value) ? value : string.Empty; }

		public static void SetInt(string key, int value)
		{
			Data.ints[key] = value;
			changed = true;
		}

		public static void SetString(string key, string value)
		{
			Data.strings[key] = value;
			changed = true;
		}

		public static void DeleteAll()
		{
			Data.ints.Clear();
			Data.strings.Clear();
			changed = true;
		}

		internal static void Flush()
		{
			if (!changed) return;
			changed = false;
			File.WriteAllText(file, JsonSerializer.Serialize(store));
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/PATH.txt beside the built program; null when there is none.</summary>
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print("log: " + message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return max > min ? random.Next(min, max) : min; }

		public static void InitState(int seed) { random = new System.Random(seed); }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
	}
}
