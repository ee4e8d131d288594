/*
 * Stand-in for the game engine's scripting API (namespace UnityEngine): not the engine, only the
 * members the game's scripts call, doing the plain work the scripts rely on. The frame loop that
 * drives them is in Player.cs beside this file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("{0:0},{1:0},{2:0},{3:0}", x, y, width, height); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Mathf {
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	}

	public enum KeyCode { Return, Escape, PageUp, PageDown, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, B, C, E, H, I, M, R, V, Y, F1, F2, F3, F4, F5, F6, RightShift, LeftShift }
	public enum ForceMode { VelocityChange }
	public enum PlayMode { StopAll }
	public enum RuntimePlatform { WindowsEditor, Android }
	public enum AndroidActivityIndicatorStyle { Large }

	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
		public static void Destroy(Object o) { if (o) Player.pendingDestroy.Add(o); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Player.objects.Add(this); }
		public IEnumerable<Component> Components => components;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Unlike Unity, SetActive only sets the flag here and sends no OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		public static GameObject FindWithTag(string tag) { return Player.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour {
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public void Invoke(string methodName, float time) { Player.invokes.Add(new Player.Timer { target = this, method = methodName, due = Player.scaledTime + time }); }
		public void StartCoroutine(IEnumerator routine) { Player.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component {
		public Vector3 position;
		/// <summary>Euler angles in degrees; forward and right follow the pitch (x) and heading (y).</summary>
		public Vector3 localEulerAngles;
		public Transform parent;
		public Transform root => parent == null ? this : parent.root;
		public Vector3 forward {
			get {
				double p = localEulerAngles.x * Math.PI / 180, h = localEulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(h) * Math.Cos(p)), (float)-Math.Sin(p), (float)(Math.Cos(h) * Math.Cos(p)));
			}
		}
		public Vector3 right {
			get { double h = localEulerAngles.y * Math.PI / 180; return new Vector3((float)Math.Cos(h), 0, (float)-Math.Sin(h)); }
		}
		public void Translate(float x, float y, float z) { position = position + right * x + Vector3.up * y + forward * z; }
		public void Rotate(float x, float y, float z) { localEulerAngles = localEulerAngles + new Vector3(x, y, z); }
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
	}

	/// <summary>A trigger sphere of the given radius around its object's position.</summary>
	public class Collider : Component {
		/// <summary>
		/// Unity's Collider has no radius. In this stub every collider is a sphere and is treated
		/// as a trigger.
		/// </summary>
		public float radius = 1;
	}

	public class WheelCollider : Collider { }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public void Play() { Player.Say("sound: " + (clip ? clip.name : gameObject.name)); }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Player.Say("sound: " + (clip ? clip.name : "none")); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		public string playing;
		/// <summary>
		/// Play always returns true and just records the name, while Unity's returns false when the
		/// clip cannot be played.
		/// </summary>
		public bool Play(string animation, PlayMode mode) { playing = animation; return true; }
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	/// <summary>A screen picture; pixelInset is its rect in screen points, origin bottom left.</summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class Screen {
		/// <summary>
		/// The screen is fixed at 1280×720 in this stub.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Unlike Unity, where deltaTime varies from frame to frame, it is a fixed 0.02 s scaled by
		/// timeScale here.
		/// </summary>
		public static float deltaTime => Player.FrameTime * timeScale;
	}

	public static class Debug {
		public static void Log(object message) { Player.Log(message); }
		public static void Log(object message, Object context) { Player.Log(message); }
	}

	/// <summary>Editor drawing; there is no editor, so nothing is drawn.</summary>
	public static class Gizmos {
		public static Color color;
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	/// <summary>Key/value prefs kept in a file (path in PLAYERPREFS, default playerprefs.txt).</summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(Path))
						foreach (string line in File.ReadAllLines(Path))
							if (line.Contains('\t')) values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
				}
				return values;
			}
		}
		public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { Values[key] = value; }
		/// <summary>
		/// Ints are kept as text beside strings, so GetString returns them. In Unity, GetString on
		/// an int key gives the default instead.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void Save() { File.WriteAllLines(Path, Values.Select(kv => kv.Key + "\t" + kv.Value)); }
		/// <summary>Forgets what was read, so the next use reads the file again (a new run).</summary>
		public static void Reload() { values = null; }
	}

	public static class Application {
		public static int loadedLevel;
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static void LoadLevel(int index) { Player.pendingLoad = index; }
		public static void OpenURL(string url) { Player.Say("url: " + url); }
		public static void Quit() { Player.quit = true; Player.Say("quit"); }
	}

	public static class Resources {
		/// <summary>
		/// Always returns a new Texture named after the path, whatever the type. Unity returns null
		/// when no asset is found.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) { return new Texture { name = path }; }
	}

	/// <summary>The device's activity spinner; this stand-in has no device, so it does nothing.</summary>
	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static Vector3 acceleration;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? finger;
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// Player clears the keys after each frame, so a key sent by a command is both held and
		/// pressed for exactly that one frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool anyKeyDown => keys.Count > 0 || GUI.click != null;
		public static int touchCount => finger == null ? 0 : 1;
		/// <summary>
		/// The index is ignored. With no finger down, finger.Value throws.
		/// </summary>
		public static Touch GetTouch(int index) { return new Touch { position = finger.Value }; }
	}

	/// <summary>Immediate-mode GUI: each call is recorded for the frame; a button takes the frame's click.</summary>
	public static class GUI {
		public static GUISkin skin;
		public static Color contentColor = Color.white;
		internal static Vector2? click;
		internal static List<string> calls = new List<string>();
		internal static bool recording = true;
		static void Record(string call) { if (recording) calls.Add(call); }
		static string Name(Object o) { return o ? o.name : "-"; }
		static bool Clicked(Rect r) {
			if (click == null || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}
		public static bool Button(Rect r, string text, GUIStyle style) { Record("Button " + style.name + " " + r); return Clicked(r); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { Record("Button " + Name(image) + " " + style.name + " " + r); return Clicked(r); }
		public static bool Button(Rect r, string text) { Record("Button \"" + text + "\" " + r); return Clicked(r); }
		public static bool Button(Rect r, Texture image) { Record("Button " + Name(image) + " " + r); return Clicked(r); }
		public static void DrawTexture(Rect r, Texture image) { Record("DrawTexture " + Name(image) + " " + r); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label " + style.name + " \"" + text + "\" " + r); }
		public static void Box(Rect r, string text) { Record("Box \"" + text + "\" " + r); }
		public static void Box(Rect r, Texture image) { Record("Box " + Name(image) + " " + r); }
	}
}
