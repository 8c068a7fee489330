/*
 * Exercises the minigames front end by running PlayRun scripts and checking the logged lines. The
 * OBB tests call Run with a start scene and environment variables: UNITY_DATA_PATH decides whether
 * the expansion file counts as present, and UNITY_EXTERNAL_STORAGE decides where a download goes.
 * Storage places that folder under the run's own folder. A second Run on the same PlayRun can
 * therefore find what the first one downloaded. The other tests start from the obb-present script
 * and go on to the main menu, options or practice.
 */
using System.Linq;
using System.IO;
using Xunit;

// The minigames front end: OBB check and download, LoadingScreenMenus, the main menu, options
// and practice, through the start's runner and its step files.
public class MinigamesMenuTests
{
	/// <summary>
	/// Expansion file name placed under /mnt/obb in UNITY_DATA_PATH, so the check finds the content
	/// present.
	/// </summary>
	const string Obb = "main.6.com.FightArenaMiniGames.FightArenaMiniGames2.obb";

	const string ToPracticeMenu = "include obb-present\nclick PracticeButtonGO\nuntil \"== scene PracticeMenu\" 1\n";
	/// <summary>
	/// Keeps the downloaded file inside this run's folder, so tests do not share it and a later
	/// start of the same run sees it.
	/// </summary>
	static string Storage(PlayRun run) { return "UNITY_EXTERNAL_STORAGE=" + Path.Combine(run.Folder, "sdcard"); }

	[Fact]
	public void ObbPresentGoesOnToTheMainMenu()
	{
		PlayRun run = new PlayRun();
		// Run takes the steps, the first scene and then the environment settings.
		run.Run("obb-present", "FAOBBDownload", Storage(run), "UNITY_DATA_PATH=/mnt/obb/" + Obb);
		run.Shows("== scene FAOBBDownload", "VerificandoConteudoText: Conteudo ok...", "== scene LoadingScreenMenus", "== scene PrincipalMenu");
		run.ShowsNot("obb downloaded");
	}

	[Fact]
	public void ObbAbsentIsDownloadedAndALaterStartFindsIt()
	{
		PlayRun run = new PlayRun();
		// An apk path as the data path means the content is absent, so the download is offered.
		run.Run("obb-download", "FAOBBDownload", Storage(run), "UNITY_DATA_PATH=/data/app/game.apk");
		run.Shows("show DownloadButton: Baixar", "PrincipalText: Conteudo esta sendo baixado", "== obb downloaded",
			"== www load file://", "PrincipalText: Download concluido, iniciando o jogo...", "== scene LoadingScreenMenus", "== scene PrincipalMenu");
		run.ShowsNot("== exception");
		// Same PlayRun and storage: the file saved by the first run must be found, with no second
		// download.
		run.Run("wait 3", "FAOBBDownload", Storage(run), "UNITY_DATA_PATH=/data/app/game.apk");
		run.Shows("PrincipalText: Download concluido, iniciando o jogo...", "== scene PrincipalMenu");
		run.ShowsNot("obb downloaded");
	}

	[Fact]
	public void WithoutExternalStorageTheDownloadNeverGoesOn()
	{
		// An empty storage variable leaves no place to save. The download button then only shows
		// the message and never leaves the scene.
		PlayRun run = new PlayRun().Run("wait 4.5\nclick DownloadButton\nwait 3", "FAOBBDownload", "UNITY_EXTERNAL_STORAGE=");
		run.Shows("GUI: External storage is not available!", "PrincipalText: Conteudo esta sendo baixado");
		run.ShowsNot("obb downloaded");
		run.ShowsNot("== scene LoadingScreenMenus");
	}

	[Fact]
	public void MainMenuBotsPlayAndItsButtonsLeadToOptionsPracticeAndLobby()
	{
		PlayRun run = new PlayRun().Minigames("minigames-menu");
		run.Shows("PlayerMenuP1 PlayerMovementIA.Atualspeed = 3", "PlayerMenuP4 Player4MovementIA.Atualspeed = 3",
			"== scene OptionsMenu", "== scene PrincipalMenu", "== scene PracticeMenu", "== scene PrincipalMenu",
			"== scene LoadingScreenMenus", "== scene MultiPlayerMenu");
		run.ShowsNot("== exception");
		run.ShowsNot("step error");
	}

