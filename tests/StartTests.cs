using Xunit;

// The start runs the first scene, "SplashScreen", through its own runner and scene table.
public class StartTests
{
	[Fact]
	public void SplashScreenRunsItsScripts()
	{
		PlayRun run = new PlayRun().Run("peek Logos/StudioLogo GameObject.active\nwait 4\npeek ControlObjectsFreeAndPaidVersion.paidVersion\npeek ControlObjectsFreeAndPaidVersion.versionGame\npeek Logos/StudioLogo GameObject.active");
		run.Shows("== scene SplashScreen", "Logos/StudioLogo.active = False",
			"ControlObjectsFreeAndPaidVersion.paidVersion = False", "ControlObjectsFreeAndPaidVersion.versionGame = \"5.7.2\"",
			"Logos/StudioLogo.active = True");
	}
}
