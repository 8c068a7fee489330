// Stand-in for the device's network: the setting that maps each host the code names to what
// answers it on this machine (the web-server stand-in, the master server, the chat server).
// A host that is not mapped gives an error, as on a device with no connection.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Hosts
	{
		static readonly Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Func<string, Dictionary<string, string>, string>> services = new Dictionary<string, Func<string, Dictionary<string, string>, string>>();

		// A file of lines "host service"; '#' starts a comment.
		public static void Load(string file)
		{
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Split('#')[0].Trim();
				if (line == "") continue;
				string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length >= 2) map[p[0]] = p[1];
			}
		}
		public static string Resolve(string host) { string s; return host != null && map.TryGetValue(host, out s) ? s : null; }

		// A web service answers the requests (url, posted fields) of the hosts mapped to its name.
		public static void Serve(string service, Func<string, Dictionary<string, string>, string> answer) { services[service] = answer; }
		internal static Func<string, Dictionary<string, string>, string> Service(string host)
		{
			string name = Resolve(host);
			Func<string, Dictionary<string, string>, string> f;
			return name != null && services.TryGetValue(name, out f) ? f : null;
		}
	}
}
