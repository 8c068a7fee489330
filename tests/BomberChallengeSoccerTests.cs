using Xunit;

// Bomber Challenge and Soccer Funny online, on the host's view unless said: the other
// players are peers; explosions, kicks and goals come as trigger steps.
public class BomberChallengeSoccerTests
{
	// Bob (player 2) spawns at his corner; Ana runs to him, within her range 6.
	const string Bob = "wait 3.5\npeer 1 instantiate PlayerP2 -7,0.64,7\n";
	const string RunToBob = "until \"Time: 01:59\" 30\ntrigger PlayerP1(Clone) Floor\npress TouchButton2\nmouse 250 220\nwait 4.5\nmouseup\nrelease TouchButton2\n";
	const string Blast = "trigger Bomb(Clone)/ExplosionRange/ExplosionRange1 PlayerP2(Clone)\n";

	[Fact]
	public void BomberRoundEndsWithTheLastPlayerStandingAndATrophy()
	{
		PlayRun run = new PlayRun().Minigames("bomber-challenge-round");
		run.Shows("== scene BomberChallengeRound0", "== rpc OnlinePerfil(3, 6, 5) All from PlayerP1(Clone)", "MaxBombs = 3", "MaxBombs = 2",
			"IsDown = True", "== net instantiate Bomb(Clone)", "== rpc OnlineCreateBomb", "== rpc OnlineDropBomb", "BombRange.MaxRange = 6",
			"== log Bomb(Clone)", "== rpc OnlineKickBomb() Others from PlayerP1(Clone)", "BomberChallengeP2.Life = 7",
			"Player1WinText: Ana Venceu!", "ResultadosP1: Ana -", "ResultadosP2: Bob -", "Player1Trofeus = 1",
			"ResultadosP1/Trofeu1.active = True", "ButtonsFinish.active = True");
		run.ShowsNot("== exception");
	}

	// The soccer clock started the arena minigame's round, so the soccer round never ended.
	// The run button waited for the arena or flag round.
	[Fact]
	public void SoccerRoundKicksScoresAndEndsWhenTheOtherTeamLeaves()
	{
		PlayRun run = new PlayRun().Minigames("soccer-funny-round");
		run.Shows("== scene SoccerFunnyRound0", "== net instantiate SoccerBall(Clone)", "OnlineRoundStartSOC.RoundStartNow = True",
			"IsRunning = True", "Jump = True", "IsDown = True", "== log SoccerBall(Clone)",
			"== rpc OnlineKickSoccerBall() Others from PlayerP1(Clone)", "TeamOnePoints = 1", "== net player 1 disconnected",
			"TeamOneWinText: Ana Venceu!", "ResultadosP1: Ana -", "Player1Trofeus = 3", "ResultadosP1/Trofeu3.active = True");
		run.ShowsNot("== exception");
	}

	// Profile 2 allows 3 bombs: the fourth press makes none. An arm reaches no one past the
	// bomb's range (Bob is 20 m off, the range 6).
	[Fact]
	public void NoBombPastTheProfileCountAndNoLifeLostOutOfRange()
	{
		PlayRun run = new PlayRun().Minigames("include start-bomber-challenge\n" + Bob + "until \"Time: 01:59\" 30\n" +
			"click TouchButton3\nwait 1.2\nclick TouchButton3\nwait 1.2\nclick TouchButton3\nwait 1.2\nclick TouchButton3\nwait 1.2\n" +
			"peek BomberChallengeP1.AtualBombs\n" + Blast + "peek BomberChallengeP2.Life");
		Assert.Equal(3, run.Lines.FindAll(l => l.StartsWith("== net instantiate Bomb(Clone)")).Count);
		Assert.Equal(4, run.Lines.FindAll(l => l == "== log Button3").Count);
		run.Shows("AtualBombs = 3", "BomberChallengeP2.Life = 10");
	}

	// At time 0 the player with strictly most lives wins; equal lives are a draw, with no trophy.
	[Fact]
	public void BomberResultAtTimeZeroGoesByLives()
	{
		PlayRun run = new PlayRun().Minigames("include start-bomber-challenge\n" + Bob + RunToBob +
			"click TouchButton3\nwait 1\n" + Blast + Blast + "peek BomberChallengeP2.Life\nuntil \"Time: 00:00\" 130\nuntil \"Venceu!\" 3\nuntil \"ResultadosP2\" 6\nwait 0.1\npeek OnlineTrofeusBOC.Player1Trofeus");
		run.Shows("BomberChallengeP2.Life = 8", "Time: 00:00", "Player1WinText: Ana Venceu!", "Player1Trofeus = 1");
		run = new PlayRun().Minigames("include start-bomber-challenge\n" + Bob + "until \"Time: 00:00\" 150\nwait 2.5\nshow\nwait 4\n" +
			"peek OnlineTrofeusBOC.Player1Trofeus\npeek OnlineTrofeusBOC.Player2Trofeus");
		run.Shows("Time: 00:00", "show Empate: Empate!", "ResultadosP1: Ana -", "Player1Trofeus = 0", "Player2Trofeus = 0");
		run.ShowsNot("Venceu!");
	}

