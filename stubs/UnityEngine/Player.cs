// Stand-in for the Unity player loop, driven by the start (host/): it builds scenes through a callback,
// runs frames of a fixed game-time step, and takes the player's clicks, typed text and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<string> log = new List<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string[] sceneNames;
		static Action<int> buildScene;
		static readonly List<(KeyCode key, bool down, bool up)> keyQueue = new List<(KeyCode, bool, bool)>();

		/// <summary>Game time of one frame.</summary>
		public static float FrameTime = 1f / 30f;
		public static bool Quitting { get { return Application.quit; } }
		public static IReadOnlyList<GUIControl> Controls { get { return GUI.controls; } }
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>Settings: data folder (PlayerPrefs file and persistentDataPath), screen size, random seed.</summary>
		public static void Boot(string dataFolder, int width, int height, int? seed, string[] scenes, Action<int> build)
		{
			Directory.CreateDirectory(dataFolder);
			Application.persistentDataPath = Path.GetFullPath(dataFolder);
			Application.quit = false; Application.pendingLevel = null;
			PlayerPrefs.Open(Path.Combine(dataFolder, "PlayerPrefs.txt"));
			Screen.width = width; Screen.height = height;
			Random.rng = seed.HasValue ? new System.Random(seed.Value) : new System.Random();
			Advertisement.Reset();
			log.Clear(); keyQueue.Clear();
			Input.down.Clear(); Input.held.Clear(); Input.up.Clear();
			GUI.controls = new List<GUIControl>();
			sceneNames = scenes; buildScene = build;
			Load(0);
		}

		/// <summary>Adds a component with its Inspector values set before Awake, as a scene file holds them.</summary>
		public static T Add<T>(GameObject go, Action<T> inspector) where T : Component, new()
		{
			T c = new T();
			Serialize(c, 0);
			c.Attach(go);
			go.components.Add(c);
			inspector?.Invoke(c);
			if (c is MonoBehaviour mb && go.activeInHierarchy) { Call(mb, "Awake"); Call(mb, "OnEnable"); }
			return c;
		}

		// Unity's serialisation of a new component: null lists become empty, strings "", serialisable classes an instance.
		static void Serialize(object o, int depth)
		{
			if (depth > 4) return;
			foreach (FieldInfo f in Fields(o.GetType()))
			{
				if (f.GetValue(o) != null) continue;
				Type t = f.FieldType;
				object v = null;
				if (t == typeof(string)) v = "";
				else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
				else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(System.Type.EmptyTypes) != null)
				{ v = Activator.CreateInstance(t); Serialize(v, depth + 1); }
				if (v != null) f.SetValue(o, v);
			}
		}

		internal static IEnumerable<FieldInfo> Fields(Type t)
		{
			return t.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly && !f.IsLiteral);
		}

		static void Call(MonoBehaviour mb, string name)
		{
			Type t = mb.GetType();
			if (!methods.TryGetValue((t, name), out MethodInfo m))
			{
				for (Type b = t; m == null && b != null && b != typeof(MonoBehaviour); b = b.BaseType)
					m = b.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				methods[(t, name)] = m;
			}
			if (m == null) return;
			try { m.Invoke(mb, null); }
			// Unity logs an exception in a script and goes on with the next one.
			catch (TargetInvocationException e) { log.Add("ERROR " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + t.Name + "." + name + At(e.InnerException)); }
		}

		static string At(Exception e)
		{
			string line = (e.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains(".cs:line"));
			return line == null ? "" : " (" + Path.GetFileName(line.Substring(line.LastIndexOf(" in ") + 4).Trim()) + ")";
		}

		/// <summary>Steps a coroutine; false when it has ended. A yielded WWW is awaited first.</summary>
		internal static bool Step(IEnumerator routine)
		{
			if (routine.Current is WWW w && !w.isDone) w.Wait();
			try { return routine.MoveNext(); }
			catch (Exception e) { log.Add("ERROR " + e.GetType().Name + ": " + e.Message + " in a coroutine" + At(e)); return false; }
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(m => m.enabled).ToList();
		}

		public static void Frame()
		{
			float dt = FrameTime;
			Time.deltaTime = dt;
			Input.down.Clear(); Input.up.Clear();
			if (keyQueue.Count > 0)
			{
				var k = keyQueue[0]; keyQueue.RemoveAt(0);
				if (k.down) { Input.down.Add(k.key); Input.held.Add(k.key); }
				if (k.up) { Input.up.Add(k.key); Input.held.Remove(k.key); }
			}
			foreach (MonoBehaviour mb in Live()) if (!mb.started) { mb.started = true; Call(mb, "Start"); }
			foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update");
			foreach (MonoBehaviour mb in Live())
				foreach (IEnumerator r in mb.coroutines.ToList())
					if (mb.coroutines.Contains(r) && !Step(r)) mb.coroutines.Remove(r);
			Advertisement.Tick(dt);
			GUI.BeginPass();
			foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnGUI");
			GUI.EndPass();
			EndOfFrame(dt);
		}

		static void EndOfFrame(float dt)
		{
			foreach (Object o in destroyQueue.ToList())
			{
				GameObject go = o as GameObject ?? (o as Component)?.gameObject;
				if (go == null) continue;
				if (o is Component c && !(c is Transform)) { go.components.Remove(c); continue; }
				foreach (GameObject g in go.AllInHierarchy().ToList()) objects.Remove(g);
				go.transform.SetParentRaw(null);
			}
			destroyQueue.Clear();
			Time.timeSinceLevelLoad += dt;
			PlayerPrefs.Flush();
			if (Application.pendingLevel != null)
			{
				object p = Application.pendingLevel;
				int i = p is int n ? n : Array.IndexOf(sceneNames, (string)p);
				if (i < 0 || i >= sceneNames.Length) { log.Add("ERROR Level '" + p + "' is not in the build"); Application.pendingLevel = null; }
				else Load(i);
			}
		}

		static void Load(int index)
		{
			Application.pendingLevel = null;
			objects.Clear();
			Application.loadedLevel = index; Application.loadedLevelName = sceneNames[index];
			Time.timeSinceLevelLoad = 0;
			buildScene(index);
		}

		/// <summary>Lines the game printed (Debug.Log, opened addresses) since the last call.</summary>
		public static List<string> TakeLog() { var l = log.ToList(); log.Clear(); return l; }

		/// <summary>The control (as last recorded) gets the click in the next pass; false if no control took it.</summary>
		public static bool Click(GUIControl c) { GUI.click = c; GUI.clicked = false; Frame(); return GUI.clicked; }

		public static bool Type(GUIControl c, string text) { GUI.typed = c; GUI.typedText = text; GUI.clicked = false; Frame(); return GUI.clicked; }

		/// <summary>A key press: down and held in the next frame, released in the one after.</summary>
		public static void Key(KeyCode key) { keyQueue.Add((key, true, false)); keyQueue.Add((key, false, true)); }

		/// <summary>Mouse0 pressed at one screen point (top-left origin), moved, and released at another, over several frames.</summary>
		public static void Drag(float x1, float y1, float x2, float y2, int steps)
		{
			for (int i = 0; i <= steps + 1; i++)
			{
				float t = Math.Min(1f, (float)i / steps);
				Input.mousePosition = new Vector3(x1 + (x2 - x1) * t, Screen.height - (y1 + (y2 - y1) * t), 0);
				keyQueue.Add((KeyCode.Mouse0, i == 0, i == steps + 1));
				Frame();
			}
		}

		public static string Scene { get { return Application.loadedLevelName; } }
	}
}
