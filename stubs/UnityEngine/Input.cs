// Stand-in for the Unity engine's Input and PlayerPrefs. Input holds what the start program's step
// file hands in (keys, mouse, acceleration); PlayerPrefs is kept in a file so that a later start
// sees what an earlier one saved (path: the setting UNITY_PLAYERPREFS, else PlayerPrefs.prefs in
// the working folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only a few of Unity's key codes exist in this stub. The values given match Unity's, so
	/// UpArrow through LeftArrow are 273 to 276 and Menu is 319.
	/// </summary>
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3];

		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }

		// For the start program: a key goes down (and is held) until Release.
		public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); }
		public static void PressMouse(int button) { if (!mouseHeld[button]) mouseDown[button] = true; mouseHeld[button] = true; }
		public static void ReleaseMouse(int button) { mouseHeld[button] = false; }
		internal static void EndFrame() { down.Clear(); Array.Clear(mouseDown, 0, mouseDown.Length); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.prefs"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] p = line.Split(new[] { '\t' }, 3);
						if (p.Length < 3) continue;
						string v = Unescape(p[2]);
						values[Unescape(p[0])] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[1] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
					}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" +
				Escape(kv.Value is IFormattable ? ((IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture) : (string)kv.Value)).ToArray());
		}
		/// <summary>
		/// Each set rewrites the whole file at once and logs the change, unlike Unity, which writes
		/// PlayerPrefs to disk only on Save or when the application quits.
		/// </summary>
		static void Set(string key, object value)
		{
			Values[key] = value;
			Engine.Log("== prefs " + key + " = " + Engine.Format(value));
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll()
		{
			Values.Clear();
			Engine.Log("== prefs DeleteAll");
			Save();
		}
	}
}
