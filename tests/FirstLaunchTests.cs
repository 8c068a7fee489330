/*
 * Drives a first start and then a later start in one folder, so the later start sees the
 * PlayerPrefs the first one saved, and checks the intro banner's touch gating by the order of the
 * printed lines.
 */
using Xunit;

// The first launch (logos, language choice) and the intro banner, from the start.
public class FirstLaunchTests
{
	[Fact]
	public void FirstLaunchSavesTheLanguageAndALaterStartSkipsTheChoice()
	{
		PlayRun run = new PlayRun().Run("first-launch");
		run.Shows("== scene SplashScreen", "== prefs DeleteAll", "== prefs Redoregistration = 1", "== prefs FirsTimeConfig = 1",
			"== prefs UserSelectedLanguage = 1", "== scene Intro", "ToqueAquiText: Tap the screen to start");

		run.Run("until \"== scene Intro\" 10");
		run.Shows("== scene SplashScreen", "== scene Intro");
		// The later start writes no PlayerPrefs at all, which shows that the first-launch language
		// choice was skipped.
		run.ShowsNot("== prefs");
	}

	[Fact]
	public void TheBannerIgnoresAnEarlyTouchAndALaterOneLoadsLoadingScreen()
	{
		PlayRun run = new PlayRun().Run("intro-banner");
		run.Shows("== scene Intro", "BannerEffects.CanTouch = False", "BannerEffects.CanTouch = True", "== scene LoadingScreen");
		Assert.True(run.Index("== scene LoadingScreen") > run.Index("BannerEffects.CanTouch = True"));
	}
}
