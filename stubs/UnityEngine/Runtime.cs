// Stand-in for the Unity engine: application, screen, time, input, log and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android, WP8Player }

	public static class Application
	{
		public static string persistentDataPath { get; internal set; } = ".";
		/// <summary>
		/// Always Android in this stub, whatever machine runs it, while Unity reports the real
		/// platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		internal static object pendingLevel;
		internal static bool quit;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { pendingLevel = index; }
		public static void LoadLevel(string name) { pendingLevel = name; }
		/// <summary>
		/// Only sets a flag, which Player.Quitting reads, and logs a line; a built Unity player
		/// would close.
		/// </summary>
		public static void Quit() { quit = true; Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) { Player.log.Add("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 854;
		public static int height { get; internal set; } = 480;
		/// <summary>
		/// Fixed at 160, whatever the screen size.
		/// </summary>
		public static float dpi { get { return 160; } }
		public static bool fullScreen { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { Escape, Mouse0 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		/// <summary>Origin bottom-left, as in Unity.</summary>
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.log.Add("" + message); }
		public static void LogError(object message) { Player.log.Add("ERROR " + message); }
	}

	/// <summary>Kept in a file in the data folder, so a save outlives the run. Values are typed as in Unity.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		internal static void Open(string path)
		{
			file = path; values.Clear(); dirty = false;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
		}

		/// <summary>
		/// Player calls this at the end of every frame, so a change is on disk by the end of that
		/// frame, while Unity writes on PlayerPrefs.Save or on quitting.
		/// </summary>
		internal static void Flush()
		{
			if (!dirty || file == null) return;
			var sb = new StringBuilder();
			foreach (var kv in values)
			{
				string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
			dirty = false;
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static void Set(string key, object v) { values[key] = v; dirty = true; }
		// A key stored with another type reads as the default, as in Unity.
		static T Get<T>(string key, T def) { return values.TryGetValue(key, out object v) && v is T t ? t : def; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}
}
