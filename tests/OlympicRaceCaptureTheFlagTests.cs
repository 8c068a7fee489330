using System.Linq;
using Xunit;

// Olympic Race and Capture The Flag online, hosted by Ana from the lobby; the other
// players are peers of the network stand-in, the finish line and the bases triggers of the steps.
public class OlympicRaceCaptureTheFlagTests
{
	const string Race = "include start-olympic-race\npeer 1 instantiate PlayerP2 -1.7,0.64,-34.5\n";

	// Also: an Olympic Race room spawns no flag or balls (it threw before Ana's runner came).
	[Fact]
	public void RaceGoesToTheFirstAcrossAndItsTrophy()
	{
		PlayRun run = new PlayRun().Minigames("olympic-race-round");
		run.Shows("== scene OlympicRaceRound0", "== net instantiate PlayerP1(Clone)", "TimeRound: 01:59", "== rpc CheckRoundStartNow(True)",
			"P1Speed: Vel: 5.8 KM/h", "P2Speed: Vel: 9.0 KM/h", "P1Speed: Vel: 6.1 KM/h",
			"OnlinePlayersChegada(0, 1, 0, 0)", "OnlinePlayersChegada(2, 1, 0, 0)", "Player2WinText: Bob Venceu!",
			"ResultadosP1Text: Ana -", "ResultadosP2Text: Bob -",
			"Player2Trofeus = 1", "Player1Trofeus = 0", "Player2Trofeu1.active = True", "ButtonsFinish.active = True");
		run.ShowsNot("FABallGroup");
		run.ShowsNot("== exception");
	}

	// A tap adds 0.03 only between the start and the player's own finish (a click runs no frame,
	// so the peek sees the tap alone).
	[Fact]
	public void TapsCountOnlyWhileTheRoundRunsAndBeforeTheOwnFinish()
	{
		PlayRun run = new PlayRun().Minigames(Race + "wait 5\nclick TouchButton1\npeek OlympicRaceP1.Atualspeed\n" +
			"until \"CheckRoundStartNow(True)\" 20\nclick TouchButton1\nclick TouchButton1\npeek OlympicRaceP1.Atualspeed\n" +
			"trigger CheckP1Time PlayerP1(Clone)\nclick TouchButton1\npeek OlympicRaceP1.Atualspeed\npeek OnlineEndGameOLY.EndGame\n" +
			"wait 1\npeek OlympicRaceP1.Atualspeed");
		run.Shows("CheckRoundStartNow(True)", "OnlinePlayersChegada(1, 0, 0, 0)", "EndGame = False");
		Assert.Equal(new[] { "0", "1.66", "1.66", "0" }, run.Lines.Where(l => l.StartsWith("== peek OlympicRaceP1.Atualspeed = "))
			.Select(l => l.Substring("== peek OlympicRaceP1.Atualspeed = ".Length)).ToArray());
	}

	// Bob runs faster, but Ana crosses first: she wins. The race goes on until the last runner is in.
	[Fact]
	public void TheFinishOrderDecidesTheRace()
	{
		PlayRun run = new PlayRun().Minigames(Race + "until \"CheckRoundStartNow(True)\" 25\n" +
			"peer 1 rpc PlayerP2(Clone) MyAtualSpeed 3\nwait 5\ntrigger CheckP1Time PlayerP1(Clone)\nwait 3\npeek OnlineEndGameOLY.EndGame\n" +
			"peer 1 rpc PlayerP2(Clone) OnlinePlayer2StopTimeCheckNoMine true\nuntil \"ResultadosP1Text\" 8\nwait 3\n" +
			"peek OnlineTrofeusOLY.Player1Trofeus\npeek OnlineTrofeusOLY.Player2Trofeus");
		run.Shows("P2Speed: Vel: 10.8 KM/h", "OnlinePlayersChegada(1, 0, 0, 0)", "EndGame = False", "OnlinePlayersChegada(1, 2, 0, 0)",
			"Player1WinText: Ana Venceu!", "Player1Trofeus = 1", "Player2Trofeus = 0");
		run.ShowsNot("Bob Venceu");
	}

