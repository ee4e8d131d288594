/*
 * Stand-in for the engine's player loop (not the engine): holds the scene's objects and runs
 * frames of 0.02 s: Awake, Start, Update, motion and triggers, Invoke timers and coroutines on
 * scaled time, OnGUI (an input pass, then a repaint pass), pending Destroy, then a pending scene
 * load. Messages are found by name.
 * Device side effects (sounds, loads, URLs, ads, quit) are printed on Out as they happen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Player {
		public const float FrameTime = 0.02f;
		public static TextWriter Out = Console.Out;
		/// <summary>Builds scene n into the empty scene; set by the start.</summary>
		public static Action<int> BuildScene;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static int? pendingLoad;
		internal static float scaledTime;
		internal static List<Timer> invokes = new List<Timer>();
		static List<Timer> coroutines = new List<Timer>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static StreamWriter log;

		internal class Timer {
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		public static IEnumerable<GameObject> Objects => objects;
		public static IEnumerable<string> GuiCalls => GUI.calls;

		public static void Say(string line) { Out.WriteLine(line); }

		/// <summary>Debug.Log and print go to the log file (path in GAME_LOG, default game.log).</summary>
		public static void Log(object message) {
			if (log == null) log = new StreamWriter(Environment.GetEnvironmentVariable("GAME_LOG") ?? "game.log", true);
			log.WriteLine(message);
		}

		/// <summary>A new run: prefs read again from their file, time running, scene n loaded.</summary>
		public static void Boot(int scene) {
			PlayerPrefs.Reload();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			quit = false;
			pendingLoad = null;
			pendingDestroy.Clear();
			Input.keys.Clear();
			Input.finger = null;
			GUI.click = null;
			Load(scene);
		}

		/// <summary>Ends the run as the engine does at exit: prefs written, log flushed.</summary>
		public static void Exit() {
			PlayerPrefs.Save();
			log?.Flush();
		}

		static void Load(int scene) {
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			touching.Clear();
			Application.loadedLevel = scene;
			BuildScene(scene);
		}

		/// <summary>Input for the next frame: a click in GUI pixels (origin top left) and keys held for it.</summary>
		public static void Click(float x, float y) { GUI.click = new Vector2(x, y); }
		public static void Keys(params KeyCode[] keys) { Input.keys.UnionWith(keys); }
		/// <summary>A finger held at a screen point (origin bottom left), or lifted with null.</summary>
		public static void Touch(Vector2? point) { Input.finger = point; }

		public static void Frame() {
			GUI.calls.Clear();
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live.Where(b => !b.awoken)) {
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.enabled && !b.started)) {
				b.started = true;
				if (Method(b, "Start", 0)?.ReturnType == typeof(IEnumerator)) StartCoroutine(b, (IEnumerator)Send(b, "Start"));
				else Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.enabled && b.started)) Send(b, "Update");
			Move();
			scaledTime += Time.deltaTime;
			foreach (Timer t in invokes.Where(t => t.due <= scaledTime).OrderBy(t => t.due).ToList()) {
				invokes.Remove(t);
				if (!t.target.gameObject.destroyed) Send(t.target, t.method);
			}
			foreach (Timer t in coroutines.Where(t => t.due <= scaledTime).ToList()) Step(t);
			// As in the engine, OnGUI runs once for the frame's input event, then once to repaint;
			// the screen keeps what the repaint draws.
			if (GUI.click != null || Input.keys.Count > 0) {
				GUI.recording = false;
				foreach (MonoBehaviour b in Live().Where(b => b.enabled && b.started)) Send(b, "OnGUI");
				GUI.recording = true;
			}
			foreach (MonoBehaviour b in Live().Where(b => b.enabled && b.started)) Send(b, "OnGUI");
			foreach (Object o in pendingDestroy) {
				o.destroyed = true;
				if (o is GameObject g) objects.Remove(g);
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			pendingDestroy.Clear();
			Input.keys.Clear();
			GUI.click = null;
			if (pendingLoad != null) {
				int scene = pendingLoad.Value;
				pendingLoad = null;
				Load(scene);
				Say("scene " + scene + " loaded");
			}
		}

		static List<MonoBehaviour> Live() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Rigidbodies move by their velocity; trigger spheres that meet send Enter, and Exit when they part.</summary>
		static void Move() {
			foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()))
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			List<Collider> colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			List<bool> moving = colliders.Select(c => (bool)c.GetComponent<Rigidbody>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((moving[i] || moving[j]) && a.gameObject != b.gameObject
						&& Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
						now.Add((a, b));
				}
			foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Trigger("OnTriggerEnter", pair);
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
				if (pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy) Trigger("OnTriggerExit", pair);
			touching = now;
		}

		static void Trigger(string message, (Collider, Collider) pair) {
			foreach (MonoBehaviour b in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && pair.Item1.gameObject.activeInHierarchy) Send(b, message, pair.Item2);
			foreach (MonoBehaviour b in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && pair.Item2.gameObject.activeInHierarchy) Send(b, message, pair.Item1);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			Step(new Timer { target = owner, routine = routine });
		}

		static void Step(Timer t) {
			coroutines.Remove(t);
			if (t.target.gameObject.destroyed) return;
			try {
				if (!t.routine.MoveNext()) return;
			} catch (Exception e) {
				Log(e);
				return;
			}
			t.due = scaledTime + (t.routine.Current is WaitForSeconds w ? w.seconds : 0);
			coroutines.Add(t);
		}

		static MethodInfo Method(MonoBehaviour b, string name, int arguments) {
			for (Type type = b.GetType(); type != null; type = type.BaseType) {
				MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == arguments);
				if (m != null) return m;
			}
			return null;
		}

		/// <summary>Calls a message if the script has it; a throw is logged and the frame goes on.</summary>
		static object Send(MonoBehaviour b, string name, params object[] args) {
			MethodInfo m = Method(b, name, args.Length);
			if (m == null) return null;
			try {
				return m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Log(b.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}
	}
}
