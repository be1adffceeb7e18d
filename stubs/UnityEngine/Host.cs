// Stands in for Unity's player: the host side of this stand-in of Unity's engine (the UnityEngine
// folder). The scenes are not here: a host (the example, a test) builds the objects that a scene would
// hold, sets their fields, then runs frames. One Frame() runs, in order: Awake, then Start, for the
// scripts added since the last frame whose objects are active; Update; the coroutines whose wait is
// over (on scaled game time); OnGUI; then a level load asked for during the frame, which removes every
// object that DontDestroyOnLoad does not keep. Press, Release and KeyDown give input to the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// Game seconds a frame lasts at timeScale 1.
		const float FRAME_TIME = 0.02f;
		// Set by Application.Quit.
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> pending = new List<Component>();
		internal static List<Routine> routines = new List<Routine>();
		internal static string levelToLoad;
		static List<Component> awoken = new List<Component>();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string name;
			public float resumeAt;
		}

		public static void Frame() {
			Input.NextFrame();
			Time.frameCount++;
			Time.deltaTime = FRAME_TIME * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPending();
			Tick("Update");
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && Time.time >= r.resumeAt && r.owner.gameObject.activeInHierarchy)
					Step(r);
			GUI.drawn.Clear();
			Tick("OnGUI");
			if (levelToLoad != null)
				LoadLevel(levelToLoad);
		}

		public static void Press(Vector2 position) {
			Input.pressed = true;
			Input.pressPosition = position;
		}

		public static void Release() {
			Input.released = true;
		}

		// Press, a frame, release, a frame.
		public static void Click(Vector2 position) {
			Press(position);
			Frame();
			Release();
			Frame();
		}

		public static void KeyDown(string key) {
			Input.keysPressed.Add(key);
		}

		public static void LoadLevel(string level) {
			levelToLoad = null;
			Application.loadedLevelName = level;
			foreach (GameObject g in objects.ToArray())
				if (!Kept(g))
					Remove(g);
		}

		// A new start: no objects, kept or not, no saved preferences, time and input at rest.
		public static void Reset() {
			foreach (GameObject g in objects.ToArray())
				Remove(g);
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			Input.pressed = Input.released = Input.held = false;
			Input.keysPressed.Clear();
			Input.NextFrame();
			quit = false;
			levelToLoad = null;
			Application.loadedLevelName = "";
		}

		static bool Kept(GameObject g) {
			return g.kept || (g.transform.parent != null && Kept(g.transform.parent.gameObject));
		}

		static void Remove(GameObject g) {
			objects.Remove(g);
			pending.RemoveAll(c => (object)c.gameObject == g);
			awoken.RemoveAll(c => (object)c.gameObject == g);
			routines.RemoveAll(r => (object)r.owner.gameObject == g);
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
		}

		static void StartPending() {
			List<Component> ready;
			while ((ready = pending.FindAll(c => c.gameObject.activeInHierarchy)).Count > 0) {
				foreach (Component c in ready)
					if (!awoken.Contains(c)) {
						awoken.Add(c);
						Call(c, "Awake");
					}
				foreach (Component c in ready)
					if (c.gameObject.activeInHierarchy) {
						pending.Remove(c);
						awoken.Remove(c);
						Call(c, "Start");
					}
			}
		}

		// Calls the method on every started, enabled script of an active object.
		static void Tick(string methodName) {
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !pending.Contains(c))
						live.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in live)
				if (b.gameObject.activeInHierarchy)
					Call(b, methodName);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps, string name) {
			Routine r = new Routine();
			r.owner = owner;
			r.steps = steps;
			r.name = name;
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
		}

		// A script's method by name, public or not, taking no arguments.
		internal static MethodInfo Find(Type type, string methodName) {
			for (; type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo m = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null)
					return m;
			}
			return null;
		}

		internal static bool Call(Component c, string methodName) {
			MethodInfo m = c is MonoBehaviour ? Find(c.GetType(), methodName) : null;
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}
	}
}
