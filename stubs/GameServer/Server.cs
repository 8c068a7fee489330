// Stand-in for the game's web server: the PHP pages the game posts to (allgames/ account and
// ranking pages, the kit pages) and the GET pages of the chat, billboard and news hosts, answered
// in process from the account store (Accounts.cs) and the server's content (Content.cs). The
// start registers Server.Answer with Hosts.Serve("GameServer", ...); the Hosts setting maps the
// code's hosts to it. The e-mails the server would send are printed as "== mail to ADDRESS: ...".
// A page is found by its file name; to serve another, add it to Pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace GameServer
{
	public static class Server
	{
		const string Taken = "usuario ja existe", Invalid = "Username ou password invalido", NotFound = "cadastro nao encontrado";

		public static readonly Dictionary<string, Func<Dictionary<string, string>, string>> Pages =
			new Dictionary<string, Func<Dictionary<string, string>, string>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "checkuserexist.php", f => Accounts.Named(User(f)) != null || Accounts.WithEmail(Field(f, "DigitedEmailInGame")) != null ? Taken : "ok" },
			{ "addnewuser.php", AddNewUser },
			{ "loginuser.php", f => SignedIn(f) != null ? "ok" : Invalid },
			{ "CheckUserActive.php", f => SignedIn(f) != null && SignedIn(f).Active ? "1" : "0" },
			{ "CheckActivationCode.php", f => SignedIn(f) != null ? SignedIn(f).Code.ToLowerInvariant() : Invalid },
			{ "CheckActivationCodeForAutoLogin.php", f => SignedIn(f) != null ? SignedIn(f).Code : "" },
			{ "ActiveUser.php", f => Change(SignedIn(f), a => a.Active = Field(f, "StatusUserInGame") == "1", Invalid) },
			{ "CheckActivationCodeForResetPassword.php", ResetPasswordCode },
			{ "UpdateNewPassword.php", f => Change(Accounts.WithEmail(Field(f, "DigitedEmailInGame")), a => a.Password = Field(f, "DigitedPasswordInGame"), NotFound) },
			{ "returnmystatus.php", MyStatus },
			{ "returnmyposition.php", f => string.Join(",", Ranked("pointsELR").Select(a => a.User).ToArray()) },
			{ "returnranking.php", Ranking },
			{ "checkkitselected.php", f => SignedIn(f) != null ? SignedIn(f).Kit.ToString(CultureInfo.InvariantCulture) : "0" },
			{ "updatescores.php", UpdateScores },
			{ "updatekitselected.php", f => Change(SignedIn(f), a => a.Kit = int.Parse(Field(f, "KitOlympicRaceSelectedInGame"), CultureInfo.InvariantCulture), Invalid) },
			{ "versiongame.php", f => Content.Version(Field(f, "SelectedGame")) },
			{ "iconlinks.php", f => string.Join(",", Content.ChatIcons.ToArray()) },
			{ "sendautoMSG.php", f => Content.ChatAutoMessages ? "1" : "0" },
			{ "list.php", f => string.Join(",", Content.Billboards.ToArray()) },
			{ "msgforuser.php", f => string.Join(",", Content.News("1").Concat(Content.News("2")).Concat(new[] { Content.NewsColour("news-color"), Content.NewsColour("news-outline") }).ToArray()) },
		};

		// The answer to a request (url, posted fields).
		public static string Answer(string url, Dictionary<string, string> fields)
		{
			string page = new Uri(url).Segments.Last();
			Func<Dictionary<string, string>, string> answer;
			if (Pages.TryGetValue(page, out answer)) return answer(fields);
			if (Content.IsPicture(url)) return "picture " + page;
			throw new InvalidOperationException("no page " + url);
		}

		public static string Field(Dictionary<string, string> f, string name) { string v; return f.TryGetValue(name, out v) ? v : ""; }
		static string User(Dictionary<string, string> f) { return Field(f, "DigitedUsernameInGame"); }
		public static Account SignedIn(Dictionary<string, string> f) { return Accounts.SignedIn(User(f), Field(f, "DigitedPasswordInGame")); }
		static string Change(Account a, Action<Account> change, string failure)
		{
			if (a == null) return failure;
			change(a);
			Accounts.Save();
			return "ok";
		}
		static void Mail(string to, string text) { Engine.Log("== mail to " + to + ": " + text); }

		static string AddNewUser(Dictionary<string, string> f)
		{
			string email = Field(f, "DigitedEmailInGame");
			if (Accounts.Named(User(f)) != null || Accounts.WithEmail(email) != null) return Taken;
			Account a = new Account { User = User(f), Password = Field(f, "DigitedPasswordInGame"), Email = email,
				Code = Field(f, "DigitedActivationCodeInGame"), Created = Field(f, "DigitedAccountDataInGame") };
			Accounts.Add(a);
			Mail(email, "welcome " + a.User + ", your activation code is " + a.Code);
			return "ok";
		}

		static string ResetPasswordCode(Dictionary<string, string> f)
		{
			Account a = Accounts.WithEmail(Field(f, "DigitedEmailInGame"));
			if (a == null) return NotFound;
			Mail(a.Email, a.User + ", the code to change your password is " + a.Code);
			return a.Code + "," + a.User;
		}

		// The status in the code's order elsewhere (the ranking rows, the score upload): rounds before wins.
		static string MyStatus(Dictionary<string, string> f)
		{
			Account a = SignedIn(f);
			if (a == null) return Invalid;
			return string.Join(",", new object[] { a.Points, a.Level, a.Rounds, a.Wins, a.Special1, a.Special2, a.Special3, a.Active ? 1 : 0 }
				.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray());
		}

		// A round's score: its points, rounds and wins add up in the account; its level is kept when
		// it is the best reached. A field not posted counts 0.
		static string UpdateScores(Dictionary<string, string> f)
		{
			Func<string, int> n = name => Field(f, name) == "" ? 0 : int.Parse(Field(f, name), CultureInfo.InvariantCulture);
			return Change(SignedIn(f), a =>
			{
				a.Points += n("PointsUserInGame");
				a.Level = Math.Max(a.Level, n("LevelUserInGame"));
				a.Rounds += n("RoundsUserInGame");
				a.Wins += n("WinsUserInGame");
			}, Invalid);
		}

		// The accounts, best first by SelectedOrder (pointsELR, levelELR or winsELR).
		static IEnumerable<Account> Ranked(string order)
		{
			Func<Account, float> key = order == "levelELR" ? a => a.Level : order == "winsELR" ? (Func<Account, float>)(a => a.Wins) : a => a.Points;
			return Accounts.All.OrderByDescending(key);
		}
		static string Ranking(Dictionary<string, string> f)
		{
			return string.Join(",", Ranked(Field(f, "SelectedOrder")).Select(a => string.Join(",", new[] { a.User, ((int)a.Points).ToString(CultureInfo.InvariantCulture),
				a.Level.ToString(CultureInfo.InvariantCulture), a.Rounds.ToString(CultureInfo.InvariantCulture), a.Wins.ToString(CultureInfo.InvariantCulture) })).ToArray());
		}
	}
}
