using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example host as a player would: a fresh run with no saved preferences, then typed
/// commands.
/// </summary>
static class Game
{
	// The scripts' static fields as the first run found them, read before any test ran a script.
	static readonly Dictionary<FieldInfo, object> StaticsAtStart = typeof(menu).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	// A new run: the scripts' static fields as at start, preferences empty (or as given), scene 0 loaded.
	public static void NewRun(params (string key, int value)[] prefs)
	{
		string file = Path.Combine(Path.GetTempPath(), "sniper-test-prefs.txt");
		File.Delete(file);
		Environment.SetEnvironmentVariable("PLAYERPREFS", file);
		foreach (KeyValuePair<FieldInfo, object> start in StaticsAtStart) start.Key.SetValue(null, start.Value);
		Host.write = line => { };
		Host.Start();
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
	}

	// A new run that goes straight to the named scene and lets its Start run.
	public static void At(string scene, params (string key, int value)[] prefs)
	{
		NewRun(prefs);
		Run("load " + scene, "wait 0.1");
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
	}

	public static GameObject Obj(string name) { return Engine.FindAny(name); }

	public static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }

	public static bool Active(string name) { return Obj(name).activeInHierarchy; }

	public static bool Logged(string line) { return Engine.log.Contains(line); }

	public static int Count(string line) { return Engine.log.Count(l => l == line); }

	public static void NoErrors() { Assert.DoesNotContain(Engine.log, l => l.StartsWith("error")); }
}
