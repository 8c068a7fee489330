using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The player's status and the version check, the ranking, the global chat, the settings, the
// links, the news ticker and billboards, and quitting: the runner's main menu, from the start,
// against the web-server stand-in's accounts and content.
public class RunnerMenuTests
{
	/// <summary>
	/// The credentials as they appear in each logged request's parameters.
	/// </summary>
	const string Bob = "DigitedUsernameInGame=bobby&DigitedPasswordInGame=secret1";
	/// <summary>
	/// Prefix for a later start; tests append their own waits and peeks after the include.
	/// </summary>
	const string LaterStart = "include auto-login\n";

	[Fact]
	public void TheMenuShowsTheStatusRankAndVersionFromTheServer()
	{
		PlayRun run = new PlayRun().Run("activate");
		ServerStore.Set(run, "bobby", "Points=1234.5", "Level=12", "Wins=3", "Rounds=7");
		ServerStore.Set(run, "ana", "Points=5000");
		run.Run("status-rank");
		// The 1234.5 points show rounded as 1,235 in the rating line, and Pos: 2 follows from ana
		// being listed first.
		run.Shows("returnmystatus.php " + Bob + "&SelectedGame=ELR -> 1234.5,12,7,3,0,0,0,1", "versiongame.php SelectedGame=ELR -> 5.7.2",
			"PlayerPointsMenuText: Points: 1234.5", "PlayerLevelMenuText: Level: 12", "PlayerRoundsText: Rounds: 7", "PlayerWinsText: wins: 3",
			"returnmyposition.php SelectedGame=ELR -> ana,bobby", "PlayerPointsMenuText: Your rating Points: 1,235 Pos: 2",
			"VersionText Text.enabled = False", "ScrollRect.enabled = True");
		// The versions match, so no version message is printed.
		run.ShowsNot("VersionText:");
	}

	[Fact]
	public void WithNoServerAnswerTheMenuSaysServerDown()
	{
		PlayRun run = new PlayRun().Run("activate");
		// An empty hosts file, passed through UNITY_HOSTS, leaves the requests answering error, as
		// the Shows below expects.
		File.WriteAllText(Path.Combine(run.Folder, "hosts.txt"), "");
		run.Run(LaterStart + "wait 7\npeek Database.UserActivated\npeek Database.SpecialKit1", "SplashScreen", "UNITY_HOSTS=" + Path.Combine(run.Folder, "hosts.txt"));
		// With no answer, the peeked Database fields keep 0.
		run.Shows("returnmystatus.php " + Bob + "&SelectedGame=ELR -> error", "CautionUserGO: Server down :(",
			"VersionText: impossible to check the version", "Database.UserActivated = 0", "Database.SpecialKit1 = 0");
	}

