using System.Linq;
using Xunit;

// Danger Bridge and Cannon War online: Ana hosts, Bob's machine is played by the step
// files. The host drew the Danger Bridge places (1): Ana starts on the cannon.
public class DangerBridgeTests : IClassFixture<DangerBridgeTests.Match>
{
	// One whole match (danger-bridge-match): rounds 1-3 Bob runs, 4-6 Ana runs.
	public class Match { public readonly PlayRun Run = new PlayRun().Minigames("danger-bridge-match"); }
	readonly PlayRun match;
	public DangerBridgeTests(Match m) { match = m.Run; }

	[Fact]
	public void RoundEndsWithTheRunnerAcrossAndHisTrophy()
	{
		PlayRun run = new PlayRun().Minigames("danger-bridge-round");
		run.Shows("RandomPlayerPlace = 1", "== net instantiate CanhaoGO(Clone)", "== net instantiate BolaPraia8(Clone)",
			"== rpc MyPlaceOnGame(True, False) All from PlayerP1(Clone)", "== rpc CheckRoundStartNow(True)",
			"== rpc OnlineCanhaoPower(27) All from CanhaoGO(Clone)", "== rpc RandomBall", "SpeedReloading = 1.58",
			"Player2WinText: Bob Venceu!", "ResultadosP1Text: Ana -", "ResultadosP2Text: Bob -", "ProximaPartidaText: Proxima Partida",
			"Player2Trofeus = 1", "P2Trofeu1.active = True", "== rpc CheckCallNextRound(True)", "== scene DangerBridgeRound0");
		run.ShowsNot("== exception");
	}

	// Round 1: Bob's machine reports him across; round 2: Ana's machine ignores its own crossing
	// check (Bob's machine runs the bridge); round 4: Ana's machine's check.
	[Fact]
	public void CrossingWinsForTheRunner()
	{
		match.Shows("Player2WinText: Bob Venceu!", "DangerBridgeP2.AcrossBridge = False", "Player1WinText: Ana Venceu!",
			"MyPlaceOnGame(False, True) All from PlayerP1(Clone)", "== rpc OnlineAcrossBridge(True) All from PlayerP1(Clone)",
			"Player1WinText: Ana Venceu!");
	}

	[Fact]
	public void FallingWinsForTheCannon()
	{
		match.Shows("DangerBridgeP2.AcrossBridge = False", "Player1WinText: Ana Venceu!",
			"== rpc OnlineOutBridge(True) All from PlayerP1(Clone)", "Player2WinText: Bob Venceu!");
	}

	[Fact]
	public void TimeZeroWinsForTheCannon()
	{
		match.Shows("DangerBridgeP2.AcrossBridge = False", "Player1WinText: Ana Venceu!", "RoundTimeText: 00:40", "RoundTimeText: 00:00",
			"Player1WinText: Ana Venceu!", "OnlineOutBridge(True)", "Player2WinText: Bob Venceu!", "RoundTimeText: 00:00",
			"Player2WinText: Bob Venceu!", "ProximaPartidaText: Continuar");
	}

	// From round 3 Ana runs the bridge (stick, run, duck, jump) and Bob's machine spawns the cannon;
	// after the sixth round "Continuar" goes back to the lobby.
	[Fact]
	public void PlacesSwapAtRound3AndTheSixthRoundEndsTheMatch()
	{
		match.Shows("RoundCount = 3", "DangerBridgeP1.OnBridge = True", "DangerBridgeP2.OnCanhao = True",
			"MyPlaceOnGame(False, True) All from PlayerP1(Clone)", "Atualspeed = 1.5", "Atualspeed = 3.5", "Atualspeed = 0",
			"Rigidbody.velocity = (0.0, 10.0, 0.0)", "ProximaPartidaText: Continuar", "Player1Trofeus = 3", "Player2Trofeus = 3",
			"== scene MultiPlayerMenu");
		Assert.Equal(3, match.Lines.Count(l => l == "== net instantiate CanhaoGO(Clone)"));
	}

	// The player's side: the host's "Continuar" after the sixth round takes her machine back to the
	// lobby too, not into a seventh round alone.
	[Fact]
	public void ThePlayerFollowsTheHostBackToTheLobbyAfterTheSixthRound()
	{
		string round = "peer instantiate PlayerP1\nwait 3\npeer rpc TimeRound CheckRoundStartNow true\npeer rpc TimeRound ActualTimeRound 0 -1\n" +
			"until \"ProximaPartidaText: Aguarde\" 10\nwait 1\npeer rpc ProximaPartidaText CheckCallNextRound true\nwait 0.5\n";
		PlayRun run = new PlayRun().Minigames("include ready-start-client\n" + string.Concat(Enumerable.Repeat(round, 6)));
		Assert.Equal(6, run.Lines.Count(l => l == "== scene DangerBridgeRound1"));
		Assert.Equal("== scene MultiPlayerMenu", run.Lines.Last(l => l.StartsWith("== scene ")));
	}

