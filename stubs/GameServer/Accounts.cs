// Stand-in for the game web server's database: the accounts (name, password, e-mail, activation
// code, active flag, points, level, wins, rounds, special kits, chosen kit), kept in the file
// GameServer.accounts beside the PlayerPrefs file (the folder of the setting UNITY_PLAYERPREFS,
// else the working folder), so that a later start knows the users.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GameServer
{
	public class Account
	{
		public string User = "", Password = "", Email = "", Code = "", Created = "";
		public bool Active;
		public float Points;
		public int Level, Wins, Rounds, Special1, Special2, Special3, Kit;

		internal string Line()
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			return string.Join("\t", new[] { User, Password, Email, Code, Created, Active ? "1" : "0", Points.ToString(inv),
				Level.ToString(inv), Wins.ToString(inv), Rounds.ToString(inv), Special1.ToString(inv), Special2.ToString(inv),
				Special3.ToString(inv), Kit.ToString(inv) }.Select(s => s.Replace("\t", " ").Replace("\n", " ")).ToArray());
		}
		internal static Account Parse(string line)
		{
			string[] p = line.Split('\t');
			Func<int, int> n = i => int.Parse(p[i], CultureInfo.InvariantCulture);
			return new Account { User = p[0], Password = p[1], Email = p[2], Code = p[3], Created = p[4], Active = p[5] == "1",
				Points = float.Parse(p[6], CultureInfo.InvariantCulture), Level = n(7), Wins = n(8), Rounds = n(9),
				Special1 = n(10), Special2 = n(11), Special3 = n(12), Kit = n(13) };
		}
	}

	public static class Accounts
	{
		static List<Account> all;

		public static string FilePath
		{
			get
			{
				string prefs = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				string folder = string.IsNullOrEmpty(prefs) ? Environment.CurrentDirectory : Path.GetDirectoryName(Path.GetFullPath(prefs));
				return Path.Combine(folder, "GameServer.accounts");
			}
		}

		public static List<Account> All
		{
			get
			{
				if (all == null)
					all = File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => l.Trim() != "").Select(Account.Parse).ToList() : new List<Account>();
				return all;
			}
		}

		// Names and e-mails are matched without case, as the server's database does.
		public static Account Named(string user) { return All.FirstOrDefault(a => string.Equals(a.User, user, StringComparison.OrdinalIgnoreCase)); }
		public static Account WithEmail(string email) { return All.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)); }
		// The account whose name and password these are, or null.
		public static Account SignedIn(string user, string password)
		{
			Account a = Named(user);
			return a != null && a.Password == password ? a : null;
		}

		public static void Add(Account a) { All.Add(a); Save(); }
		public static void Save() { File.WriteAllLines(FilePath, All.Select(a => a.Line()).ToArray()); }
	}
}
