/*
 * Plays the online quick match through PlayRun against a scripted second player, from hosting or
 * joining a room through to the results and the return to the menu. Match wraps a fixed room setup
 * around inline steps. The tests check the winner rule, the x3 and x2 point multipliers, which
 * room is joined, and when the score upload is left out.
 */
using Xunit;

// The endless runner's online 1v1 quick match, against the other player the step file plays
// through the network stand-in: hosting (and the rules of the match) and joining.
public class RunnerOnlineTests
{
	/// <summary>
	/// This is the expected POST of the score upload with the player's credentials and game code.
	/// The host test requires a logged line that holds it.
	/// </summary>
	const string Scores = "== www POST http://game-scores.example/AllGames/updatescores.php DigitedUsernameInGame=bobby&DigitedPasswordInGame=secret1&SelectedGame=ELR";

	// The room of quick-match-room, the other player named NAME, the countdown run out; then STEPS,
	// and the results.
	static PlayRun Match(string name, string steps)
	{
		// The peer sets the other player's name by RPC before the countdown. The trailing wait
		// leaves time after the results for the disconnect and scene lines that the tests look
		// for.
		return new PlayRun().Run("include quick-match-room\npeer rpc GameControlOnline OnlinePlayer2Name \"" + name + "\"\n"
			+ "until \"TimeForStartText: 1\" 10\nwait 1\n" + steps + "\nuntil \"Player2LevelResultadosText\" 10\nwait 3\n");
	}

	[Fact]
	public void TheHostPlaysAMatchAgainstTheOtherPlayerAndGoesBackToTheMenu()
	{
		PlayRun run = new PlayRun().Run("quick-match-host");
		// Registering on FAMGTestServer fails first, yet the status still reads Online and a room
		// is created. The host wins, so the other player's 12 points are doubled to 24, and the
		// upload counts one round and one win.
		run.Shows("== master refused FAMGTestServer", "== log RegistrationFailedNoServer", "MultiplayerStatusText: Server Status: Online :)",
			"MultiplayerStatusText: Creating a game...", "== master registered FightArenaMiniGamesEndLessRoom \"FAMGELRRoom\"",
			"== scene LoadingScreenMP", "== scene InfinityRunningMultiplayer", "AguardandoJogadoresText: Waiting for players... 60",
			"== net player 1 connected", "== net instantiate PlayerP1(Clone)", "== rpc OnlinePlayerName(\"bobby\") Others from GameControlOnline",
			"Name: alice", "PlayerNameText: Name: bobby", "Player2NameText: Name: alice",
			"TimeForStartText: 3", "TimeForStartText: 2", "TimeForStartText: 1", "RotationForLeft = True", "RotationForLeft = False",
			"PlayerLevelText: Level: 2", "BonusPointsText: +10PTS", "PlayerPointsText: Points: 13", "Player2PointsText: Points: 12",
			"PlayerLevelText: Level: 3", "BonusPointsText: +15PTS", "PlayerPointsText: Points: 34", "NewRecordText: bobby Won :)",
			"&PointsUserInGame=100&LevelUserInGame=3&RoundsUserInGame=1&WinsUserInGame=1 -> ok",
			"PlayerPointsResultadosText: Points: 34x3 = 101", "Player2PointsResultadosText: Points: 12x2 = 24",
			"== net disconnect", "== master unregistered FAMGELRRoom", "== log Interstitial: Network Error",
			"== scene ReturnMenuScreen", "== scene InfinityRunning");
		Assert.True(run.Has(Scores));
	}

	[Fact]
	public void AListedRoomThatIsNotFullIsJoinedAndPlayed()
	{
		PlayRun run = new PlayRun().Run("quick-match-join");
		// Joining the open 1/2 room makes this side player 1 with PlayerP2(Clone). The upload for
		// this lost match counts one round and no wins.
		run.Shows("== master lists FightArenaMiniGamesEndLessRoom \"FAMGELRRoom\" 1/2", "MultiplayerStatusText: Connecting to a game...",
			"== net connect to FAMGELRRoom", "== net connected as player 1", "== scene LoadingScreenMP", "== scene InfinityRunningMultiplayer",
			"== rpc OnlineWaitClientLoadScene(True) Others", "== net instantiate PlayerP2(Clone)", "== rpc OnlinePlayer2Name(\"bobby\") Others",
			"PlayerNameText: Name: alice", "TimeForStartText: 3", "TimeForStartText: 2", "TimeForStartText: 1", "Player2LevelText: Level: 2",
			"BonusPointsText: +20PTS", "PlayerLevelText: Level: 3", "NewRecordText: alice Won :)",
			"&PointsUserInGame=45&LevelUserInGame=2&RoundsUserInGame=1&WinsUserInGame=0 -> ok", "Player2PointsResultadosText: Points: 23x2 = 45",
			"== net disconnect", "== scene ReturnMenuScreen", "== scene InfinityRunning");
		// No room is registered, because the listed room was joined instead.
		run.ShowsNot("== master registered");
	}