	[Fact]
	public void AnOutdatedGameIsToldSoAndSentToTheStore()
	{
		PlayRun run = new PlayRun().Run("activate");
		// The folder's own GameServer.content overrides the shipped one with only the ELR version
		// raised, from the 5.7.2 the first test accepts to 5.8.0.
		File.WriteAllText(Path.Combine(run.Folder, "GameServer.content"),
			File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.content")).Replace("version ELR 5.7.2", "version ELR 5.8.0"));
		run.Run(LaterStart + "wait 4");
		run.Shows("versiongame.php SelectedGame=ELR -> 5.8.0", "VersionText: Your game is outdated", "== url https://play.google.com/store/apps/details?id=FREE_APP_ID");
	}

	[Fact]
	public void AnInactiveAccountCannotSwipeTheMenus()
	{
		PlayRun run = new PlayRun().Run("activate");
		// Active=0 marks the account inactive; the status answer still carries the 10 points, but
		// the menu must not print them.
		ServerStore.Set(run, "bobby", "Active=0", "Points=10");
		run.Run(LaterStart + "wait 3\npeek ScrollMyMenus ScrollRect.enabled\npeek MyPrincipalMenuUI SwipeMenuControl.enabled");
		run.Shows("-> 10,0,0,0,0,0,0,0", "CautionUserGO: inactive user :(", "ScrollRect.enabled = False", "SwipeMenuControl.enabled = False");
		run.ShowsNot("PlayerPointsMenuText: Points: 10");
	}

	[Fact]
	public void TheRankingListsThePlayersInTheChosenOrderAndMarksTheOwnRow()
	{
		PlayRun run = new PlayRun().Run("activate");
		ServerStore.Set(run, "bobby", "Points=100", "Level=50", "Wins=2", "Rounds=9");
		// Eight more accounts, p1 to p8, with 1000*i points and level i, so p8 leads by points
		// with 8000.
		for (int i = 1; i <= 8; i++) ServerStore.Set(run, "p" + i, "Points=" + (1000 * i), "Level=" + i);
		run.Run("ranking");
		// By points, p8 down to p2 fill Pos 1 to 7; by level, bobby's 50 puts him at Pos 1 and p2
		// ends at Pos 8.
		run.Shows("returnranking.php SelectedOrder=pointsELR&SelectedGame=ELR -> p8,8000,8,0,0,p7", "RankingText: Updating...",
			"Pos: 1", "Name: p8", "Points: 8,000", "Pos: 7", "Name: p2", "RankingText: Ranking", "MaxResultsText: 8",
			"returnranking.php SelectedOrder=levelELR&SelectedGame=ELR -> bobby,100,50,9,2,p8", "Pos: 1", "Name: bobby", "Points: 100", "Level: 50",
			"Partidas: 9", "Vitorias: 2", "Pos: 8", "Name: p2", "Text.color = RGBA(0.990, 0.830, 0.340, 1.000)", "Text.fontSize = 10",
			"MaxResultsText: 7", "== prefs RankingTextSizeSliderConfig = 30");
		// The Pos rows between the points query and the level query belong to the first list;
		// those after the level query belong to the second.
		int first = run.Index("SelectedOrder=pointsELR"), second = run.Index("SelectedOrder=levelELR");
		Assert.Equal(7, run.Lines.Skip(first).Take(second - first).Count(l => l.StartsWith("Pos: ")));
		Assert.Equal(8, run.Lines.Skip(second).Count(l => l.StartsWith("Pos: ")));
	}

	[Fact]
	public void ATypedLineGoesToTheChatAndAnEmptyOneCannotBeSent()
	{
		PlayRun run = new PlayRun().Run("chat");
		// The order matters: the server enables auto messages (1) before the chat connects, the
		// joined line follows, and the send button is off and then on again before the typed line
		// goes out.
		run.Shows("MultiplayerStatusText: Finishing the test with the server :)", "== net disconnect", "iconlinks.php -> http://chatserver.example/icons/fight-arena.png,", "sendautoMSG.php -> 1", "== net connect to chatserver.example:22800",
			"== net connected as player 1", "== rpc OnlineMSG(\"bobby Joined the EndLess Runner\"", "ChatLine(Clone): bobby Joined the EndLess Runner", "ChatButton.active = True",
			"ChatBackground Transform.localPosition = (0.3,", "SendMsgButton.active = False", "SendMsgButton.active = True",
			"== net instantiate ChatLine(Clone)", "== rpc OnlineMSG(\"bobby: hello everyone\"", "ChatLine(Clone): bobby: hello everyone",
			"ChatBackground Transform.localPosition = (11808.");
	}

	[Fact]
	public void TheServerCanTurnTheJoinedLineOff()
	{
		PlayRun run = new PlayRun();
		// The same content-copy approach: with chat-auto-messages 0, sendautoMSG.php answers 0 and
		// no joined line is sent.
		File.WriteAllText(Path.Combine(run.Folder, "GameServer.content"),
			File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.content")).Replace("chat-auto-messages 1", "chat-auto-messages 0"));
		run.Run("include activate\nwait 6");
		run.Shows("sendautoMSG.php -> 0", "== net connected as player 1");
		run.ShowsNot("Joined the EndLess Runner");
	}

	[Fact]
	public void TheSettingsChangeGraphicsSoundAndControlsAndAreKept()
	{
		PlayRun run = new PlayRun().Run("settings");
		// GraphicsConfig saves 4 for maximum and 2 for Medium, which applies quality 1; the
		// options screen sits at -3000 when closed and near 0 when open.
		run.Shows("GraphicsSelectedText: Graphics: maximum", "== prefs GraphicsConfig = 4", "OptionsScreen Transform.localPosition = (0.0, -3000.0, 0.0)",
			"OptionsScreen Transform.localPosition = (0.0, -0.1, 0.0)", "GraphicsSelectedText: Graphics: Medium", "== quality 1", "== prefs GraphicsConfig = 2",
			"== audio volume 0", "== prefs VolumeSetting = 1", "VolumeOn.active = True", "PlayerMovement.ControlType = 1", "== prefs ControlTypeSelected = 1",
			"OptionsScreen Transform.localPosition = (0.0, -2984.");
		// The second start reads the saved prefs, so the volume stays 0 and the graphics stay
		// Medium.
		run.Run(LaterStart + "wait 1\npeek OptionsScreen/VolumeOff GameObject.active");
		run.Shows("== scene InfinityRunning", "== audio volume 0", "GraphicsSelectedText: Graphics: Medium", "VolumeOff.active = False");
	}

	[Fact]
	public void TheLinksOpenTheirPagesAndShareUsesTheAndroidShareSheet()
	{
		PlayRun run = new PlayRun().Run("links");
		run.Shows("== url https://store.example/apps/details?id=com.example.game", "== url https://social.example/game-page",
			"== url https://video.example/channel/game-channel", "== url https://microblog.example/game", "== url https://docs.example/game-rules",
			"== url https://store.example/apps/dev?id=0000000000", "== android android.content.Intent.setAction(\"android.content.Intent.ACTION_SEND\")",
			"== android android.content.Intent.setType(\"text/plain\")", "currentActivity.startActivity(android.content.Intent)",
			"== url http://m.me/ExamplePage", "Tutorials/Tip.active = False");
		// Seven url lines, the six pages plus the m.me link; sharing goes through the Android
		// intent and opens no url.
		Assert.Equal(7, run.Lines.Count(l => l.StartsWith("== url ")));
	}

	[Fact]
	public void TheNewsAndBillboardsComeFromTheServerInThePlayersLanguage()
	{
		string home = AppDomain.CurrentDomain.BaseDirectory;
		PlayRun run = new PlayRun().Run("news-billboards");
		run.Shows("msgforuser.php -> Bem-vindo de volta!,Welcome back!,", "list.php -> http://adboards.example/ads/board1.png,",
			"GET http://adboards.example/ads/board6.png -> picture board6.png", "MsgsText: ", "MsgsText2: ");
		ShowsNews(run, 1);
		// The second run reuses the news steps with activate.txt inlined and the Spanish language
		// button swapped in, so ShowsNews checks index 2.
		run = new PlayRun().Run(File.ReadAllText(Path.Combine(home, "steps", "news-billboards.txt"))
			.Replace("include activate", File.ReadAllText(Path.Combine(home, "steps", "activate.txt")).Replace("SelectedEnglishLanguage", "SelectedEspanhaLanguage")));
		ShowsNews(run, 2);
	}

	// Each ticker line shows one of its messages (GameServer.content's "news 1|2" lines) in the language (0 PT, 1 EN, 2 ES).
	static void ShowsNews(PlayRun run, int language)
	{
		// Lines read like "news 1 PT|EN|ES"; Substring(7) drops the "news N " prefix, which holds
		// only for a one-digit ticker number.
		string[] news = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.content")).Where(l => l.StartsWith("news ")).ToArray();
		foreach (string line in new[] { "1", "2" })
		{
			// The first line printed for each ticker; its text after ": " must be one of that
			// ticker's messages in the chosen language.
			string shown = run.Lines.First(l => l.StartsWith(line == "1" ? "MsgsText: " : "MsgsText2: "));
			Assert.Contains(shown.Substring(shown.IndexOf(": ") + 2), news.Where(l => l.StartsWith("news " + line + " ")).Select(l => l.Substring(7).Split('|')[language]));
		}
	}

	[Fact]
	public void EscapeAsksBeforeQuitting()
	{
		PlayRun run = new PlayRun().Run("quit");
		run.Shows("DesejaSairJogoTextGO: Are you sure? play more :)", "ExitGame.active = True", "ExitGame.active = False", "== net disconnect", "== quit");
		// IndexOf finds the raw step echo, which Index would skip; the exit call must come before
		// the quit.
		Assert.True(run.Lines.IndexOf("> call MyPrincipalMenuUI GoToExitGame") < run.Index("== quit"));
	}
}

// The web-server stand-in's account store (GameServer.accounts in the run's folder, a line an account,
// tab-separated): a test sets an account's fields as the server's database would hold them.
static class ServerStore
{
	/// <summary>
	/// The column order of GameServer.accounts; Set maps a field name to its column through its
	/// index here.
	/// </summary>
	static readonly string[] Fields = { "User", "Password", "Email", "Code", "Created", "Active", "Points", "Level", "Wins", "Rounds", "Special1", "Special2", "Special3", "Kit" };

	public static void Set(PlayRun run, string user, params string[] values)
	{
		string file = Path.Combine(run.Folder, "GameServer.accounts");
		// Blank lines are dropped, and a missing file starts an empty store.
		List<string[]> accounts = File.Exists(file) ? File.ReadAllLines(file).Where(l => l != "").Select(l => l.Split('\t')).ToList() : new List<string[]>();
		string[] a = accounts.FirstOrDefault(x => x[0] == user);
		// A new account gets defaults (password pw, an example.com email, Active 1, every counter
		// 0), so a test sets only the fields it checks.
		if (a == null) accounts.Add(a = new[] { user, "pw", user + "@example.com", "code", "", "1", "0", "0", "0", "0", "0", "0", "0", "0" });
		// Each value is Name=Value; a name not in Fields gives index -1 and throws, and a value
		// containing a second "=" is cut at it.
		foreach (string v in values) { string[] kv = v.Split('='); a[Array.IndexOf(Fields, kv[0])] = kv[1]; }
		// Rewrites the whole file, one tab-joined account per line, for the next run to read.
		File.WriteAllLines(file, accounts.Select(x => string.Join("\t", x)));
	}
}
