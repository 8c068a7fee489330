// Stand-in for the Unity engine's player loop: the scene's objects, the messages Unity sends to
// scripts by name (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, triggers,
// network events), coroutines, Destroy, Instantiate and scene loading. The start program drives
// it frame by frame and builds each scene through SceneBuilder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		// Where every line the player would see goes (scene loads, texts, prefs, requests...).
		public static Action<string> Output = Console.WriteLine;
		// Builds the named scene's objects; false when the scene is not in the table.
		public static Func<string, bool> SceneBuilder;
		// The scenes in build order, for LoadLevel(int).
		public static List<string> Scenes = new List<string>();

		public static int FrameCount { get; private set; }
		public static double Now { get { return FrameCount * (double)FrameTime; } }
		public static bool QuitRequested { get; internal set; }
		public static string LoadedLevelName { get; private set; } = "";

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
		static readonly HashSet<GameObject> keep = new HashSet<GameObject>();
		static readonly List<Action> frameActions = new List<Action>();
		static readonly List<Action> physicsActions = new List<Action>();
		static bool building;
		static string pendingLevel;
		static AsyncOperation pendingOp;

		public static void Log(string line) { PrintTexts(); Output(line); }
		public static string OneLine(string s) { return s == null ? "" : s.Replace("\r", "").Replace("\n", "\\n"); }
		public static string Args(object[] args) { return args == null ? "" : string.Join(", ", args.Select(Format).ToArray()); }
		public static string Format(object a)
		{
			if (a == null) return "null";
			if (a is string) return "\"" + OneLine((string)a) + "\"";
			if (a is IFormattable) return ((IFormattable)a).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
			return a.ToString();
		}

		public static void LogException(object source, string method, Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string where = source is Component ? ((Component)source).GetType().Name + "." + method + " on " + SafeName((Component)source) : method;
			Log("== exception " + where + ": " + e.GetType().Name + ": " + e.Message);
			if (Environment.GetEnvironmentVariable("UNITY_TRACE") == "1") Log(e.StackTrace);
		}
		static string SafeName(Component c) { return c.gameObjectRef == null ? "?" : c.gameObjectRef.name; }

		// ---- hierarchy ----
		internal static void AddRoot(GameObject go)
		{
			if (!roots.Contains(go)) roots.Add(go);
			if (!building && !go.inScene) go.inScene = true;
		}
		internal static void RemoveRoot(GameObject go) { roots.Remove(go); }

		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject r in roots.ToArray())
				foreach (GameObject g in Walk(r)) yield return g;
		}
		static IEnumerable<GameObject> Walk(GameObject g)
		{
			if (g.destroyed) yield break;
			yield return g;
			foreach (Transform c in g.transform.children.ToArray())
				foreach (GameObject d in Walk(c.gameObject)) yield return d;
		}

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string path = name.TrimStart('/');
			foreach (GameObject g in AllObjects())
			{
				if (!g.activeInHierarchy || !g.inScene) continue;
				if (path.Contains('/'))
				{
					string p = g.transform.Path;
					if (name.StartsWith("/") ? p == path : (p == path || p.EndsWith("/" + path))) return g;
				}
				else if (g.name == path && (path == name || g.transform.parent == null)) return g;
			}
			return null;
		}
		// Any object of the scene by name or path, active or not; for the start program's steps.
		public static GameObject FindAny(string name)
		{
			GameObject active = Find(name);
			if (active != null) return active;
			foreach (GameObject g in AllObjects())
				if (g.inScene && (g.name == name || g.transform.Path == name || g.transform.Path.EndsWith("/" + name))) return g;
			return null;
		}
		internal static IEnumerable<GameObject> FindWithTag(string tag)
		{
			return AllObjects().Where(g => g.inScene && g.activeInHierarchy && g.tag == tag);
		}
		internal static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in AllObjects())
			{
				if (!g.inScene || !g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) found.Add(g);
				foreach (Component c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			// As in Unity, the array is of the type asked for (scripts cast it: "as Collider[]").
			if (!typeof(Object).IsAssignableFrom(type)) return found.ToArray();
			Object[] typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}

		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		public static Type FindType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				t = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) break;
			}
			typeCache[name] = t;
			return t;
		}

		// ---- messages ----
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
		static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (!byName.TryGetValue(name, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
				byName[name] = found = list.ToArray();
			}
			return found;
		}
		public static bool HasMethod(MonoBehaviour mb, string name) { return Methods(mb.GetType(), name).Length > 0; }

		// Calls a script's method by name, whatever its access, as Unity sends messages; a method
		// that returns IEnumerator runs as a coroutine. Exceptions are printed and the frame goes on.
		public static object Send(MonoBehaviour mb, string name, params object[] args)
		{
			object r = Call(mb, name, args);
			if (r is IEnumerator) return StartCoroutine(mb, (IEnumerator)r);
			return r;
		}
		public static object Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo[] ms = Methods(mb.GetType(), name);
			MethodInfo m = ms.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return null;
			try { return m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
			catch (Exception e) { LogException(mb, name, e); return null; }
		}

		static List<MonoBehaviour> Live(bool startedOnly)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in AllObjects())
			{
				if (!g.inScene || !g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && mb.isEnabled && (!startedOnly || mb.started)) list.Add(mb);
				}
			}
			return list;
		}
		static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.isEnabled && !mb.gameObjectRef.destroyed && mb.gameObjectRef.activeInHierarchy; }

		// Sends a message to every enabled script of the scene, as Unity does for network events.
		public static void Broadcast(string name, params object[] args)
		{
			foreach (MonoBehaviour mb in Live(false)) if (Alive(mb) && HasMethod(mb, name)) Send(mb, name, args);
		}
		// Sends a message to the scripts of one object (a button's OnClick, a trigger, an RPC).
		public static int SendToObject(GameObject go, string name, params object[] args)
		{
			int n = 0;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed || !HasMethod(mb, name)) continue;
				Send(mb, name, args);
				n++;
			}
			return n;
		}

		internal static void Awaken(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.destroyed) return;
			if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
			if (mb.isEnabled && !mb.destroyed && mb.gameObjectRef.activeInHierarchy) Send(mb, "OnEnable");
		}
		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			foreach (GameObject g in WalkActive(go).ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null) continue;
					if (now) { if (g.activeInHierarchy) Awaken(mb); }
					else { StopCoroutines(mb); if (mb.awoken && mb.isEnabled) Send(mb, "OnDisable"); }
				}
			}
		}
		static IEnumerable<GameObject> WalkActive(GameObject g)
		{
			yield return g;
			foreach (Transform c in g.transform.children.ToArray())
				if (c.gameObject.active && !c.destroyed)
					foreach (GameObject d in WalkActive(c.gameObject)) yield return d;
		}
		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (mb.isEnabled) Awaken(mb);
			else Send(mb, "OnDisable");
		}

		// ---- coroutines ----
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public double until;
			public Coroutine handle;
		}

		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (body == null) return null;
			Routine r = new Routine { owner = owner, body = body, handle = new Coroutine() };
			if (Step(r)) routines.Add(r);
			return r.handle;
		}
		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines.Where(x => x.owner == owner).ToArray()) { routines.Remove(r); r.handle.done = true; }
		}
		// Runs the routine to its next yield; false when it ended.
		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) { r.handle.done = true; return false; }
			}
			catch (Exception e)
			{
				LogException(r.owner, r.body.GetType().Name.Split('>')[0].TrimStart('<'), e);
				r.handle.done = true;
				return false;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds) r.until = Now + ((WaitForSeconds)r.wait).seconds;
			else if (r.wait is IEnumerator) r.wait = StartCoroutine(r.owner, (IEnumerator)r.wait);
			return true;
		}
		static bool Ready(Routine r)
		{
			object w = r.wait;
			if (w is WaitForSeconds) return Now + 1e-6 >= r.until;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return true;
		}
		static void ResumeCoroutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r)) continue;
				GameObject g = r.owner.gameObjectRef;
				if (r.owner.destroyed || g == null || g.destroyed || !g.activeInHierarchy) { routines.Remove(r); r.handle.done = true; continue; }
				if (Ready(r) && !Step(r)) routines.Remove(r);
			}
		}

		// ---- destroy / keep / instantiate ----
		internal static void Destroy(Object o, float t)
		{
			if (ReferenceEquals(o, null)) return;
			pendingDestroy.Add(new KeyValuePair<Object, double>(o, Now + Math.Max(0, t)));
			// A script destroyed before it started (a sibling's Start removing it) never starts.
			if (t <= 0)
			{
				GameObject go = o as GameObject;
				if (go != null) foreach (GameObject g in Walk(go)) foreach (Component c in g.components) c.dying = true;
				else if (o is Component) ((Component)o).dying = true;
			}
		}
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (GameObject g in Walk(go).ToArray())
				{
					foreach (Component c in g.components) { if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c); c.destroyed = true; }
					g.destroyed = true;
				}
				if (go.transform.parentRef != null) go.transform.parentRef.children.Remove(go.transform);
				roots.Remove(go);
				keep.Remove(go);
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				if (comp is Transform) { DestroyNow(comp.gameObjectRef); return; }
				if (comp is MonoBehaviour) StopCoroutines((MonoBehaviour)comp);
				comp.destroyed = true;
				comp.gameObjectRef.components.Remove(comp);
				return;
			}
			o.destroyed = true;
		}
		internal static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObjectRef : o as GameObject;
			if (go != null) keep.Add(go.transform.root.gameObject);
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component ? ((Component)original).gameObjectRef : original as GameObject;
			if (source == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			AddRoot(clone);
			foreach (GameObject g in Walk(clone)) g.inScene = true;
			if (clone.activeInHierarchy)
				foreach (GameObject g in Walk(clone).ToArray())
					if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Awaken(c);
			return original is Component ? map[original] : clone;
		}
		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name, false) { active = source.active, tag = source.tag, layer = source.layer, placeholder = source.placeholder };
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			if (parent != null) { g.transform.parentRef = parent; parent.children.Add(g.transform); }
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObjectRef = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}
		static readonly string[] internalFields = { "gameObjectRef", "destroyed", "awoken", "started", "dying" };
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// As Unity's Instantiate, a [NonSerialized] field is not copied: the copy keeps its own.
					if (internalFields.Contains(f.Name) || f.IsNotSerialized) continue;
					object v = f.GetValue(from);
					if (v is Object) { Object m; if (map.TryGetValue((Object)v, out m)) v = m; }
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { Object e = a.GetValue(i) as Object, m; if (e != null && map.TryGetValue(e, out m)) a.SetValue(m, i); }
						v = a;
					}
					f.SetValue(to, v);
				}
		}

		// ---- scene building, for the start program's scene table ----
		// An object outside the scene (a prefab): it is not found, updated or destroyed on load.
		public static GameObject Detached(string name) { return new GameObject(name, false); }

		// The fields a loaded Unity scene serializes: public (or [SerializeField]) instance fields.
		public static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && !f.IsInitOnly) yield return f;
		}

		// A field of an engine object type that the scene leaves unset gets a blank placeholder named
		// after the field, as a loaded Unity scene never leaves it null; arrays and lists are empty
		// and strings "". Fields named in leaveNull stay null (the scene sets them to None).
		public static void FillPlaceholders(Component c, ICollection<string> leaveNull)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				if (leaveNull != null && leaveNull.Contains(f.Name)) continue;
				object v = f.GetValue(c);
				Type t = f.FieldType;
				if (v != null) continue;
				if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
				else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) f.SetValue(c, Placeholder(t, f.Name));
			}
		}
		public static Object Placeholder(Type t, string name)
		{
			if (t == typeof(GameObject)) return new GameObject(name, false) { placeholder = true };
			if (typeof(Component).IsAssignableFrom(t))
			{
				GameObject g = new GameObject(name, false) { placeholder = true };
				return t == typeof(Transform) || t == typeof(RectTransform) ? g.transform : g.AddComponent(t);
			}
			Object o = (Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}
		// Marks an object as standing for art that was not written: asking it for an engine
		// component adds one.
		public static void MarkPlaceholder(GameObject go) { go.placeholder = true; }

		// ---- scenes ----
		// Builds a scene now: everything but DontDestroyOnLoad objects goes, the table builds the
		// new scene's objects, and they wake (Awake, OnEnable); Start follows on the next frame.
		public static bool LoadScene(string name)
		{
			if (!Scenes.Contains(name))
			{
				Log("== error: scene '" + name + "' couldn't be loaded because it is not in the scene table");
				return false;
			}
			foreach (GameObject r in roots.ToArray()) if (!keep.Contains(r)) DestroyNow(r);
			LoadedLevelName = name;
			Log("== scene " + name);
			building = true;
			int before = roots.Count;
			try { SceneBuilder(name); }
			finally { building = false; }
			List<GameObject> fresh = roots.Skip(before).ToList();
			foreach (GameObject r in fresh) foreach (GameObject g in Walk(r)) g.inScene = true;
			foreach (GameObject r in fresh)
				foreach (GameObject g in Walk(r).ToArray())
					if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Awaken(c);
			return true;
		}
		internal static void RequestLoad(string name, AsyncOperation op)
		{
			pendingLevel = name;
			pendingOp = op;
		}

		// Runs an action at the start of the next frame (network events arrive there).
		public static void Later(Action a) { frameActions.Add(a); }
		// Runs an action in the next frame's physics step, after FixedUpdate (triggers arrive there).
		public static void OnPhysicsStep(Action a) { physicsActions.Add(a); }

		// ---- texts on screen ----
		// A text is printed as the player sees it: when something else is printed or the frame ends,
		// if it differs from what was printed last for it (a clock set twice a frame shows once).
		static readonly List<Component> textsSet = new List<Component>();
		static readonly Dictionary<Component, string> textNow = new Dictionary<Component, string>(), textPrinted = new Dictionary<Component, string>();
		internal static void TextShown(Component c, string text)
		{
			if (!textNow.ContainsKey(c)) textsSet.Add(c);
			textNow[c] = text;
		}
		static void PrintTexts()
		{
			if (textsSet.Count == 0) return;
			Component[] set = textsSet.ToArray();
			textsSet.Clear();
			foreach (Component c in set)
			{
				string text = textNow[c], printed;
				textNow.Remove(c);
				if (c.destroyed || (textPrinted.TryGetValue(c, out printed) ? printed == text : text == "")) continue;
				textPrinted[c] = text;
				Output(c.name + ": " + OneLine(text));
			}
		}

		// ---- one frame ----
		public static void RunFrame()
		{
			if (pendingLevel != null)
			{
				string level = pendingLevel; AsyncOperation op = pendingOp;
				pendingLevel = null; pendingOp = null;
				LoadScene(level);
				if (op != null) op.done = true;
			}
			foreach (Action a in frameActions.ToArray()) { frameActions.Remove(a); a(); }
			foreach (MonoBehaviour mb in Live(false))
				if (!mb.started && !mb.dying && Alive(mb)) { mb.started = true; Send(mb, "Start"); }
			Phase("FixedUpdate");
			foreach (Action a in physicsActions.ToArray()) { physicsActions.Remove(a); a(); }
			Phase("Update");
			ResumeCoroutines();
			Phase("LateUpdate");
			Network.Tick();
			Phase("OnGUI");
			PrintTexts();
			foreach (KeyValuePair<Object, double> d in pendingDestroy.ToArray())
				if (d.Value <= Now + 1e-6) { pendingDestroy.Remove(d); DestroyNow(d.Key); }
			Input.EndFrame();
			FrameCount++;
		}
		static void Phase(string name)
		{
			foreach (MonoBehaviour mb in Live(true))
				if (Alive(mb) && HasMethod(mb, name)) Call(mb, name);
		}
	}
}