	// A full room listed before a free one: the button joins the free one and hosts no room of its own.
	[Fact]
	public void AFullRoomIsPassedOverForAFreeOne()
	{
		// Two peers host a full 2/2 room and a free 1/2 room. Disconnecting the chat and
		// refreshing the list starts the quick match, which must connect to FAMGELRRoom.
		PlayRun run = new PlayRun().Run("include activate\npeer 2 host FightArenaMiniGamesEndLessRoom \"Sala Cheia\" players=2/2\n" +
			"peer host FightArenaMiniGamesEndLessRoom \"FAMGELRRoom\" players=1/2\nuntil \"Server Status: Online\" 10\n" +
			"call Chat ChatDisconnectForFastGame\ncall MultiplayerManager RefreshListAgain\nuntil \"== net connected as player 1\" 15");
		run.Shows("== master lists FightArenaMiniGamesEndLessRoom \"Sala Cheia\" 2/2", "MultiplayerStatusText: Connecting to a game...",
			"== net connect to FAMGELRRoom", "== net connected as player 1");
		run.ShowsNot("MultiplayerStatusText: Creating a game...");
	}

	[Fact]
	public void TheWinnerHasTheHigherLevelPlusPointsAndATieHasNone()
	{
		// The other player has fewer points but a higher level and wins.
		PlayRun run = Match("alice", "trigger TrackP1/Left PlayerP1(Clone)\ntrigger TrackP1/Normal PlayerP1(Clone)\n"
			+ "peer rpc GameControlOnline OnlinePlayer2Status 5 9 false\ntrigger TrackP1/Left PlayerP1(Clone)\npeer rpc PlayerP2(Clone) OnlineLevel 5 0 true");
		// Level decides before points: level 2 loses to level 5 even with 10 points against 9. So
		// this side gets 10x2 = 20, which is also its uploaded score with no win, and the other
		// side gets 9x3 = 27.
		run.Shows("PlayerLevelText: Level: 2", "PlayerPointsText: Points: 10", "Player2PointsText: Points: 9", "Player2LevelText: Level: 5",
			"NewRecordText: alice Won :)", "&PointsUserInGame=20&LevelUserInGame=2&RoundsUserInGame=1&WinsUserInGame=0 -> ok",
			"PlayerPointsResultadosText: Points: 10x2 = 20", "Player2PointsResultadosText: Points: 9x3 = 27");

		// Level and points alike on both sides: no winner, x2 each.
		run = Match("alice", "peer rpc GameControlOnline OnlinePlayer2Status 1 0 false\ntrigger Rio PlayerP1(Clone)\npeer rpc PlayerP2(Clone) OnlineLevel 1 0 true");
		// Both sides are at level 1 with 0 points, so each score is doubled, the upload still
		// counts the round, and no winner text appears.
		run.Shows("&PointsUserInGame=0&LevelUserInGame=1&RoundsUserInGame=1&WinsUserInGame=0 -> ok",
			"PlayerPointsResultadosText: Points: 0x2 = 0", "Player2PointsResultadosText: Points: 0x2 = 0");
		run.ShowsNot("Won :)");
	}

	[Fact]
	public void TheSameNameOnBothSidesUploadsNoScore()
	{
		// BOBBY differs from bobby only in letter case, yet the round is expected to be marked as
		// fraud, so no upload is made.
		PlayRun run = Match("BOBBY", "peek GameControlOnline GameOnLineControl.FraudRound\ntrigger Rio PlayerP1(Clone)\npeer rpc PlayerP2(Clone) OnlineLevel 1 0 true");
		run.Shows("Player2NameText: Name: BOBBY", "GameOnLineControl.FraudRound = True", "PlayerNameResultadosText: bobby");
		run.ShowsNot("updatescores.php");
	}

	[Fact]
	public void TheOtherPlayerLeavingMidMatchEndsItWithoutAnUpload()
	{
		PlayRun run = Match("alice", "trigger TrackP1/Left PlayerP1(Clone)\nframes 1\npeer leave 1\nframes 2\n"
			+ "peek GameControlOnline GameOnLineControl.GameOnLineEnded\npeek PlayerMovementOnline.IsDead");
		// When the peer leaves, this side is shown as the winner and the game ends without the
		// runner dying. The absent player's level reads 0, and nothing is uploaded.
		run.Shows("PlayerLevelText: Level: 2", "== net player 1 disconnected", "NewRecordText: bobby Won :)", "GameOnLineEnded = True",
			"PlayerMovementOnline.IsDead = False",
			"PlayerLevelResultadosText: Level: 2", "Player2LevelResultadosText: Level: 0", "== net disconnect");
		run.ShowsNot("updatescores.php");
	}
}
