// The scene table: for each scene the code loads, its objects under the names the code looks up,
// their components and inspector values; and the prefabs the code instantiates. Read from the
// text files in scenes/:
//
//   scene NAME [like OTHER]       a scene (with OTHER's objects first); its parts may be in several files
//   prefab NAME [props]           a prefab; its "object" lines are its children
//   object PATH [props]           an object; parents on the path are made as needed
//     Type Field=value ...        (indented) a component and the values it is given
//
// props: active=false tag=T pos=x,y,z lpos=x,y,z scale=x,y,z rot=x,y,z (local Euler) art
// ("art" stands for a model that was not written: asking it for an engine component adds one);
// name=N names the object N where the table's name must differ (two prefabs the code both names N).
// Values: numbers, true/false, enum names, "quoted text", x,y,z vectors, r,g,b,a colours, a path
// or prefab name for an object or component, a name for a clip/mesh/texture, a|b|c for arrays,
// null for a field the scene leaves empty. Other fields get blank placeholders (see Engine).
// PATH:Type names the object's component of that type (a view's observed=Round:OnlineTimeRoundFA).
// The files are read in name order, and an object's components are added in the order read, which
// is the order its scripts start in (AllPlayers.txt comes first: ControlScriptsPn start first).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Play
{
	public class SceneTable
	{
		class ObjectDef
		{
			public string Path, Where;
			public List<string> Props = new List<string>();
			public List<List<string>> Components = new List<List<string>>();
		}
		class Group
		{
			public string Name, Like;
			public bool Prefab;
			public List<ObjectDef> Objects = new List<ObjectDef>();
		}

		readonly List<Group> scenes = new List<Group>();
		readonly List<Group> prefabDefs = new List<Group>();
		readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		Dictionary<string, GameObject> built;

		public IEnumerable<string> SceneNames { get { return scenes.Select(s => s.Name); } }
		public GameObject Prefab(string name)
		{
			GameObject go;
			if (!prefabs.TryGetValue(name, out go)) throw new ArgumentException("no prefab " + name);
			return go;
		}

		public SceneTable(string folder)
		{
			foreach (string file in Directory.GetFiles(folder, "*.txt").OrderBy(f => f, StringComparer.Ordinal))
				Parse(file);
		}

		void Parse(string file)
		{
			Group group = null;
			ObjectDef current = null;
			string[] lines = File.ReadAllLines(file);
			for (int n = 0; n < lines.Length; n++)
			{
				string raw = lines[n];
				List<string> t = Tokens(raw);
				if (t.Count == 0) continue;
				string where = System.IO.Path.GetFileName(file) + ":" + (n + 1);
				if (char.IsWhiteSpace(raw[0]))
				{
					if (current == null) throw new FormatException(where + ": a component line outside an object");
					current.Components.Add(t);
					continue;
				}
				switch (t[0])
				{
					case "scene":
						// A scene may be given in several files; its parts add up.
						group = scenes.FirstOrDefault(s => s.Name == t[1]);
						if (group == null) scenes.Add(group = new Group { Name = t[1] });
						if (t.Count > 3 && t[2] == "like") group.Like = t[3];
						current = null;
						break;
					case "prefab":
						group = new Group { Name = t[1], Prefab = true };
						prefabDefs.Add(group);
						current = new ObjectDef { Path = t[1], Where = where, Props = t.Skip(2).ToList() };
						group.Objects.Add(current);
						break;
					case "object":
						if (group == null) throw new FormatException(where + ": an object outside a scene or prefab");
						current = new ObjectDef { Path = group.Prefab ? group.Name + "/" + t[1] : t[1], Where = where, Props = t.Skip(2).ToList() };
						group.Objects.Add(current);
						break;
					default:
						throw new FormatException(where + ": unknown line '" + raw.Trim() + "'");
				}
			}
		}

		// Words separated by blanks; "quoted text" is one word; # starts a comment.
		internal static List<string> Tokens(string line)
		{
			List<string> tokens = new List<string>();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			bool quoted = false, any = false;
			foreach (char c in line)
			{
				if (c == '"') { quoted = !quoted; any = true; continue; }
				if (!quoted && c == '#') break;
				if (!quoted && char.IsWhiteSpace(c)) { if (any) tokens.Add(sb.ToString()); sb.Clear(); any = false; continue; }
				sb.Append(c); any = true;
			}
			if (any) tokens.Add(sb.ToString());
			return tokens;
		}

		IEnumerable<ObjectDef> Defs(Group g)
		{
			if (g.Like != null)
			{
				Group like = scenes.FirstOrDefault(s => s.Name == g.Like);
				if (like != null) foreach (ObjectDef d in Defs(like)) yield return d;
			}
			foreach (ObjectDef d in g.Objects) yield return d;
		}

		// ---- building ----
		public void BuildPrefabs()
		{
			Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
			List<KeyValuePair<ObjectDef, GameObject>> todo = new List<KeyValuePair<ObjectDef, GameObject>>();
			foreach (Group g in prefabDefs)
				foreach (ObjectDef d in g.Objects) todo.Add(new KeyValuePair<ObjectDef, GameObject>(d, Make(d, made, true)));
			foreach (KeyValuePair<string, GameObject> kv in made) if (!kv.Key.Contains('/')) prefabs[kv.Key] = kv.Value;
			built = made;
			Finish(todo);
			built = null;
		}

		public bool Build(string name)
		{
			Group g = scenes.FirstOrDefault(s => s.Name == name);
			if (g == null) return false;
			built = new Dictionary<string, GameObject>();
			List<KeyValuePair<ObjectDef, GameObject>> todo = new List<KeyValuePair<ObjectDef, GameObject>>();
			foreach (ObjectDef d in Defs(g)) todo.Add(new KeyValuePair<ObjectDef, GameObject>(d, Make(d, built, false)));
			Finish(todo);
			built = null;
			return true;
		}

		GameObject Make(ObjectDef d, Dictionary<string, GameObject> made, bool detached)
		{
			GameObject go = null;
			string path = "";
			foreach (string part in d.Path.Split('/'))
			{
				path = path == "" ? part : path + "/" + part;
				GameObject next;
				if (!made.TryGetValue(path, out next))
				{
					next = detached ? Engine.Detached(part) : new GameObject(part);
					if (go != null) next.transform.SetParent(go.transform, false);
					made[path] = next;
				}
				go = next;
			}
			foreach (string p in d.Props)
			{
				string[] kv = p.Split(new[] { '=' }, 2);
				string v = kv.Length > 1 ? kv[1] : "";
				switch (kv[0])
				{
					case "active": go.SetActive(bool.Parse(v)); break;
					case "tag": go.tag = v; break;
					case "layer": go.layer = int.Parse(v); break;
					case "pos": go.transform.position = (Vector3)Value(typeof(Vector3), v, d.Where); break;
					case "lpos": go.transform.localPosition = (Vector3)Value(typeof(Vector3), v, d.Where); break;
					case "scale": go.transform.localScale = (Vector3)Value(typeof(Vector3), v, d.Where); break;
					case "rot": go.transform.localRotation = Quaternion.Euler((Vector3)Value(typeof(Vector3), v, d.Where)); break;
					case "art": Engine.MarkPlaceholder(go); break;
					case "name": go.name = v; break;
					default: throw new FormatException(d.Where + ": unknown object property " + kv[0]);
				}
			}
			foreach (List<string> c in d.Components)
			{
				Type type = Engine.FindType(c[0]);
				if (type == null) throw new FormatException(d.Where + ": no component type " + c[0]);
				if (go.GetComponent(type) == null || type == typeof(Transform)) { if (type != typeof(Transform)) go.AddComponent(type); }
			}
			return go;
		}

		void Finish(List<KeyValuePair<ObjectDef, GameObject>> todo)
		{
			Dictionary<Component, HashSet<string>> leaveNull = new Dictionary<Component, HashSet<string>>();
			foreach (KeyValuePair<ObjectDef, GameObject> item in todo)
				foreach (List<string> c in item.Key.Components)
				{
					Component comp = item.Value.GetComponent(Engine.FindType(c[0]));
					HashSet<string> nulls;
					if (!leaveNull.TryGetValue(comp, out nulls)) leaveNull[comp] = nulls = new HashSet<string>();
					foreach (string assignment in c.Skip(1))
					{
						string[] kv = assignment.Split(new[] { '=' }, 2);
						if (kv.Length < 2) throw new FormatException(item.Key.Where + ": expected Field=value, got " + assignment);
						if (kv[1] == "null") nulls.Add(kv[0]);
						Set(comp, kv[0], kv[1], item.Key.Where);
					}
				}
			foreach (KeyValuePair<ObjectDef, GameObject> item in todo)
				foreach (Component comp in item.Value.GetComponents(typeof(MonoBehaviour)))
					if (comp.GetType().Namespace == null || !comp.GetType().Namespace.StartsWith("UnityEngine"))
					{
						HashSet<string> nulls;
						leaveNull.TryGetValue(comp, out nulls);
						Engine.FillPlaceholders(comp, nulls);
					}
		}

		void Set(Component comp, string name, string text, string where)
		{
			for (Type t = comp.GetType(); t != null; t = t.BaseType)
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				FieldInfo f = t.GetField(name, flags);
				if (f != null) { f.SetValue(comp, Value(f.FieldType, text, where)); return; }
				PropertyInfo p = t.GetProperty(name, flags);
				if (p != null && p.CanWrite) { p.SetValue(comp, Value(p.PropertyType, text, where), null); return; }
			}
			throw new FormatException(where + ": " + comp.GetType().Name + " has no field " + name);
		}

		object Value(Type type, string text, string where)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (text == "null") return null;
			if (type == typeof(string)) return text;
			if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
			{
				Type e = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				string[] parts = text == "" ? new string[0] : text.Split('|');
				Array a = Array.CreateInstance(e, parts.Length);
				for (int i = 0; i < parts.Length; i++) a.SetValue(Value(e, parts[i], where), i);
				if (type.IsArray) return a;
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object o in a) list.Add(o);
				return list;
			}
			float[] n = null;
			if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color) || type == typeof(Quaternion))
				n = text.Split(',').Select(s => float.Parse(s, inv)).ToArray();
			if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
			if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
			if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
			if (type == typeof(Quaternion)) return Quaternion.Euler(n[0], n[1], n[2]);
			if (type.IsEnum) return Enum.Parse(type, text);
			if (typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type))
			{
				string[] named = text.Split(':');
				GameObject go = Lookup(named[0]);
				if (go == null) throw new FormatException(where + ": no object or prefab " + named[0]);
				if (type == typeof(GameObject)) return go;
				if (named.Length > 1) type = Engine.FindType(named[1]) ?? throw new FormatException(where + ": no component type " + named[1]);
				Component c = go.GetComponent(type);
				if (c == null) throw new FormatException(where + ": " + named[0] + " has no " + type.Name);
				return c;
			}
			if (typeof(Object).IsAssignableFrom(type))
			{
				Object asset;
				string key = type.Name + ":" + text;
				if (!assets.TryGetValue(key, out asset)) assets[key] = asset = Engine.Placeholder(type, text);
				return asset;
			}
			return Convert.ChangeType(text, type, inv);
		}

		GameObject Lookup(string path)
		{
			GameObject go;
			if (built != null && built.TryGetValue(path, out go)) return go;
			if (built != null)
			{
				GameObject[] byName = built.Where(kv => kv.Key.EndsWith("/" + path)).Select(kv => kv.Value).ToArray();
				if (byName.Length == 1) return byName[0];
			}
			if (prefabs.TryGetValue(path, out go)) return go;
			string[] parts = path.Split(new[] { '/' }, 2);
			if (parts.Length == 2 && prefabs.TryGetValue(parts[0], out go))
			{
				Transform t = go.transform.Find(parts[1]);
				if (t != null) return t.gameObject;
			}
			return null;
		}
	}
}
