using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh run of the start, as a new process would begin it, driven by typed commands.</summary>
public sealed class Game {
	static Dictionary<FieldInfo, object> initial;
	readonly StringWriter output = new StringWriter();
	readonly Shell shell;
	public readonly string Prefs;

	[ModuleInitializer]
	internal static void KeepInitialStatics() {
		initial = typeof(CarMain1).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
	}

	/// <summary>The game's statics as a new process has them, then setup, then scene 0.</summary>
	public Game(string prefs = null, Dictionary<string, string> set = null, Action setup = null) {
		foreach (var s in initial) s.Key.SetValue(null, s.Value);
		setup?.Invoke();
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

	/// <summary>From the title, with every level unlocked: the level picked in the grid and played, then the controls.</summary>
	public static Game Play(int level, string controls = "click 800 300", Dictionary<string, string> set = null, Action setup = null) {
		set ??= new Dictionary<string, string>();
		for (int n = 2; n <= 10; n++) set.TryAdd("level" + n + "_unlock_bool", "true");
		Game game = new Game(set: set, setup: setup);
		int[] x = { 190, 400, 620, 840, 1060 };
		game.Do("run 0.02", "click 1000 470", "click " + x[(level - 1) % 5] + (level <= 5 ? " 200" : " 380"), "click 1100 620", "run 0.02", controls);
		return game;
	}

	public static CarMain1 Main => Get<CarMain1>("Game");
	public static Vector3 Car => Obj("Sport Coupe").transform.position;
}