	// Player 4's runner went on running, and its animation changing, after the race had ended.
	[Fact]
	public void PlayerFourStopsWhenTheRaceEnds()
	{
		PlayRun run = new PlayRun().Minigames("include start-olympic-race\npeer 1 instantiate PlayerP4 -1.7,0.64,-34.5\n" +
			"until \"CheckRoundStartNow(True)\" 25\npeer 1 rpc PlayerP4(Clone) MyAtualSpeed 3\nwait 1\ntrigger CheckP1Time PlayerP1(Clone)\n" +
			"peer 1 rpc PlayerP4(Clone) OnlinePlayer4StopTimeCheckNoMine true\nwait 0.5\npeek OnlineEndGameOLY.EndGame\n" +
			"peek PlayerP4(Clone) Transform.position\nwait 1\npeek PlayerP4(Clone) Transform.position");
		run.Shows("OnlinePlayersChegada(1, 0, 0, 2)", "EndGame = True");
		string[] at = run.Lines.Where(l => l.StartsWith("== peek PlayerP4(Clone) Transform.position = ")).ToArray();
		Assert.Equal(2, at.Length);
		Assert.Equal(at[0], at[1]);
	}

	// Also: the host of a Capture The Flag room spawns the balls and the flag.
	[Fact]
	public void FlagBroughtHomeWinsTheRoundAndTheNextRoundStarts()
	{
		PlayRun run = new PlayRun().Minigames("capture-the-flag-round");
		run.Shows("== scene CaptureTheFlagRound0", "== net instantiate FABallGroup(Clone)", "== net instantiate FlagBase(Clone)",
			"TimeRound: 02:00", "== rpc CheckRoundStartNow(True)", "== net instantiate P1Ball(Clone)", "== rpc OnlineFireBallPlayer()",
			"Player2Points: 1", "FlagStatus(False, True)", "TimeRound: 00:00", "Player2WinText: Bob Venceu!",
			"ResultadosP1Text: Ana -", "ResultadosP2Text: Bob -", "ProximaPartidaText: Proxima Partida", "Player2Trofeus = 1",
			"== rpc CheckCallNextRound(True)", "== scene CaptureTheFlagRound0");
	}

	// Player 4's side: Bob wins three rounds on the host's scores and clock, and the host's
	// "Continuar" takes her machine back to the lobby too, not into a fourth round alone.
	[Fact]
	public void ThePlayerFollowsTheHostBackToTheLobbyAfterTheThirdTrophy()
	{
		string round = "peer 1 instantiate FlagBase 0,-0.58,0\npeer 1 instantiate PlayerP1 9,0.64,0\nwait 3\npeer rpc TimeRound CheckRoundStartNow true\n" +
			"peer rpc EndGameCAF OnlinePlayersPoints 1 0 0 0\npeer rpc TimeRound ActualTimeRound 0 -1\nuntil \"ProximaPartidaText: Aguarde\" 10\nwait 1\n" +
			"peer rpc ProximaPartidaText CheckCallNextRound true\nwait 0.5\n";
		PlayRun run = new PlayRun().Minigames(PlayRun.Player4Joins("Dani", "CAF", "Capture Flag") + "until \"== scene CaptureTheFlagRound0\"\n" +
			string.Concat(Enumerable.Repeat(round, 3)));
		Assert.Equal(3, run.Lines.Count(l => l == "Player1WinText: Bob Venceu!"));
		Assert.Equal("== scene MultiPlayerMenu", run.Lines.Last(l => l.StartsWith("== scene ")));
	}

	// Player 4, left alone when the host closes, wins the match with three trophies (was 4,
	// which no trophy icon shows), and the finish button takes it back to the lobby.
	[Fact]
	public void LastPlayerLeftWinsTheMatchWithThreeTrophies()
	{
		PlayRun run = new PlayRun().Minigames(PlayRun.Player4Joins("Dani", "CAF", "Capture Flag") + "until \"== scene CaptureTheFlagRound0\"\n" +
			"peer 1 instantiate FlagBase 0,-0.58,0\npeer 1 instantiate PlayerP1 9,0.64,0\npeer 2 instantiate PlayerP2 -9,0.64,0\n" +
			"peer 3 instantiate PlayerP3 0,0.64,-9\nwait 10\n" +
			"peer rpc TimeRound CheckRoundStartNow true\npeer close\nuntil \"ProximaPartidaText\" 8\n" +
			"peek OnlineTrofeusCAF.Player4Trofeus\npeek Player4Trofeu3 GameObject.active\nclick ProximaPartidaText\nwait 0.1");
		run.Shows("== net instantiate PlayerP4(Clone)", "== net the server closed the connection", "Player4WinText: Dani Venceu!",
			"ResultadosP4Text: Dani -", "ProximaPartidaText: Continuar", "Player4Trofeus = 3", "Player4Trofeu3.active = True",
			"== scene MultiPlayerMenu");
	}
}
