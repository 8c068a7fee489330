// Stand-in for the game web server's content besides the accounts: the current version of each
// game, the chat's minigame icons and auto-message switch, the billboards' pictures and the news
// ticker's messages. Kept in the data file GameServer.content (its format is described at its
// top): the one beside the accounts file when there is one, else the one beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GameServer
{
	public static class Content
	{
		static List<string[]> lines;

		public static string FilePath
		{
			get
			{
				string local = Path.Combine(Path.GetDirectoryName(Accounts.FilePath), "GameServer.content");
				return File.Exists(local) ? local : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.content");
			}
		}

		// The entries of a kind, each split into its words (the last part kept whole).
		static IEnumerable<string[]> All(string kind, int parts)
		{
			if (lines == null)
				lines = File.ReadAllLines(FilePath).Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("#"))
					.Select(l => l.Split(new[] { ' ', '\t' }, 2)).ToList();
			return lines.Where(l => l[0] == kind && l.Length > 1).Select(l => l[1].Trim().Split(new[] { ' ', '\t' }, parts, StringSplitOptions.RemoveEmptyEntries));
		}

		public static string Version(string game) { return All("version", 2).Where(v => v[0] == game).Select(v => v.Last()).FirstOrDefault() ?? ""; }
		public static IEnumerable<string> ChatIcons { get { return All("chat-icon", 1).Select(v => v[0]); } }
		public static bool ChatAutoMessages { get { return All("chat-auto-messages", 1).Any(v => v[0] == "1"); } }
		public static IEnumerable<string> Billboards { get { return All("billboard", 1).Select(v => v[0]); } }
		// The ticker's messages for one line (1 or 2), each in Portuguese, English and Spanish.
		public static IEnumerable<string> News(string line) { return All("news", 2).Where(v => v[0] == line).SelectMany(v => v[1].Split('|').Select(s => s.Trim())); }
		public static string NewsColour(string kind) { return All(kind, 1).Select(v => v[0]).FirstOrDefault() ?? "1,1,1,1"; }
		// Whether the address is one of the pictures the content lists.
		public static bool IsPicture(string url) { return ChatIcons.Concat(Billboards).Contains(url); }
	}
}
