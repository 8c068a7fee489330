using System.Text;
using Xunit;

// The Fight Arena minigame online and the pause menu. Ana hosts; the other players are
// peers: their machines spawn their players and send their pick-ups and throws (TakeObjectPn RPCs);
// hits and pick-ups are trigger steps. Bob stands beside Ana, where a ball he throws falls in her reach.
public class FightArenaTests
{
	const string Others = "peer 1 instantiate PlayerP2 5.01,0.64,-5.7\npeer 2 instantiate PlayerP3 -5.5,0.64,-5.5\n" +
		"peer 3 instantiate PlayerP4 5.5,0.64,5.5\nuntil \"TimeText: 01:59\" 30\n";

	// Player n (a peer) picks up ball 1 and throws it at the body part given.
	static string Throws(int n, string at)
	{
		return "peer " + (n - 1) + " rpc PlayerP" + n + "(Clone) OnlineTakeObject 1\npeer " + (n - 1) + " rpc PlayerP" + n +
			"(Clone) OnlineThrowObject 1 0,0,25\ntrigger BolaPraia " + at + "\n";
	}
	// Ana throws the ball she holds at the body part given, and picks it up again where it falls.
	static string AnaThrows(string at, int times)
	{
		StringBuilder s = new StringBuilder();
		for (int i = 0; i < times; i++) s.Append("wait 0.6\nclick TouchButton1\nwait 0.5\ntrigger BolaPraia " + at + "\n");
		return s.Append("wait 0.1\n").ToString();
	}

	[Fact]
	public void RoundRunsFromPickUpAndHitsToTheTrophyAndTheNextRound()
	{
		PlayRun run = new PlayRun().Minigames("fight-arena-round");
		run.Shows("== scene FightArenaRound0", "== net instantiate FABallGroup(Clone)", "TimeText: 02:00", "== rpc RetireParent() All from FABallGroup(Clone)",
			"== net instantiate PlayerP1(Clone)", "TimeText: 01:59", "LifeP3.AtualLife = 90",
			"== rpc OnlineTakeObject(1) Others from PlayerP1(Clone)", "TakeObject.Pegou = True",
			"== rpc OnlineThrowObject(1, (-21.3, 0.0, 21.2)) Others from PlayerP1(Clone)", "TakeObject.Pegou = False",
			"LifeP2.AtualLife = 90", "LifeP4.AtualLife = 90", "TimeText: 00:00", "Player1WinText: Ana Venceu!",
			"ResultadosP1: Ana -", "ResultadosP4: Davi -", "ProximaPartidaText: Proxima Partida", "OnlineTrofeusFA.Player1Trofeus = 1",
			"P1Trofeu1.active = True", "== rpc CheckCallNextRound(True) Others from ProximaPartidaText", "== scene FightArenaRound0");
		run.ShowsNot("== exception");
	}

	// The volume slider took the joystick slider's part (and the joystick slider the volume's),
	// so the volume flipped to 0 every frame and the joystick size was saved as 0.
	[Fact]
	public void PauseMenuSavesTheOptionsAndLeavesForTheLobby()
	{
		PlayRun run = new PlayRun().Minigames("pause-menu");
		run.Shows("PauseGame.GamePaused = True", "== audio volume 0.5", "== prefs CameraConfigSaved = 2", "== prefs FPSShowConfigSaved = 1",
			"== prefs JoystickScaleConfigSaved = 0.8", "== prefs VolumeConfigSaved = 0.5", "TutorialInGame.active = True",
			"TutorialInGame.active = False", "PauseGame.GamePaused = False", "SimNaoText: Ir ao menu Multijogador?",
			"== net disconnect", "== master unregistered Sala da Ana", "== scene LoadingScreenMenus", "== scene MultiPlayerMenu");
		Assert.False(run.Lines.Contains("== audio volume 0"), "the volume dropped to 0");
		run.Minigames("include ready-start\nwait 1\npeek FPS GameObject.active");
		run.Shows("== scene FightArenaRound0", "== audio volume 0.5", "FPS.active = True");
	}

