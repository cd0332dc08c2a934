// Test helper: starts the game afresh as the host does (the scripts' statics as at start-up) and
// drives it as a person would in the host.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static readonly (FieldInfo field, object value)[] statics = typeof(GameControllerScript).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

	public static void Start()
	{
		foreach (var (field, value) in statics)
			field.SetValue(null, value);
		Engine.Reset();
		Scenes.Start();
		Engine.Frame();
	}

	/// <summary>From the menu: Mission, then Start on the first mission (level 1).</summary>
	public static void Level()
	{
		Start();
		Engine.Touch(560, 400);
		Engine.Touch(630, 550);
		Engine.Frame();
	}

	public static GameObject Find(string nameOrTag) => Engine.Find(nameOrTag);
	public static GameObject Player => Find("Player");

	/// <summary>Waits out the cannon's 2 s and touches the fire button; the shell fired.</summary>
	public static GameObject Fire()
	{
		Engine.Run(2);
		Engine.Touch(1180, 560);
		return Find("Shell(Clone)");
	}

	public static void Shoot(string target) => Engine.Hit(Fire(), Find(target));

	/// <summary>Runs frames until an enemy tank has fired; its shell.</summary>
	public static GameObject EnemyShell()
	{
		while (Find("EnemyShell(Clone)") == null)
			Engine.Frame();
		return Find("EnemyShell(Clone)");
	}

	public static void Pause() => Engine.Touch(1170, 100);

	public static void Restart()
	{
		Pause();
		Engine.Touch(640, 200);
		Engine.Frame();
	}

	public static bool Drew(string kind, string text) => Engine.Drawn.Any(d => d.kind == kind && d.text == text);
	public static Drawn Drawn(string text) => Engine.Drawn.Last(d => d.text == text);
	public static int Said(string line) => Engine.Log.Count(l => l == line);
	public static int Count(string name) => Object.FindObjectsOfType(typeof(Transform)).Count(t => ((Transform)t).gameObject.name == name);
}
