using System;
using System.IO;
using System.Linq;
using Xunit;

// The character panel and the kits. The unlock rules: kit 0 free, kits 1-3 above level
// 80/90/100, kits 11-13 by the server's specials, the paid kits only with a store balance, which
// only a test's own call to the store stand-in can give (in this process: see the last test).
[Collection("Store in process")]
public class KitTests
{
	const string Bob = "DigitedUsernameInGame=bobby&DigitedPasswordInGame=secret1";
	const string OpenPanel = "include auto-login\nwait 6\ncall MyPrincipalMenuUI CallCustomizeCharacter\nwait 1\n";
	const string NextKit = "click NextKitButtonGO\nframes 1\n", Peek = "peek PrincipalMenu KitPlayerMenu.KitUnlocked\n";

	static string[] Unlocked(PlayRun run) { return run.Lines.Where(l => l.Contains("KitPlayerMenu.KitUnlocked = ")).Select(l => l.Split(' ').Last()).ToArray(); }
	static string Times(int n, string steps) { return string.Concat(Enumerable.Repeat(steps, n)); }

	[Fact]
	public void CustomisingTurnsThePlayerAndShowsTheKitsLockState()
	{
		PlayRun run = new PlayRun().Run("customise-kit");
		run.Shows("checkkitselected.php " + Bob + "&SelectedGame=ELR -> 0", "RotateWithMouse.enabled = True", "Camera Transform.position = (1.9, 2.0, -4.2)",
			"Transform.eulerAngles = (0.0, 220.0, 0.0)", "UsingKit.active = True", "NameKitText: Level > 80", "KitUnlocked = False",
			"BuyKitButtonGO.active = False", "NameKitText: Person. 1", "KitUnlocked = False", "BuyKitButtonGO.active = True",
			"RotateWithMouse.enabled = False", "Transform.eulerAngles = (0.0, 270.0, 0.0)");
		run.ShowsNot("== exception KitPlayerMenu");
	}

	[Fact]
	public void AnUnlockedKitIsUsedAndTheServerKeepsIt()
	{
		PlayRun run = new PlayRun().Run("activate");
		ServerStore.Set(run, "bobby", "Level=81");
		run.Run("use-kit");
		run.Shows("NameKitText: Level > 80", "KitUnlocked = True", "updatekitselected.php " + Bob + "&KitOlympicRaceSelectedInGame=1&SelectedGame=ELR -> ok",
			"UsingKit.active = True", "KitPlayerMenu.KitOlympicRaceSelected = 1");
		run.Run("include auto-login\nwait 2\npeek KitPlayerMenu.KitOlympicRaceSelected");
		run.Shows("checkkitselected.php " + Bob + "&SelectedGame=ELR -> 1", "KitPlayerMenu.KitOlympicRaceSelected = 1");
	}

	[Fact]
	public void TheLevelKitsNeedALevelAbove80And90And100()
	{
		PlayRun run = new PlayRun().Run("activate");
		foreach (var c in new[] { Tuple.Create("80", "False False False"), Tuple.Create("90", "True False False"), Tuple.Create("100", "True True False"), Tuple.Create("101", "True True True") })
		{
			ServerStore.Set(run, "bobby", "Level=" + c.Item1);
			run.Run(OpenPanel + Times(3, NextKit + Peek));
			Assert.Equal(c.Item2, string.Join(" ", Unlocked(run)));
		}
	}

	[Fact]
	public void TheSpecialKitsFollowTheServer()
	{
		PlayRun run = new PlayRun().Run("activate");
		ServerStore.Set(run, "bobby", "Special2=1");
		run.Run(OpenPanel + Times(10, NextKit) + Times(3, NextKit + Peek));
		run.Shows("returnmystatus.php " + Bob + "&SelectedGame=ELR -> 0,0,0,0,0,1,0,1");
		Assert.Equal("False True False", string.Join(" ", Unlocked(run)));
	}

	[Fact]
	public void APaidKitStaysLockedWithTheBuyButton()
	{
		PlayRun run = new PlayRun().Run("paid-kit-locked");
		run.Shows("NameKitText: Person. 1", "ComunicateWithStore.OLYKIT4OwnedBool = False", "KitUnlocked = False", "BuyKitButtonGO.active = True", "UseKitButtonGO.active = False");
	}

	// The store stand-in answers unpaid to every start: no setting, file or step gives a balance.
	// Only a call in the same process can, so this test runs the start inside its own process
	// (Play.Program.Main) after giving the player kit 4 through the stand-in (StoreInventory.GiveItem),
	// and the game's own ComunicateWithJS, ComunicateWithStore and KitPlayerMenu unlock the kit; kit 5
	// stays locked.
	[Fact]
	public void APaidKitUnlocksOnlyWhenTheStoreHoldsIt()
	{
		PlayRun run = new PlayRun();
		string steps = Path.Combine(run.Folder, "steps.txt");
		File.WriteAllText(steps, "include paid-kit-locked\n" + NextKit + "call PrincipalMenu ChangeTextureOlympicRace\nframes 1\n" + Peek);
		Soomla.Store.StoreInventory.GiveItem("OLYKIT4", 1);
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(run.Folder, "PlayerPrefs.prefs"));
		Console.SetOut(output);
		try { Assert.Equal(0, Play.Program.Main(new[] { steps })); }
		finally { Console.SetOut(console); Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", null); }
		run.Lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
		run.Shows("NameKitText: Person. 1", "ComunicateWithStore.OLYKIT4OwnedBool = True", "KitUnlocked = True", "BuyKitButtonGO.active = False",
			"UseKitButtonGO.active = True", "NameKitText: Person. 2", "KitUnlocked = False");
	}
}

[CollectionDefinition("Store in process", DisableParallelization = true)]
public class StoreInProcess { }
