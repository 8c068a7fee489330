// The start: Play [--scene NAME] [--seconds N] [STEPFILE]. Starts the game at its first scene,
// "SplashScreen" (the minigames front end starts at "FAOBBDownload"), builds each scene from the
// scene table, and runs the step file; with none it runs until the game quits or N seconds of
// game time pass (default 120). Everything the player would see is printed, a line each.
using System;
using System.IO;
using UnityEngine;

namespace Play
{
	public static class Program
	{
		public static SceneTable Table;

		public static int Main(string[] args)
		{
			string scene = "SplashScreen", stepFile = null;
			double seconds = 120;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--scene") scene = args[++i];
				else if (args[i] == "--seconds") seconds = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
				else stepFile = args[i];
			}
			string home = AppDomain.CurrentDomain.BaseDirectory;
			System.Reflection.Assembly.Load("Game");
			if (stepFile != null && !File.Exists(stepFile))
				foreach (string candidate in new[] { Path.Combine(home, "steps", stepFile), Path.Combine(home, "steps", stepFile + ".txt") })
					if (File.Exists(candidate)) { stepFile = candidate; break; }
			if (stepFile != null && !File.Exists(stepFile)) { Console.Error.WriteLine("no step file " + stepFile); return 2; }

			Hosts.Load(Environment.GetEnvironmentVariable("UNITY_HOSTS") ?? Path.Combine(home, "hosts.txt"));
			Hosts.Serve("GameServer", GameServer.Server.Answer);
			Hosts.Serve("ChatServer", GameServer.Server.Answer); // the chat server's host also serves its icon pages
			Table = new SceneTable(Path.Combine(home, "scenes"));
			Engine.Scenes.AddRange(Table.SceneNames);
			Engine.SceneBuilder = Table.Build;
			Steps steps = new Steps();
			TextWriter output = Console.Out;
			Engine.Output = line => { output.WriteLine(line); steps.Seen(line); };

			Table.BuildPrefabs();
			if (!Engine.LoadScene(scene)) return 2;
			if (stepFile != null) steps.Run(File.ReadAllLines(stepFile));
			else steps.RunFor(seconds);
			output.Flush();
			return 0;
		}
	}
}
