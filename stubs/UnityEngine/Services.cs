// Stand-in for the Unity engine's services (namespace UnityEngine): time, screen, application,
// input, PlayerPrefs, Resources, Debug and the Social leaderboard (the Play leaderboard's place).
// Not Unity: only the members that the game's scripts call; the host (Engine) sets what they read.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static bool isMobilePlatform { get { return false; } }

		public static string persistentDataPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".solitaire"); }
		}

		public static void Quit()
		{
			Engine.quitRequested = true;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.keysUp.Contains(key);
		}
	}

	/// <summary>
	/// Ints and strings by key. Save writes them to a plain text file, a key a line
	/// ("key TAB i|s TAB value"), in persistentDataPath; the host reads it back at the next start.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		internal static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); }
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add(Field(pair.Key, pair.Value));
			File.WriteAllLines(FilePath, lines);
		}

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t', 3);
				if (parts.Length == 3)
					values[parts[0]] = Value(parts[1], parts[2]);
			}
		}

		/// <summary>
		/// A key and its value as the saved files keep them: key, i or s (int or string), value,
		/// tab-separated.
		/// </summary>
		internal static string Field(string key, object value)
		{
			return key + "\t" + (value is int ? "i" : "s") + "\t" + value;
		}

		/// <summary>A saved value read back: an int where its type is i, else the text.</summary>
		internal static object Value(string type, string text)
		{
			return type == "i" ? (object)int.Parse(text) : text;
		}
	}

	/// <summary>
	/// What the host registered under a path; for an empty texture path, a blank texture named by
	/// the path (the game's art is not here); else null.
	/// </summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset))
				return asset;
			return path.StartsWith("Textures/") ? new Texture2D(path) : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>
	/// The Play leaderboard's place: it keeps the last score reported to each board and answers at once.
	/// </summary>
	public static class Social
	{
		public static readonly Dictionary<string, long> reportedScores = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reportedScores[board] = score;
			callback(true);
		}
	}
}
