// Test helper: starts the game afresh as the host does (the scripts' statics as at start-up).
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

	public static bool Drew(string kind, string text) => Engine.Drawn.Any(d => d.kind == kind && d.text == text);
}
