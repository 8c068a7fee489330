// Stand-in for Unity's WWW and WWWForm. A request goes in process to the web service that the
// Hosts setting maps its host to; a host it doesn't map gives an error, as on a device with no
// connection. file:// addresses read the local file. Requests and answers are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		public void AddField(string name, string value) { fields[name] = value ?? ""; }
		public void AddField(string name, int value) { fields[name] = value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}

	public class WWW : YieldInstruction
	{
		readonly string url;
		public string error { get; private set; }
		public string text { get; private set; }
		public bool isDone { get { return true; } }
		public Texture2D texture { get { return new Texture2D { name = url }; } }

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			text = "";
			Dictionary<string, string> fields = form == null ? new Dictionary<string, string>() : new Dictionary<string, string>(form.fields);
			string request = (form == null ? "GET " : "POST ") + url + (fields.Count > 0 ? " " + string.Join("&", fields.Select(kv => kv.Key + "=" + kv.Value).ToArray()) : "");
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) error = "Malformed URL";
			else if (uri.IsFile) { if (File.Exists(uri.LocalPath)) text = ""; else error = "Couldn't open file " + uri.LocalPath; }
			else
			{
				Func<string, Dictionary<string, string>, string> service = Hosts.Service(uri.Host);
				if (service == null) error = "Couldn't resolve host name";
				else
				{
					try { text = service(url, fields) ?? ""; }
					catch (Exception e) { error = "500 Internal Server Error"; Engine.Log("== server error: " + e.Message); }
				}
			}
			string answer = error != null ? "error: " + error : Engine.OneLine(text);
			if (!(uri != null && uri.IsFile)) Engine.Log("== www " + request + " -> " + (answer.Length > 400 ? answer.Substring(0, 400) + "..." : answer));
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			WWW w = new WWW(url);
			Engine.Log("== www load " + url + (w.error != null ? " -> error: " + w.error : " -> ok"));
			return w;
		}
	}
}
