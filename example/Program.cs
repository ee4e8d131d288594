/*
 * The start: plays the engine's part. It loads scene 0, then reads one typed command a line:
 * run S · click X Y · touch X Y · release · key K [K…] · tilt X · screen · inspect NAME · quit.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns typed command lines into calls on Player. Do handles one line and tells Main whether to
/// read another.
/// </summary>
public class Shell {
	readonly TextWriter output;

	/// <summary>
	/// Out and BuildScene must be set before Boot, because Boot loads scene 0 through BuildScene,
	/// and the side effects it prints go to Out.
	/// </summary>
	public Shell(TextWriter output) {
		this.output = output;
		Player.Out = output;
		Player.BuildScene = Scenes.Build;
		Player.Boot(0);
	}

	public static void Main() {
		Shell shell = new Shell(Console.Out);
		string line;
		// The loop ends at end of input or once Do returns false. Exit then writes the prefs and
		// flushes the log either way.
		while ((line = Console.ReadLine()) != null && shell.Do(line)) { }
		Player.Exit();
	}

	/// <summary>Carries out one command; false once the game has quit.</summary>
	public bool Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		// Uses the invariant culture, so "0.5" parses the same on every locale. A missing or
		// non-numeric word throws, and Do does not catch it.
		float Number(int i) => float.Parse(words[i], System.Globalization.CultureInfo.InvariantCulture);
		switch (words[0]) {
			case "run":
				// Run advances whole frames. For example, "run 1" gives Math.Round(1 / 0.02) = 50
				// frames, and it stops early if the game quits.
				for (int i = (int)Math.Round(Number(1) / Player.FrameTime); i > 0 && !Player.quit; i--) Player.Frame();
				break;
			case "click":
				Player.Click(Number(1), Number(2));
				// Click and key each run one frame, because Frame clears the click and the keys at
				// its end, so input left for a later command would be lost.
				Player.Frame();
				break;
			// Touch and release only set or lift the finger and run no frame. The finger stays
			// down until release.
			case "touch": Player.Touch(new Vector2(Number(1), Number(2))); break;
			case "release": Player.Touch(null); break;
			case "key":
				// A name that is not a KeyCode makes Enum.Parse throw.
				Player.Keys(words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray());
				Player.Frame();
				break;
			case "tilt": Input.acceleration = new Vector3(Number(1), 0, 0); break;
			case "screen": ShowScreen(); break;
			// Takes everything after the first space, so names with spaces work, as in "inspect
			// Sport Coupe".
			case "inspect": Inspect(line.Substring(line.IndexOf(' ') + 1).Trim()); break;
			case "quit": return false;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		return !Player.quit;
	}

	void ShowScreen() {
		output.WriteLine("gui:");
		// Lists the calls recorded by the last frame's repaint pass, then the enabled pictures,
		// the texts and every active object.
		foreach (string call in Player.GuiCalls) output.WriteLine("  " + call);
		var live = Player.Objects.Where(o => o.activeInHierarchy).ToList();
		output.WriteLine("pictures:");
		foreach (GUITexture t in live.Select(o => o.GetComponent<GUITexture>()).Where(t => t && t.enabled))
			output.WriteLine("  " + t.name + " " + t.pixelInset);
		output.WriteLine("texts:");
		foreach (GUIText t in live.Select(o => o.GetComponent<GUIText>()).Where(t => t))
			output.WriteLine("  " + t.name + " \"" + t.text + "\"");
		output.WriteLine("objects:");
		foreach (GameObject o in live) output.WriteLine("  " + o.name + " [" + o.tag + "] " + o.transform.position);
	}

	void Inspect(string name) {
		// Matches the exact name and takes the first object found, whether active or not.
		GameObject o = Player.Objects.FirstOrDefault(x => x.name == name);
		if (!o) {
			output.WriteLine("no object " + name);
			return;
		}
		output.WriteLine(o.name + " [" + o.tag + "] active=" + o.activeSelf);
		foreach (Component c in o.Components)
			output.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ",
				c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.Name != "gameObject")
					.Select(f => f.Name + "=" + Show(f.GetValue(c)))));
	}

	/// <summary>
	/// Shows engine objects by name, or "null" once destroyed. It shows collections item by item,
	/// recursively, and strings as they are.
	/// </summary>
	static string Show(object value) {
		if (value is UnityEngine.Object o) return o ? o.name : "null";
		if (value is IEnumerable list && !(value is string)) return "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
		return value?.ToString() ?? "null";
	}
}
