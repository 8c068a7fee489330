// Runs the start (Play.exe, under mono) on a step file in a folder of its own, so that its
// PlayerPrefs and account files are its own; a later run in the same folder sees what an earlier
// one saved, as a later start of the game does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class PlayRun
{
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
	public List<string> Lines = new List<string>();

	public PlayRun() { Directory.CreateDirectory(Folder); }

	// Runs a step file of example/steps (by name) or the given step lines, from the scene given.
	public PlayRun Run(string steps, string scene = "SplashScreen", params string[] env)
	{
		string home = AppDomain.CurrentDomain.BaseDirectory;
		string file = Path.Combine(home, "steps", steps + ".txt");
		if (!File.Exists(file)) { file = Path.Combine(Folder, "steps.txt"); File.WriteAllText(file, steps); }
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(home, "Play.exe") + "\" --scene " + scene + " \"" + file + "\"")
		{
			UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Folder
		};
		start.EnvironmentVariables["UNITY_PLAYERPREFS"] = Path.Combine(Folder, "PlayerPrefs.prefs");
		foreach (string kv in env) { string[] p = kv.Split(new[] { '=' }, 2); start.EnvironmentVariables[p[0]] = p[1]; }
		using (Process p = Process.Start(start))
		{
			string err = null;
			System.Threading.Tasks.Task<string> errTask = p.StandardError.ReadToEndAsync();
			Lines = p.StandardOutput.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
			p.WaitForExit();
			err = errTask.Result;
			Assert.True(p.ExitCode == 0, "Play exited " + p.ExitCode + ": " + err);
		}
		return this;
	}

	// The minigames front end, on a device that runs the game from its expansion file: the run
	// starts at its first scene, the OBB check, and passes it as such a device does.
	public PlayRun Minigames(string steps)
	{
		return Run(steps, "FAOBBDownload", "UNITY_DATA_PATH=/mnt/obb/main.6.com.FightArenaMiniGames.FightArenaMiniGames2.obb");
	}

	// Steps: NAME, on the minigames front end, joins Bob's room of the minigame COMMENT (shown as
	// MINIGAME, three players in) as player 4, readies, and Bob starts the match.
	public static string Player4Joins(string name, string comment, string miniGame)
	{
		return "include to-lobby\nwait 0.1\ntype MyNameInputField \"" + name + "\"\nclick OkNomeText\nwait 0.5\n" +
			"peer host FightArenaMiniGames \"Sala do Bob\" comment=" + comment + " players=3/4\nclick BuscarButton\nwait 10.5\nclick JoinButton\nwait 0.2\n" +
			"peer rpc MultiplayerManager NumberOfConnectedPlayers 4\npeer rpc MultiplayerManager MyOnlineNameP1 \"Bob\"\n" +
			"peer rpc MultiplayerManager SendMiniGameText \"" + miniGame + "\"\npeer rpc MultiplayerManager SendMapNumber 1\nwait 0.5\n" +
			"call MultiplayerManager CallReady\nwait 0.1\npeer rpc MultiplayerManager CallStartGame true\n";
	}

	public bool Has(string text) { return Lines.Any(l => l.Contains(text) && !l.StartsWith("> ")); }
	public int Index(string text) { return Lines.FindIndex(l => l.Contains(text) && !l.StartsWith("> ")); }

	// Every text must have been printed, in this order.
	public void Shows(params string[] texts)
	{
		int at = 0;
		foreach (string t in texts)
		{
			int i = Lines.FindIndex(at, l => l.Contains(t) && !l.StartsWith("> "));
			Assert.True(i >= 0, "expected \"" + t + "\" after line " + at + " of:\n" + string.Join("\n", Lines));
			at = i + 1;
		}
	}
	public void ShowsNot(string text) { Assert.False(Has(text), "did not expect \"" + text + "\" in:\n" + string.Join("\n", Lines)); }
}
