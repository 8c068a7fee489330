/*
 * Drives the offline endless run through PlayRun. Each test starts from a named step file, or from
 * inline steps that build on the Practice prefix, and then checks the logged lines with Shows,
 * ShowsNot or a pattern over Lines. The last test fills the run's folder with an edited hosts file
 * before calling Run.
 */
using System.IO;
using System.Linq;
using Xunit;

// The endless run offline, from the start, and the rules it rests on.
public class RunnerOfflineTests
{
	// Playing without an account, the player touches Practice; the steps end as the run starts.
	const string Practice = "include play-without-account\nwait 5\nclick PracticeButtonGO\ntrigger Chao PlayerP1(Clone)\nuntil \"PlayerPointsText: Points: 0\" 6\n";

	[Fact]
	public void ARunGoesFromTheMenuToItsResultsAndItsScoreIsSent()
	{
		PlayRun run = new PlayRun().Run("run-offline");
		// The upload line is expected to carry 44 points and level 3, the same values the results
		// screen shows afterwards.
		run.Shows("== scene InfinityRunning", "TimeForStartText: 3", "TimeForStartText: 2", "TimeForStartText: 1", "PlayerPointsText: Points: 0",
			"PlayerP1(Clone) Transform.localPos = (-7.2, 0.5, 2.9)", "LevelText: Nivel: 2", "BonusPointsText: +10PTS", "PlayerPointsText: Points: 17",
			"LevelText: Nivel: 3", "BonusPointsText: +20PTS", "PlayerPointsText: Points: 44",
			"&PointsUserInGame=44&LevelUserInGame=3 -> ok", "PlayerPointsResultadosText: Points: 44", "PlayerLevelResultadosText: Level: 3",
			"== scene InfinityRunning");
		// The upload is checked by pattern because its LastDataPlayedInGame field holds the date
		// and time of play, which differ from run to run.
		Assert.Matches(@"updatescores.php DigitedUsernameInGame=bobby&DigitedPasswordInGame=secret1&SelectedGame=ELR&LastDataPlayedInGame=\d\d/\d\d/\d{4} \d\d:\d\d&",
			run.Lines.First(l => l.Contains("updatescores.php")));
	}

	[Fact]
	public void TheRightSideLevelsUpTheWrongSideEndsTheRunAndARestartSkipsTheMenu()
	{
		// The first peek comes after Right and one Left and is expected to read False. The second
		// comes after another Left and reads True. RestartGame must then bring back the countdown.
		PlayRun run = new PlayRun().Run(Practice + "trigger Right PlayerP1(Clone)\nframes 1\ntrigger Left PlayerP1(Clone)\nframes 1\n" +
			"peek GameControlOffline GameOffLineControl.GameOffLineEnded\ntrigger Left PlayerP1(Clone)\nframes 1\n" +
			"peek GameControlOffline GameOffLineControl.GameOffLineEnded\nuntil \"PlayerLevelResultadosText\" 5\n" +
			"call GameControlOffline RestartGame\nuntil \"TimeForStartText: 3\" 5");
		run.Shows("LevelText: Nivel: 2", "LevelText: Nivel: 3", "GameOffLineEnded = False", "GameOffLineEnded = True",
			"PlayerPointsResultadosText: Points: 0", "PlayerLevelResultadosText: Level: 3", "== scene InfinityRunning", "TimeForStartText: 3");
		// Without an account no score is sent.
		run.ShowsNot("updatescores.php");
	}

	[Fact]
	public void BonusZonesAddTheRunnersSpeedAnd10_15Or20Points()
	{
		PlayRun run = new PlayRun().Run(Practice + "wait 2\npeek PlayerP1(Clone) PlayerMovement.Atualspeed\ntrigger Normal PlayerP1(Clone)\nframes 1\n" +
			"trigger Good PlayerP1(Clone)\nframes 1\ntrigger Perfect PlayerP1(Clone)\nframes 1");
		// Speed reads 7 before the zones, so each zone adds 7 plus its bonus: 0+7+10 gives 17,
		// 17+7+15 gives 39, and 39+7+20 gives 66.
		run.Shows("PlayerMovement.Atualspeed = 7", "BonusPointsText: +10PTS", "PlayerPointsText: Points: 17", "BonusPointsText: +15PTS",
			"PlayerPointsText: Points: 39", "BonusPointsText: +20PTS", "PlayerPointsText: Points: 66");
	}

	[Fact]
	public void TheCountdownGatesTheJoystickUntilTheRunStarts()
	{
		PlayRun run = new PlayRun().Run("run-offline-joystick");
		// While the countdown runs, speed, angle and position stay at zero. The joystick only
		// turns and moves the runner once the points text appears.
		run.Shows("TimeForStartText: 2", "PlayerMovement.Atualspeed = 0", "PlayerMovement.angle = 0", "Transform.localPos = (0.0, 0.5, 0.0)",
			"PlayerPointsText: Points: 0", "PlayerMovement.angle = -50.2677", "Transform.localPos = (-1.8, 0.5, 1.2)");
	}

	[Fact]
	public void WithTheScoreServerUnreachableTheResultsStillLeadBackToTheMenu()
	{
		PlayRun run = new PlayRun();
		string hosts = Path.Combine(run.Folder, "hosts.txt");
		// Copies the shipped hosts list without the lines that start with game-scores, so the
		// score server cannot be reached and the upload logs an error.
		File.WriteAllLines(hosts, File.ReadAllLines(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "hosts.txt")).Where(l => !l.StartsWith("game-scores")).ToArray());
		run.Run("run-offline", "SplashScreen", "UNITY_HOSTS=" + hosts);
		run.Shows("&PointsUserInGame=44&LevelUserInGame=3 -> error", "PlayerLevelResultadosText: Level: 3", "== scene InfinityRunning");
	}
}