	[Fact]
	public void OptionsChangeLabelsMeshesAndQualityAndSaveNothing()
	{
		PlayRun run = new PlayRun().Minigames("options");
		run.Shows("GraphicsSelectedText: Baixo", "PlayerP1 SkinnedMeshRenderer.sharedMesh = FootballerLow",
			"PlayerP4 SkinnedMeshRenderer.sharedMesh = FootballerLow", "BolaPraia8 MeshFilter.sharedMesh = BolaPraia8Low",
			"TexturesSelectedText: Maximo", "== quality 3", "LanguageSelectedText: Espanol", "FPS.active = True",
			"Light.shadows = Hard", "Canvas/BackToMenu.active = True", "== scene LoadingScreenMenus", "== scene PrincipalMenu");
		run.ShowsNot("== prefs");
		run.ShowsNot("== exception");
		// A toggle turned off again left its field at 1.
		run.Minigames("include obb-present\nclick OptionsButtonGO\nuntil \"== scene OptionsMenu\" 1\ntoggle ShowFPSToggle on\nwait 0.1\n"
			+ "peek Options Options.ShowFPSValue\ntoggle ShowFPSToggle off\nwait 0.1\npeek Options Options.ShowFPSValue");
		run.Shows("Options.ShowFPSValue = 1", "Options.ShowFPSValue = 0");
	}

	[Fact]
	public void PracticeThrowsMovesAndLeavesToTheMenu()
	{
		PlayRun run = new PlayRun().Minigames("practice");
		run.Shows("== scene PracticeMenu", "MiniGameSelectedText: Danger Bridge", "MiniGameSelectedText: Fight Arena",
			"== scene LoadingScreenMenus", "== scene FightArenaPractice", "TakeObjectPractice.Pegou = True",
			"BolaPraia Rigidbody.velocity = (0.0, 0.0, 30.0)", "PlayerMovementPractice.Atualspeed = 1.5",
			"PlayerMovementPractice.Atualspeed = 3.5", "AnimationEstado = 7", "PlayerP1 Rigidbody.velocity = (0.0, 10.0, 0.0)",
			"AnimationEstado = 9", "BolaPraia Rigidbody.velocity = (11.0, 0.0, 0.0)",
			"SimNaoText: Voltar ao menu principal?", "== scene LoadingScreenMenus", "== scene PrincipalMenu");
		run.ShowsNot("== exception");
	}

	[Fact]
	public void OnlyTheArenaMinigameStartsPractice()
	{
		string steps = "";
		// Six steps move past Fight Arena through the other six minigames. Each step tries to
		// start practice, and none may leave the practice menu.
		for (int i = 1; i <= 6; i++) steps += "call PracticeMode IncreaseMiniGameSelected\nwait 0.1\ncall PracticeMode CallPracticeMode\nwait 1.2\n";
		PlayRun run = new PlayRun().Minigames(ToPracticeMenu + steps + "peek Canvas/SetaDireita GameObject.active");
		run.Shows("Danger Bridge", "Olympic Race", "Capture The Flag", "Cannon War", "Bomber Challenge", "Soccer Funny", "SetaDireita.active = False");
		// Only lines after entering PracticeMenu are checked, because the start itself passes
		// through LoadingScreenMenus.
		Assert.DoesNotContain(run.Lines.Skip(run.Index("== scene PracticeMenu")), l => l.Contains("== scene LoadingScreenMenus"));
	}

	[Fact]
	public void PracticeThrowNeedsAHeldBallAndJumpNeedsTheGround()
	{
		// Throw is pressed with no ball held and then jump is pressed. Neither may set its flag,
		// and the player's velocity must stay zero.
		PlayRun run = new PlayRun().Minigames(ToPracticeMenu + "call PracticeMode CallPracticeMode\nuntil \"== scene FightArenaPractice\" 5\nwait 1.5\nclick TouchButton1\nframes 2\npeek PlayerMovementPractice.IsThrowObject\n"
			+ "click TouchButton3\nwait 0.5\npeek PlayerMovementPractice.Jump\npeek PlayerP1 Rigidbody.velocity");
		run.Shows("PlayerMovementPractice.IsThrowObject = False", "PlayerMovementPractice.Jump = False", "PlayerP1 Rigidbody.velocity = (0.0, 0.0, 0.0)");
	}
}
