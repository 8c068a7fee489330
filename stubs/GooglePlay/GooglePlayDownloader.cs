// Stand-in for the Google Play OBB downloader plug-in (a device part). It acts as the device: the
// folder named by the setting UNITY_EXTERNAL_STORAGE stands for external storage (none when the
// setting is unset), and FetchOBB puts the main expansion file there, as the download would.
using System;
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
	const string Package = "com.example.minigames"; // a neutral package name: the game reads only the paths given
	const int Version = 6;

	public static bool RunningOnAndroid() { return true; }

	public static string GetExpansionFilePath()
	{
		string storage = Environment.GetEnvironmentVariable("UNITY_EXTERNAL_STORAGE");
		return string.IsNullOrEmpty(storage) ? null : Path.Combine(storage, "Android/obb/" + Package);
	}

	public static string GetMainOBBPath(string expansionFilePath) { return Existing(expansionFilePath, "main"); }
	public static string GetPatchOBBPath(string expansionFilePath) { return Existing(expansionFilePath, "patch"); }

	static string Existing(string folder, string kind)
	{
		if (folder == null) return null;
		string file = Path.Combine(folder, kind + "." + Version + "." + Package + ".obb");
		return File.Exists(file) ? file : null;
	}

	public static void FetchOBB()
	{
		string folder = GetExpansionFilePath();
		if (folder == null) return;
		Directory.CreateDirectory(folder);
		string file = Path.Combine(folder, "main." + Version + "." + Package + ".obb");
		File.WriteAllText(file, "expansion content");
		Engine.Log("== obb downloaded " + file);
	}
}
