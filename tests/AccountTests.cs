/*
 * Each test drives a PlayRun with a named step script, or an edited copy of one, and checks the
 * printed lines: web requests with their answers, prefs writes, mails, text changes and scene
 * loads. A second device is a second Run on the same PlayRun with its own prefs file under
 * run.Folder, and the later checks rely on the accounts made by the first Run. A run without a
 * server passes an empty hosts file, so every request fails.
 */
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// Registering, activating, logging in, auto-login, resetting the password, playing without an
// account and the Facebook sign-in, from the start, against the web-server stand-in's accounts.
public class AccountTests
{
	/// <summary>
	/// The login form's fields up to the password, so one constant serves for each password tried
	/// (secret1, secret2, newpass1).
	/// </summary>
	const string Bob = "DigitedUsernameInGame=bobby&DigitedPasswordInGame=";

	/// <summary>
	/// Reads steps/&lt;name&gt;.txt beside the test assembly, so a test can edit a script's text
	/// before running it.
	/// </summary>
	static string StepFile(string name) { return File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "steps", name + ".txt")); }

	[Fact]
	public void RegisteringAddsTheUserAndMailsTheCodeTheGameMade()
	{
		PlayRun run = new PlayRun().Run("register");
		// The code comes from the ten word characters the game saves as ActivationCode; the same
		// value must then appear in the mail and in the request that sends it.
		string code = Regex.Match(string.Join("\n", run.Lines), "== prefs ActivationCode = \"(\\w{10})\"").Groups[1].Value;
		run.Shows("MsgforUserCreateUser: Password and C.Password fields do not match", "OkButtonCreateUser.active = False",
			"MsgforUserCreateUser: Fill in your details to continue", "OkButtonCreateUser.active = True",
			"checkuserexist.php DigitedUsernameInGame=bobby&DigitedEmailInGame=bob@example.com&DigitedLastVersionInGame=NewGame -> ok",
			"== mail to bob@example.com: welcome bobby, your activation code is " + code,
			"&DigitedActivationCodeInGame=" + code + " -> ok",
			"MsgforUserCreateUser: User successfully Joined", "== prefs PlayerUsername = \"bobby\"", "== prefs PlayerPass = \"secret1\"",
			"== prefs PlayerEmail = \"bob@example.com\"", "LoadingScreenAndMyName.LoginUserGOCenter = True");
	}

	[Fact]
	public void ATakenNameIsRefused()
	{
		PlayRun run = new PlayRun().Run("register");
		// The name differs only in case and the password and email are new, so the expected
		// refusal rests on the name alone, matched regardless of case.
		string steps = StepFile("register").Replace("\"bobby\"", "\"Bobby\"").Replace("secret", "other").Replace("bob@", "other@");
		// A fresh prefs file, so this device has none of the first one's saved login.
		run.Run(steps, "SplashScreen", "UNITY_PLAYERPREFS=" + Path.Combine(run.Folder, "phone2.prefs"));
		run.Shows("checkuserexist.php DigitedUsernameInGame=Bobby&DigitedEmailInGame=other@example.com&DigitedLastVersionInGame=NewGame -> usuario ja existe",
			"MsgforUserCreateUser: User or email are already being used");
		run.ShowsNot("addnewuser.php");
	}

	[Fact]
	public void TheMailedCodeActivatesTheAccountAndAWrongOneIsRefused()
	{
		PlayRun run = new PlayRun().Run("activate");
		run.Shows("CheckUserActive.php " + Bob + "secret1 -> 0", "TypeCodeGOCenter = True", "CheckActivationCode.php", "ReturnCodeText: Invalid code",
			"ReturnCodeText: User Enabled", "ActiveUser.php " + Bob + "secret1&StatusUserInGame=1 -> ok",
			"== prefs jknn1kn23n974jfkjkuoi93u8hu = 1", "== prefs AutoLogin = 1", "== scene InfinityRunning");
		// The wrong code is tried first; a single ActiveUser.php request shows it activated
		// nothing.
		Assert.Equal(1, run.Lines.FindAll(l => l.Contains("ActiveUser.php")).Count);
	}

	[Fact]
	public void LoggingInOnASecondDeviceRefusesAWrongPasswordAndFindsTheAccountActive()
	{
		PlayRun run = new PlayRun().Run("activate");
		// The account is already active here, which is why no activation code is asked for.
		run.Run("login", "SplashScreen", "UNITY_PLAYERPREFS=" + Path.Combine(run.Folder, "phone2.prefs"));
		run.Shows("loginuser.php " + Bob + "secret2 -> Username ou password invalido", "MsgforUserLoginUser: Username or password is invalid",
			"loginuser.php " + Bob + "secret1 -> ok", "MsgforUserLoginUser: Logged in successfully :)", "== prefs PlayerPass = \"secret1\"",
			"CheckUserActive.php " + Bob + "secret1 -> 1", "== prefs jknn1kn23n974jfkjkuoi93u8hu = 1", "== prefs AutoLogin = 1", "== scene InfinityRunning");
		run.ShowsNot("CheckActivationCode");
	}

	[Fact]
	public void ALaterStartLogsInByItself()
	{
		PlayRun run = new PlayRun().Run("activate").Run("auto-login");
		run.Shows("AutoLoginText: Hello again bobby", "AutoLoginGOCenter = True", "== scene InfinityRunning");
		// Only the lines before the game scene are checked: auto-login must come from saved prefs
		// with no web request.
		Assert.DoesNotContain(run.Lines.Take(run.Index("== scene InfinityRunning")), l => l.StartsWith("== www"));
	}

	[Fact]
	public void AForgottenPasswordIsResetWithTheMailedCode()
	{
		PlayRun run = new PlayRun().Run("reset-password");
		// Taken from the mail, since the reset code is never saved in prefs; the server's answer
		// must then carry it followed by the name.
		string code = Regex.Match(string.Join("\n", run.Lines), "your activation code is (\\w{10})").Groups[1].Value;
		run.Shows("CheckActivationCodeForResetPassword.php DigitedEmailInGame=nobody@example.com -> cadastro nao encontrado",
			"PrincipalTextForgetPassword: Registration not found", "== mail to bob@example.com: bobby, the code to change your password is " + code,
			"DigitedEmailInGame=bob@example.com -> " + code + ",bobby", "PrincipalTextForgetPassword: Enter the code you received in the email",
			"PrincipalTextForgetPassword: Enter the new password", "UpdateNewPassword.php DigitedEmailInGame=bob@example.com&DigitedPasswordInGame=newpass1 -> ok",
			"PrincipalTextForgetPassword: Password changed successfully", "LoginUserGOCenter = True",
			"loginuser.php " + Bob + "newpass1 -> ok", "MsgforUserLoginUser: Logged in successfully :)");
	}

	[Fact]
	public void PlayingWithoutAnAccountStartsTheGame()
	{
		PlayRun run = new PlayRun().Run("play-without-account");
		run.Shows("== scene LoadingScreen", "== scene InfinityRunning", "LoadingScreenAndMyName.enterWithoutCadastro = True");
		Assert.DoesNotContain(run.Lines.Take(run.Index("== scene InfinityRunning")), l => l.StartsWith("== www"));
		run.ShowsNot("allgames/");
	}

	[Fact]
	public void FacebookSignInStartsTheGame()
	{
		PlayRun run = new PlayRun().Run("facebook-login");
		run.Shows("== scene LoadingScreen", "== facebook login public_profile -> ok", "== scene InfinityRunning");
	}

	[Fact]
	public void WithNoServerAnswerTheGameGoesOnWithoutAnAccount()
	{
		PlayRun run = new PlayRun();
		// An empty hosts file maps no host, so every WWW ends with "Couldn't resolve host name"
		// and logs "-> error".
		File.WriteAllText(Path.Combine(run.Folder, "hosts.txt"), "");
		// The extra until step waits up to 10 for the game scene, which must still load after the
		// failure.
		run.Run(StepFile("register") + "\nuntil \"== scene InfinityRunning\" 10", "SplashScreen", "UNITY_HOSTS=" + Path.Combine(run.Folder, "hosts.txt"));
		run.Shows("checkuserexist.php DigitedUsernameInGame=bobby&DigitedEmailInGame=bob@example.com&DigitedLastVersionInGame=NewGame -> error", "MsgforUserCreateUser: Could not communicate with the server",
			"LoginUserGOCenter = False", "== scene InfinityRunning");
		// Nothing of the account is saved when the server never answered.
		run.ShowsNot("== prefs PlayerUsername");
	}
}
