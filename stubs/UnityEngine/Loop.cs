// Stand-in for the Unity engine's player loop and scene handling, for the host (example/ and tests/):
// scenes registered by name, Awake/OnEnable/Start/Update/OnGUI, coroutines, Instantiate and
// Destroy, application pause and quit. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Loop
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static List<Routine> routines = new List<Routine>();
		static string nextScene;
		static bool loading;
		static int frame;
		static string pressedType, pressedCaption;
		static MonoBehaviour drawing;

		public static bool running { get; private set; }

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; public int frame; }

		public static void Register(string sceneName, Action build) { scenes[sceneName] = build; }

		/// <summary>A new launch: statics of the game's behaviours are reset, then the first scene loads.</summary>
		public static void Launch(string firstScene)
		{
			foreach (var type in typeof(Loop).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
				foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, null);
			scene.Clear(); doomed.Clear(); routines.Clear();
			Time.Reset(); Input.Reset();
			Application.targetFrameRate = 0;
			frame = 0; running = true;
			Load(firstScene);
		}

		/// <summary>Seconds between frames: Application.targetFrameRate, or the platform's 30 when 0 or less.</summary>
		public static float FrameTime { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); } }

		/// <summary>Active scene objects, in the order they came into the scene.</summary>
		public static IEnumerable<GameObject> Objects { get { return scene.Where(g => g.activeInHierarchy).ToList(); } }

		/// <summary>Takes an object and its children out of the scene: a template (prefab) to instantiate.</summary>
		public static GameObject Template(GameObject go)
		{
			var tree = new List<GameObject>();
			Tree(go, tree);
			foreach (var g in tree) { g.inScene = false; scene.Remove(g); }
			return go;
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.Advance(deltaTime);
			Input.NextFrame();
			var live = Behaviours();
			Starts(live);
			foreach (var b in live) if (Runs(b)) Call(b, "Update");
			foreach (var r in routines.ToList())
			{
				if (!routines.Contains(r) || r.frame == frame || Time.time < r.wakeAt) continue;
				// A routine whose behaviour is only disabled is dropped here; Unity keeps
				// coroutines running on a disabled behaviour and stops them only when the object
				// is deactivated or destroyed.
				if (!Runs(r.owner)) routines.Remove(r); else Step(r);
			}
			foreach (var b in live)
				if (Runs(b)) { drawing = b; Call(b, "OnGUI"); }
			drawing = null; pressedType = pressedCaption = null;
			if (nextScene != null) { var name = nextScene; nextScene = null; Load(name); }
			foreach (var g in doomed.ToList()) Kill(g);
			doomed.Clear();
		}

		/// <summary>The Start calls that the next frame would make first: a player's input comes after them.</summary>
		public static void Starts() { Starts(Behaviours()); }

		static void Starts(List<MonoBehaviour> live)
		{
			foreach (var b in live) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
		}

		public static void Tap(float x, float y) { Input.Tap(x, y); }
		public static void Key(KeyCode key) { Input.Key(key); }

		/// <summary>Presses the OnGUI button with this caption that a behaviour of this type draws next frame.</summary>
		public static void PressGui(string typeName, string caption) { pressedType = typeName; pressedCaption = caption; }

		public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }

		public static void Quit()
		{
			if (!running) return;
			running = false;
			Broadcast("OnApplicationQuit");
		}

		internal static bool Pressed(string caption)
		{
			if (drawing == null || drawing.GetType().Name != pressedType || caption != pressedCaption) return false;
			pressedType = pressedCaption = null;
			return true;
		}

		internal static void LoadLevel(string name) { nextScene = name; }

		static void Load(string name)
		{
			foreach (var g in scene.ToList()) if (!Root(g).persistent) Kill(g);
			loading = true;
			scenes[name]();
			loading = false;
			foreach (var g in scene.ToList()) if (g.activeInHierarchy) Wake(g, false);
		}

		static void Broadcast(string message, params object[] args)
		{
			foreach (var b in Behaviours()) if (b.gameObject.activeInHierarchy) Call(b, message, args);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && b.awoken && !b.gameObject.destroyed && b.gameObject.activeInHierarchy; }

		internal static GameObject Root(Object o)
		{
			var t = o is Component c ? c.transform : ((GameObject)o).transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}

		internal static void Tree(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (var child in go.transform.children) Tree(child.gameObject, into);
		}

		internal static void Add(GameObject go) { go.inScene = true; scene.Add(go); }

		internal static void Added(Component c)
		{
			var go = c.gameObject;
			if (!loading && go.inScene && go.activeInHierarchy && c is Behaviour b) Awaken(b);
		}

		internal static void Switched(GameObject go, bool nowActive)
		{
			if (loading || !go.inScene) return;
			if (nowActive) Wake(go, true);
			else foreach (var b in go.components.OfType<Behaviour>().ToList()) if (b.enabled) Call(b, "OnDisable");
		}

		// Awake once, then OnEnable; on a later activation only OnEnable.
		static void Wake(GameObject go, bool enableAwoken)
		{
			foreach (var b in go.components.OfType<Behaviour>().ToList())
				if (!b.awoken) Awaken(b);
				else if (enableAwoken && b.enabled) Call(b, "OnEnable");
		}

		static void Awaken(Behaviour b)
		{
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled && !b.gameObject.destroyed) Call(b, "OnEnable");
		}

		internal static GameObject Find(string name)
		{
			// Only whole names match here; Unity's GameObject.Find also accepts a path such as
			// parent/child.
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal static void Destroy(Object obj)
		{
			// Destroying a component is ignored here, whereas Unity removes it; only whole objects
			// are queued, to go at the end of the frame.
			if (obj is GameObject go && !doomed.Contains(go)) doomed.Add(go);
		}

		static void Kill(GameObject go)
		{
			var tree = new List<GameObject>();
			Tree(go, tree);
			foreach (var g in tree)
			{
				// OnDisable is sent, but OnDestroy is not, unlike Unity, which calls OnDestroy on
				// each destroyed behaviour.
				if (g.inScene && g.activeInHierarchy)
					foreach (var b in g.components.OfType<Behaviour>()) if (b.enabled) Call(b, "OnDisable");
				g.destroyed = true;
				g.inScene = false;
				scene.Remove(g);
			}
			go.transform.parent = null;
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
		}

		/// <summary>Calls the method of that name, public or private, if the behaviour has one.</summary>
		internal static bool Call(Behaviour b, string name, params object[] args)
		{
			var key = (b.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return false;
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, string methodName)
		{
			var m = owner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var r = new Routine { owner = owner, body = (IEnumerator)m.Invoke(owner, null) };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			r.frame = frame;
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			r.wakeAt = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>Copies an object with its children and components; fields pointing inside the original point at the copy.</summary>
		internal static Object Instantiate(Object original)
		{
			var source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(source, null, map);
			copy.name = source.name + "(Clone)";
			// Only public fields are copied over, and private fields keep what the constructor
			// gives them; Unity's Instantiate also copies private fields marked SerializeField.
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform))
					for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
							if (!f.IsInitOnly) f.SetValue(pair.Value, Remap(f.GetValue(from), map));
			var tree = new List<GameObject>();
			Tree(copy, tree);
			if (!loading) foreach (var g in tree) if (g.activeInHierarchy) Wake(g, false);
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { activeSelf = source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var made = (Component)Activator.CreateInstance(c.GetType(), true);
				made.gameObject = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (var child in source.transform.children.ToList()) Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var inside) ? inside : o;
			if (value is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
