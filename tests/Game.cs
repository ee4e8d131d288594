using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh run of the start, as a new process would begin it, driven by typed commands.</summary>
public sealed class Game {
	static Dictionary<FieldInfo, object> initial;
	readonly StringWriter output = new StringWriter();
	readonly Shell shell;
	public readonly string Prefs;

	public Game(string prefs = null, Dictionary<string, string> set = null) {
		var statics = typeof(CarMain1).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		initial ??= statics.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var s in initial) s.Key.SetValue(null, s.Value);
		Prefs = prefs ?? Path.GetTempFileName();
		if (prefs == null) File.WriteAllLines(Prefs, (set ?? new Dictionary<string, string>()).Select(kv => kv.Key + "\t" + kv.Value));
		Environment.SetEnvironmentVariable("PLAYERPREFS", Prefs);
		Environment.SetEnvironmentVariable("GAME_LOG", Path.Combine(Path.GetTempPath(), "game-tests.log"));
		shell = new Shell(output);
	}

	/// <summary>Runs the commands; returns what they printed.</summary>
	public string Do(params string[] commands) {
		output.GetStringBuilder().Clear();
		foreach (string c in commands) shell.Do(c);
		return output.ToString();
	}

	public static GameObject Obj(string name) { return Player.Objects.First(o => o.name == name); }
	public static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

	/// <summary>From the title: grid, level 1 without a selection, then the touch controls picked.</summary>
	public static Game Level1() {
		Game game = new Game();
		game.Do("click 1000 470", "click 1100 620", "run 0.1", "click 800 300");
		return game;
	}
}
