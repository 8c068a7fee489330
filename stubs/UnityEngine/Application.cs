// Stand-in for the Unity engine's application services: Application (scene loading, URLs, quit),
// Time, Screen, quality and render settings, Resources, Debug, GUI labels and the Android bridge.
// What the player would see is printed through Engine.Log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone { get { return done; } }
	}

	public static class Application
	{
		// The setting UNITY_DATA_PATH stands for where the device installed the game's data.
		public static string dataPath { get { return Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? System.IO.Path.Combine(Environment.CurrentDirectory, "Data"); } }
		public static string loadedLevelName { get { return Engine.LoadedLevelName; } }
		public static int loadedLevel { get { return Engine.Scenes.IndexOf(Engine.LoadedLevelName); } }

		public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }
		public static void LoadLevel(int index) { LoadLevel(SceneAt(index)); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLoad(name, op);
			return op;
		}
		static string SceneAt(int index) { return index >= 0 && index < Engine.Scenes.Count ? Engine.Scenes[index] : "#" + index; }

		public static void OpenURL(string url) { Engine.Log("== url " + url); }
		public static void Quit() { Engine.Log("== quit"); Engine.QuitRequested = true; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float fixedDeltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return (float)Engine.Now; } }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, unlike Unity, where width and height give the current
		/// screen or window size in pixels.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		static int level = -1;
		public static void SetQualityLevel(int index)
		{
			if (index != level) Engine.Log("== quality " + index);
			level = index;
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
	}

	public static class Resources
	{
		/// <summary>
		/// The operation is done at once in this stub and unloads nothing; Unity's finishes
		/// asynchronously after it frees unreferenced assets.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
	}

	public static class Debug
	{
		// A line already printed in this frame or the one before is not printed again, so scripts
		// that print every frame print each value once.
		static HashSet<string> lastFrame = new HashSet<string>(), thisFrame = new HashSet<string>();
		static int frame;
		public static void Log(object message)
		{
			string line = "== log " + Engine.OneLine(message == null ? "Null" : message.ToString());
			if (frame != Engine.FrameCount) { lastFrame = frame == Engine.FrameCount - 1 ? thisFrame : new HashSet<string>(); thisFrame = new HashSet<string>(); frame = Engine.FrameCount; }
			if (thisFrame.Add(line) && !lastFrame.Contains(line)) Engine.Log(line);
		}
	}

	public class GUI
	{
		static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
		public static void Label(Rect position, string text)
		{
			string key = position.x + "," + position.y;
			string old;
			if (shown.TryGetValue(key, out old) && old == text) return;
			shown[key] = text;
			Engine.Log("GUI: " + Engine.OneLine(text));
		}
	}

	// The Android bridge records its calls; no device is behind it.
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (!(this is AndroidJavaClass)) Engine.Log("== android new " + className + "(" + Engine.Args(args) + ")");
		}
		public void Call(string method, params object[] args) { Engine.Log("== android " + className + "." + method + "(" + Engine.Args(args) + ")"); }
		public T GetStatic<T>(string field)
		{
			// No Java field is read: a string gives the class and field name joined by a dot,
			// unlike Unity, which returns the field's value.
			if (typeof(T) == typeof(string)) return (T)(object)(className + "." + field);
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(className + "." + field);
			return default(T);
		}
		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