	// The soccer round starts after the 20 s countdown (its own flag, not the arena's) and ends at
	// time 0 in a draw: goals don't decide it (left as found).
	[Fact]
	public void SoccerRoundStartsAfterTheCountdownAndEndsInADrawAtTimeZero()
	{
		PlayRun run = new PlayRun().Minigames("include start-soccer-funny\nwait 3.5\npeer 1 instantiate PlayerP2 -3,0.64,3\n" +
			"peek OnlineRoundStartSOC.RoundStartNow\nuntil \"Time: 01:59\" 30\npeek OnlineRoundStartSOC.RoundStartNow\n" +
			"peek OnlineRoundStartFA.RoundStartNow\ntrigger GoalB/GoalBCheck SoccerBall(Clone)\nuntil \"Time: 00:00\" 130\nwait 2.5\nshow\n" +
			"wait 4\npeek OnlineTrofeusSOC.Player1Trofeus");
		run.Shows("RoundStartNow = False", "OnlineRoundStartSOC.RoundStartNow = True", "OnlineRoundStartFA.RoundStartNow = False",
			"== rpc CheckRoundStartNow(True) Others from RoundStart", "Time: 00:00", "show Empate: Empate!", "ResultadosP2: Bob -", "Player1Trofeus = 0");
		run.ShowsNot("Venceu!");
	}

	// Team two's win was written into team one's text. Four players: Bob (team one) leaves.
	[Fact]
	public void SoccerTeamTwoWinsInItsOwnTextWhenTeamOneIsShort()
	{
		PlayRun run = new PlayRun().Minigames("include to-lobby\nwait 0.1\ntype MyNameInputField \"Ana\"\nclick OkNomeText\nwait 0.5\n" +
			"click CriarButton\nwait 0.5\n" + string.Concat(System.Linq.Enumerable.Repeat("click SetaDireitaMiniGames\n", 6)) +
			"click SetaDireitaJogadores\nclick CriarSalaButton\nwait 0.5\npeer join\npeer join\npeer join\n" +
			"peer 1 rpc MultiplayerManager MyOnlineNameP2 \"Bob\"\npeer 2 rpc MultiplayerManager MyOnlineNameP3 \"Carla\"\n" +
			"peer 3 rpc MultiplayerManager MyOnlineNameP4 \"Davi\"\npeer 1 rpc MultiplayerManager CheckP2Ready true\n" +
			"peer 2 rpc MultiplayerManager CheckP3Ready true\npeer 3 rpc MultiplayerManager CheckP4Ready true\nwait 0.1\nclick JogarWaitRoom\n" +
			"until \"== scene SoccerFunnyRound0\"\nwait 3.5\npeer 1 instantiate PlayerP2 -3,0.64,3\npeer 2 instantiate PlayerP3 3,0.64,3\n" +
			"peer 3 instantiate PlayerP4 -3,0.64,-3\nuntil \"Time: 01:59\" 30\npeer leave 1\nuntil \"ResultadosP4\" 8\nwait 2.5\n" +
			"peek OnlineTrofeusSOC.Player3Trofeus\npeek OnlineTrofeusSOC.Player4Trofeus");
		run.Shows("JogadoresText: 4", "== scene SoccerFunnyRound0", "TeamTwoWinText: CarlaeDavi Venceram!", "ResultadosP4: Davi -",
			"Player3Trofeus = 1", "Player4Trofeus = 1");
		run.ShowsNot("TeamOneWinText:");
	}

	// Davi, player 4 in Bob's room: the host closes it, Davi is the last standing and takes the
	// match (player 4 got 4 trophies, which no icon or finish check knows). Player 3's
	// voice stays in Bomber Challenge.
	[Fact]
	public void BomberLastPlayerTakesTheMatchWhenTheHostCloses()
	{
		PlayRun run = new PlayRun().Minigames(PlayRun.Player4Joins("Davi", "BOC", "Bomber Challenge") + "until \"== scene BomberChallengeRound0\"\n" +
			"peer instantiate PlayerP1 7,0.64,-7\npeer instantiate PlayerP2 -7,0.64,7\npeer instantiate PlayerP3 -7,0.64,-7\nwait 4\n" +
			"peek PlayerP3(Clone) VoiceSoundsP3.isEnabled\nwait 6\npeer close\nuntil \"ResultadosP4\" 8\nwait 2.5\n" +
			"peek OnlineTrofeusBOC.Player4Trofeus\npeek BOCUI/UIRoundFinish/ResultadosP4/Trofeu3 GameObject.active");
		run.Shows("== net instantiate PlayerP4(Clone)", "VoiceSoundsP3.isEnabled = True", "== net the server closed the connection",
			"Player4WinText: Davi Venceu!", "ResultadosP4: Davi -", "Player4Trofeus = 3", "ResultadosP4/Trofeu3.active = True");
	}
}
