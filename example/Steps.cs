// The step file: the player's input, one step a line ('#' starts a comment).
//   frames N | wait SECONDS | until "TEXT" [SECONDS]      run frames (until a printed line holds TEXT)
//   click OBJ                   OnClick on the object's scripts (a button wired to its own script)
//   press OBJ | release OBJ     OnPointerDown / OnPointerUp on the object's scripts
//   call OBJ Method [args]      a button wired in the inspector to a method of a script on OBJ
//   call OBJ SetActive true|false   a button wired to the object's SetActive (OBJ may be inactive)
//   type OBJ "TEXT"             the InputField's text
//   toggle OBJ on|off | slider OBJ VALUE
//   key NAME [FRAMES]           a key held for one frame (or FRAMES)
//   mouse X Y | mouseup         the mouse (or a touch) held at screen point X,Y, then let go
//   accel X Y Z                 the device's tilt
//   trigger OBJ OTHER [exit]    OnTriggerEnter (OnTriggerExit) on OBJ's scripts with OTHER's collider;
//                               till the exit, a ray may hit either (see Physics.Raycast)
//   peer join [password=P] | peer leave N | peer close   (a wrong password or a full room refuses the join)
//   peer [N] rpc OBJ Method [args]            an RPC from player N (default 1) on OBJ's view
//   peer [N] state OBJ VALUES                 player N's state of OBJ's view: its observed script reads
//                                             the values, in the order and types it writes them
//   peer instantiate PREFAB [x,y,z] [N]       player N's Network.Instantiate
//   peer ... ; peer ...                       several peer actions in one network update (one frame)
//   peer host TYPE "NAME" [comment=C] [players=1/4] [password=P] [ip=A]   a room the master server lists
//   include NAME                the steps of example/steps/NAME.txt, here
//   show                        print the texts on screen
//   peek Class.Field | peek OBJ Component.Field    print a script's value or property (for checks)
// OBJ[N], for an OBJ of several active objects (a list's rows share one name): the Nth of them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
	public class Steps
	{
		readonly List<string> seen = new List<string>();
		public bool Stopped { get { return Engine.QuitRequested; } }

		public Steps() { }

		public void Seen(string line) { seen.Add(line); }

		public void Frame()
		{
			if (!Engine.QuitRequested) Engine.RunFrame();
		}
		public void RunFor(double seconds)
		{
			int n = (int)Math.Round(seconds / Engine.FrameTime);
			for (int i = 0; i < n && !Stopped; i++) Frame();
		}

		public void Run(IEnumerable<string> lines)
		{
			int number = 0;
			foreach (string raw in lines)
			{
				number++;
				List<string> t = SceneTable.Tokens(raw);
				if (t.Count == 0) continue;
				if (Stopped) break;
				Engine.Log("> " + raw.Trim());
				try { Step(t); }
				catch (Exception e) { Engine.Log("== step error (line " + number + "): " + e.Message); }
			}
		}

		void Step(List<string> t)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			switch (t[0])
			{
				case "frames": for (int i = int.Parse(t[1]); i > 0 && !Stopped; i--) Frame(); break;
				case "wait": RunFor(double.Parse(t[1], inv)); break;
				case "until":
					{
						int from = seen.Count, max = (int)Math.Round((t.Count > 2 ? double.Parse(t[2], inv) : 30) / Engine.FrameTime);
						for (int i = 0; i < max && !Stopped && !seen.Skip(from).Any(l => l.Contains(t[1]) && !l.StartsWith("> ")); i++) Frame();
						if (!seen.Skip(from).Any(l => l.Contains(t[1]) && !l.StartsWith("> "))) Engine.Log("== step error: \"" + t[1] + "\" not seen");
						break;
					}
				case "click": Send(t[1], "OnClick"); break;
				case "press": Send(t[1], "OnPointerDown"); break;
				case "release": Send(t[1], "OnPointerUp"); break;
				case "call":
					if (t[2] != "SetActive") Call(Object(t[1]), t[2], t.Skip(3).ToArray());
					else (Engine.FindAny(t[1]) ?? throw new ArgumentException("no object " + t[1])).SetActive(bool.Parse(t[3]));
					break;
				case "type": Component<InputField>(t[1]).text = t.Count > 2 ? t[2] : ""; break;
				case "toggle": Component<Toggle>(t[1]).isOn = t[2] == "on"; break;
				case "slider": Component<Slider>(t[1]).value = float.Parse(t[2], inv); break;
				case "key":
					{
						KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), t[1]);
						Input.Press(key);
						for (int i = t.Count > 2 ? int.Parse(t[2]) : 1; i > 0 && !Stopped; i--) Frame();
						Input.Release(key);
						break;
					}
				case "mouse":
					Input.mousePosition = new Vector3(float.Parse(t[1], inv), float.Parse(t[2], inv), 0);
					Input.PressMouse(0);
					Frame();
					break;
				case "mouseup": Input.ReleaseMouse(0); Frame(); break;
				case "accel": Input.acceleration = new Vector3(float.Parse(t[1], inv), float.Parse(t[2], inv), float.Parse(t[3], inv)); break;
				case "trigger": Trigger(Object(t[1]), t[2], t.Count > 3 && t[3] == "exit" ? "OnTriggerExit" : "OnTriggerEnter"); break;
				case "peer": Peer(t.Skip(1).ToList()); break;
				case "show":
					foreach (GameObject g in Engine.AllObjects())
						if (g.activeInHierarchy) foreach (Text text in g.GetComponents<Text>()) if (text.text != "") Engine.Log("show " + g.name + ": " + Engine.OneLine(text.text));
					break;
				case "peek": Peek(t); break;
				case "include": Run(System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "steps", t[1] + ".txt"))); break;
				default: throw new FormatException("unknown step " + t[0]);
			}
		}

		static void Peek(List<string> t)
		{
			System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			string[] member = t[t.Count - 1].Split('.');
			object target = null;
			Type type = Type.GetType(member[0] + ", Game") ?? Engine.FindType(member[0]);
			if (t.Count > 2)
			{
				GameObject go = Nth(t[1]) ?? Engine.FindAny(t[1]);
				if (go == null) throw new ArgumentException("no object " + t[1]);
				if (member[0] == "GameObject") { Engine.Log("== peek " + t[1] + ".active = " + go.activeSelf); return; }
				target = go.GetComponent(type);
				if (target == null) throw new ArgumentException(t[1] + " has no " + member[0]);
			}
			if (type == null) throw new ArgumentException("no class " + member[0]);
			System.Reflection.BindingFlags flags = any | (target == null ? System.Reflection.BindingFlags.Static : System.Reflection.BindingFlags.Instance);
			System.Reflection.FieldInfo f = type.GetField(member[1], flags);
			System.Reflection.PropertyInfo p = f == null ? type.GetProperty(member[1], flags) : null;
			if (f == null && p == null) throw new ArgumentException(member[0] + " has no field " + member[1]);
			Engine.Log("== peek " + (target == null ? "" : t[1] + " ") + member[0] + "." + member[1] + " = " + Engine.Format(f != null ? f.GetValue(target) : p.GetValue(target, null)));
		}

		static GameObject Object(string name)
		{
			GameObject go = Nth(name) ?? Engine.Find(name);
			if (go == null) throw new ArgumentException("no active object " + name);
			return go;
		}
		// NAME[N]: the Nth active object that NAME (a name or the end of a path) names, in scene order.
		static GameObject Nth(string name)
		{
			int open = name.LastIndexOf('['), n;
			if (open < 0 || !name.EndsWith("]") || !int.TryParse(name.Substring(open + 1, name.Length - open - 2), out n)) return null;
			string path = "/" + name.Substring(0, open).TrimStart('/');
			return Engine.AllObjects().Where(g => g.activeInHierarchy && PathOf(g).EndsWith(path)).Skip(n - 1).FirstOrDefault();
		}
		static string PathOf(GameObject g) { return (g.transform.parent == null ? "" : PathOf(g.transform.parent.gameObject)) + "/" + g.name; }
		static T Component<T>(string name) where T : Component
		{
			T c = Object(name).GetComponent<T>();
			if (c == null) throw new ArgumentException(name + " has no " + typeof(T).Name);
			return c;
		}
		static void Send(string name, string message)
		{
			if (Engine.SendToObject(Object(name), message) == 0) throw new ArgumentException(name + " has no script with " + message);
		}
		static void Call(GameObject go, string method, string[] args)
		{
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				System.Reflection.MethodInfo m = mb.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				if (m == null) continue;
				object[] values = m.GetParameters().Select((p, i) => Network.Parse(args[i], p.ParameterType)).ToArray();
				Engine.Send(mb, method, values);
				return;
			}
			throw new ArgumentException(go.name + " has no public method " + method + " with " + args.Length + " arguments");
		}

		void Trigger(GameObject target, string otherName, string message)
		{
			GameObject other = Engine.FindAny(otherName);
			bool made = other == null;
			if (made) { other = new GameObject(otherName); other.AddComponent<BoxCollider>(); }
			Collider col = other.GetComponent<Collider>() ?? (Collider)other.AddComponent<BoxCollider>();
			Physics.Touch(target, col, message == "OnTriggerEnter");
			Engine.OnPhysicsStep(() => Engine.SendToObject(target, message, col));
			Frame();
			if (made) UnityEngine.Object.Destroy(other);
		}

		void Peer(List<string> t)
		{
			// Actions joined by "; peer" arrive in one network update: one frame runs, after the last.
			int cut = t.IndexOf(";");
			if (cut >= 0 && cut + 1 < t.Count && t[cut + 1] == "peer")
			{
				Peer(t.Take(cut).ToList(), false);
				Peer(t.Skip(cut + 2).ToList());
				return;
			}
			Peer(t, true);
		}
		void Peer(List<string> t, bool frame)
		{
			int sender = 1;
			if (t.Count > 0 && int.TryParse(t[0], out sender)) t = t.Skip(1).ToList(); else sender = 1;
			CultureInfo inv = CultureInfo.InvariantCulture;
			switch (t[0])
			{
				case "join": Network.PeerJoins(t.Count > 1 && t[1].StartsWith("password=") ? t[1].Substring(9) : null); break;
				case "leave": Network.PeerLeaves(int.Parse(t[1])); break;
				case "close": Network.ServerCloses(); break;
				case "rpc": Network.PeerRpc(Object(t[1]), t[2], t.Skip(3).ToArray(), sender); break;
				case "state": Network.PeerState(Object(t[1]), t.Skip(2).ToArray(), sender); break;
				case "instantiate":
					{
						GameObject prefab = Program.Table.Prefab(t[1]);
						Vector3 at = t.Count > 2 ? (Vector3)Network.Parse(t[2], typeof(Vector3)) : Vector3.zero;
						Network.PeerInstantiate(prefab, at, Quaternion.identity, t.Count > 3 ? int.Parse(t[3]) : sender);
						break;
					}
				case "host":
					{
						HostData h = new HostData { gameType = t[1], gameName = t[2], connectedPlayers = 1, playerLimit = 2, ip = new[] { "192.0.2." + (10 + sender) }, port = 25000, guid = t[2] };
						foreach (string kv in t.Skip(3))
						{
							string[] p = kv.Split(new[] { '=' }, 2);
							if (p[0] == "comment") h.comment = p[1];
							else if (p[0] == "players") { string[] n = p[1].Split('/'); h.connectedPlayers = int.Parse(n[0], inv); h.playerLimit = int.Parse(n[1], inv); }
							else if (p[0] == "password") MasterServer.SetPassword(h, p[1]);
							else if (p[0] == "ip") h.ip = new[] { p[1] };
						}
						MasterServer.Announce(h);
						break;
					}
				default: throw new FormatException("unknown peer step " + t[0]);
			}
			if (frame) Frame();
		}
	}
}