	// At time 0 only a strictly highest life wins: 90 to 90 is a draw (no trophy), then Bob, who
	// hits Ana, wins the next round on life.
	[Fact]
	public void AtTimeZeroTheMostLifeWinsAndEqualLifeIsADraw()
	{
		string bob = "peer 1 instantiate PlayerP2 5.01,0.64,-5.7\nuntil \"TimeText: 01:59\" 30\n" + Throws(2, "PlayerP1(Clone)/Chest");
		PlayRun run = new PlayRun().Minigames("include ready-start\n" + bob + "trigger PlayerP1(Clone) BolaPraia\nwait 2.5\n" +
			AnaThrows("PlayerP2(Clone)/ChestP2", 1) + "peek LifeP1.AtualLife\npeek LifeP2.AtualLife\n" +
			"until \"TimeText: 00:00\" 130\nwait 2.5\npeek Empate GameObject.active\nuntil \"ProximaPartidaText\" 10\npeek OnlineTrofeusFA.Player1Trofeus\npeek OnlineTrofeusFA.Player2Trofeus\n" +
			"click ProximaPartidaText\nuntil \"== scene FightArenaRound0\" 5\n" + bob +
			"until \"ProximaPartidaText\" 130\npeek OnlineTrofeusFA.Player1Trofeus\npeek OnlineTrofeusFA.Player2Trofeus");
		run.Shows("== log No peito ou barriga", "== rpc MyAtualLife(90, True) All from PlayerP1(Clone)", "== rpc OnlineThrowObject(1,",
			"LifeP1.AtualLife = 90", "LifeP2.AtualLife = 90", "TimeText: 00:00", "Empate.active = True", "ResultadosP2: Bob -",
			"ProximaPartidaText: Proxima Partida", "Player1Trofeus = 0", "Player2Trofeus = 0", "== scene FightArenaRound0", "TimeText: 00:00",
			"Player2WinText: Bob Venceu!", "ProximaPartidaText: Proxima Partida", "Player1Trofeus = 0", "Player2Trofeus = 1");
		Assert.Equal(1, run.Lines.FindAll(l => l.Contains("Venceu!")).Count);
	}

	// On a joining machine the round clock is the host's (OnlineTimeRoundFA's state, from player 0):
	// the round starts, shows the host's time and ends at the host's 0.
	[Fact]
	public void OnAJoiningMachineTheClockFollowsTheHostsToTheEnd()
	{
		PlayRun run = new PlayRun().Minigames("fight-arena-clock-client");
		run.Shows("== scene FightArenaRound0", "TimeText: 02:00", "RoundStartNow = True", "TimeText: 01:15", "TimeText: 00:00",
			"ProximaPartidaText: Aguarde");
		run.ShowsNot("== step error");
	}

	// The last player standing wins before time 0 (the dead are gone some seconds after falling).
	// A dying Carla or Davi stopped Bob (Player2Movement.IsDead) and all of them marked Ana dead.
	[Fact]
	public void LastStandingWinsAndEachDeadPlayerIsMarkedDead()
	{
		string dead = "peek OnlineEndGameFA.Player1Dead\npeek OnlineEndGameFA.Player2Dead\npeek OnlineEndGameFA.Player3Dead\n" +
			"peek OnlineEndGameFA.Player4Dead\npeek Player2Movement.IsDead\n";
		PlayRun run = new PlayRun().Minigames("include start-fight-arena\n" + Others + Throws(2, "PlayerP3(Clone)/ChestP3") +
			"trigger PlayerP1(Clone) BolaPraia\n" + AnaThrows("PlayerP3(Clone)/ChestP3", 9) + dead + AnaThrows("PlayerP4(Clone)/ChestP4", 10) + dead +
			AnaThrows("PlayerP2(Clone)/ChestP2", 10) + dead + "until \"Player1WinText: Ana Venceu!\" 15\nuntil \"ProximaPartidaText\" 10\n" +
			"peek OnlineTrofeusFA.Player1Trofeus");
		run.Shows("Player1Dead = False", "Player2Dead = False", "Player3Dead = True", "Player4Dead = False", "IsDead = False",
			"Player1Dead = False", "Player2Dead = False", "Player3Dead = True", "Player4Dead = True", "IsDead = False",
			"Player1Dead = False", "Player2Dead = True", "Player3Dead = True", "Player4Dead = True", "IsDead = True",
			"Player1WinText: Ana Venceu!", "ProximaPartidaText: Proxima Partida", "Player1Trofeus = 1");
		run.ShowsNot("TimeText: 00:00");
	}