	// The player left behind wins the match (six trophies) and Fight Arena's counters stay.
	[Fact]
	public void OtherPlayerLeavingGivesTheMatch()
	{
		PlayRun run = new PlayRun().Minigames("include start-danger-bridge\nwait 3\npeer instantiate PlayerP2\n"
			+ "until \"CheckRoundStartNow(True)\"\npeer leave 1\nuntil \"ProximaPartidaText: Continuar\"\nwait 1\n"
			+ "peek OnlineTrofeusDAB.Player1Trofeus\npeek OnlineTrofeusFA.Player1Trofeus\npeek P1Trofeu6 GameObject.active\n"
			+ "click ProximaPartidaText\nuntil \"== scene MultiPlayerMenu\"");
		run.Shows("== net player 1 disconnected", "Player1WinText: Ana Venceu!", "ProximaPartidaText: Continuar",
			"OnlineTrofeusDAB.Player1Trofeus = 6", "OnlineTrofeusFA.Player1Trofeus = 0", "P1Trofeu6.active = True", "== scene MultiPlayerMenu");
	}
}

public class CannonWarTests
{
	[Fact]
	public void RoundEndsWithThePointsWinnerAndHisTrophy()
	{
		PlayRun run = new PlayRun().Minigames("cannon-war-round");
		run.Shows("Player1NameText: Ana", "Player2NameText: Bob", "RoundTimeText: 01:30", "== net instantiate CAWCanhaoGOP1(Clone)",
			"== net instantiate BolaPraia4(Clone)", "== rpc CheckRoundStartNow(True)", "CanhaoPosition = (19.8, 3.5, 2.2)",
			"== rpc OnlineCanhaoPower(36) All from CAWCanhaoGOP1(Clone)", "Player1PointsText: 1", "== rpc OnlinePlayersPoints(1, 0) All",
			"SpeedReloading = 1.76", "Player2PointsText: 1", "Player1PointsText: 2", "RoundTimeText: 00:00",
			"Player1WinText: Ana Venceu!", "ResultadosP1Text: Ana -", "OnlineTrofeusCAW.Player1Trofeus = 1", "P1Trofeu1.active = True",
			"ButtonsFinish.active = True");
	}

	// A point needs the other's ball, faster than 10, and a second since the last point on that cannon.
	[Fact]
	public void OnlyTheOthersFastBallScoresOncePerSecond()
	{
		PlayRun run = new PlayRun().Minigames("include cannon-war-players\ntrigger CAWCanhaoGOP1(Clone) BolaPraia6(Clone)\n"
			+ "click TouchButton1\nwait 0.2\ntrigger CAWCanhaoGOP1(Clone) BolaPraia(Clone)\ntrigger CAWCanhaoGOP1(Clone) BolaPraia2(Clone)\n"
			+ "trigger CAWCanhaoGOP1(Clone) BolaPraia3(Clone)\npeek OnlineEndGameCAW.Player1Points\npeek OnlineEndGameCAW.Player2Points\n"
			+ "peer rpc CAWCanhaoGOP2(Clone) OnlineCanhaoPower 40\npeer rpc CAWCanhaoGOP2(Clone) RandomBall1\n"
			+ "trigger CAWCanhaoGOP1(Clone) BolaPraia5(Clone)\ntrigger CAWCanhaoGOP1(Clone) BolaPraia5(Clone)\nwait 0.1\n"
			+ "peek OnlineEndGameCAW.Player2Points\nwait 1\ntrigger CAWCanhaoGOP1(Clone) BolaPraia5(Clone)\nwait 0.1\n"
			+ "peek OnlineEndGameCAW.Player2Points\npeek OnlineEndGameCAW.Player1Points");
		run.Shows("Player1Points = 0", "Player2Points = 0", "Player2PointsText: 1", "== rpc OnlinePlayersPoints(0, 1) All",
			"Player2Points = 1", "Player2PointsText: 2", "Player2Points = 2", "Player1Points = 0");
	}

	[Fact]
	public void EqualPointsAtTimeZeroIsADraw()
	{
		PlayRun run = new PlayRun().Minigames("include cannon-war-players\nuntil \"ResultadosP1Text: Ana -\" 95\nwait 2.5\n"
			+ "peek EndGame OnlineEndGameCAW.Draw\npeek OnlineTrofeusCAW.Player1Trofeus\npeek OnlineTrofeusCAW.Player2Trofeus");
		run.Shows("RoundTimeText: 00:00", "ResultadosP1Text: Ana -", "OnlineEndGameCAW.Draw = True", "Player1Trofeus = 0", "Player2Trofeus = 0");
		run.ShowsNot("Venceu!");
	}

	// The player left behind wins at once, with the three trophies of Cannon War's own counter.
	[Fact]
	public void OtherPlayerLeavingGivesTheMatch()
	{
		PlayRun run = new PlayRun().Minigames("include cannon-war-players\npeer leave 1\nuntil \"ResultadosP1Text: Ana -\"\nwait 2.5\n"
			+ "peek OnlineTrofeusCAW.Player1Trofeus\npeek OnlineTrofeusFA.Player1Trofeus\npeek P1Trofeu3 GameObject.active");
		run.Shows("== net player 1 disconnected", "Player1WinText: Ana Venceu!", "OnlineTrofeusCAW.Player1Trofeus = 3",
			"OnlineTrofeusFA.Player1Trofeus = 0", "P1Trofeu3.active = True");
	}
}