	// A drawn round after a won one gave the last winner another trophy (his win flag stayed
	// set), and a second match started at the first one's trophies, so it never came to 3.
	[Fact]
	public void ADrawGivesNoTrophyAndANewMatchStartsAtNone()
	{
		PlayRun run = new PlayRun().Minigames("fight-arena-draw");
		run.Shows("Player2WinText: Bob Venceu!", "Player2Trofeus = 1", "== scene FightArenaRound0", "Empate.active = True", "Player1Trofeus = 0", "Player2Trofeus = 1");
		run = new PlayRun().Minigames("fight-arena-two-matches");
		run.Shows("Player2Trofeus = 3", "== scene MultiPlayerMenu", "== scene FightArenaRound0", "Player2Trofeus = 1", "Player2Trofeus = 2",
			"ProximaPartidaText: Continuar", "Player2Trofeus = 3", "== scene MultiPlayerMenu");
	}

	// Davi's third trophy did not end the match (Player1Trofeus was tested twice and
	// Player4Trofeus never). At the end the host goes back to the lobby, the others with it; its
	// click did nothing while another player was still in. A player left alone wins the match
	// (3 trophies), but player 4 was given 4.
	[Fact]
	public void TheMatchEndsAtThreeTrophiesAndTheLobbyFollows()
	{
		StringBuilder s = new StringBuilder("include start-fight-arena\n");
		for (int round = 0; round < 3; round++)
			s.Append(Others).Append(Throws(4, "PlayerP1(Clone)/Chest")).Append(Throws(4, "PlayerP2(Clone)/ChestP2")).Append(Throws(4, "PlayerP3(Clone)/ChestP3"))
				.Append("until \"Player4WinText: Davi Venceu!\" 130\nuntil \"ProximaPartidaText\" 10\npeek OnlineTrofeusFA.Player4Trofeus\nclick ProximaPartidaText\nwait 0.5\n");
		PlayRun run = new PlayRun().Minigames(s + "until \"== scene MultiPlayerMenu\" 5");
		run.Shows("Player4Trofeus = 1", "== scene FightArenaRound0", "Player4Trofeus = 2", "== scene FightArenaRound0",
			"Player4WinText: Davi Venceu!", "ProximaPartidaText: Continuar", "Player4Trofeus = 3", "== rpc CheckCallNextRound(True) Others",
			"== scene LoadingScreenMenus", "== scene MultiPlayerMenu");
		Assert.Equal(3, run.Lines.FindAll(l => l == "== scene FightArenaRound0").Count);

		run = new PlayRun().Minigames(PlayRun.Player4Joins("Davi", "FA", "Fight Arena") + "until \"== scene FightArenaRound0\"\n" +
			"peer 0 instantiate FABallGroup 0,2,0\npeer 0 instantiate PlayerP1 5.5,0.64,-5.5\nwait 4\npeer 0 rpc Round CheckRoundStartNow true\n" +
			"wait 6\npeer close\nuntil \"ProximaPartidaText\" 10\nwait 1\npeek OnlineTrofeusFA.Player4Trofeus\npeek P4Trofeu3 GameObject.active\n" +
			"click ProximaPartidaText\nuntil \"== scene MultiPlayerMenu\" 5");
		run.Shows("== scene FightArenaRound0", "== net instantiate PlayerP4(Clone)", "== net the server closed the connection",
			"Player4WinText: Davi Venceu!", "ProximaPartidaText: Continuar", "Player4Trofeus = 3", "P4Trofeu3.active = True", "== scene MultiPlayerMenu");
	}
}
