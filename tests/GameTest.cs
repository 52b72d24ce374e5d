using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run does: the game's statics as first loaded, no saved settings, and
/// the host showing menu. What the game prints is kept in output.
/// </summary>
public abstract class GameTest
{
	static readonly (FieldInfo field, object value)[] firstValues = typeof(JControlledCar).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected readonly StringWriter output = new StringWriter();
	readonly Host host;

	protected GameTest()
	{
		foreach (var (field, value) in firstValues) field.SetValue(null, value);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Input.keys.Clear();
		Input.SetMouseButton(false);
		Console.SetOut(output);
		host = new Host();
	}

	protected void Run(params string[] commands)
	{
		foreach (var command in commands) host.Run(command);
	}

	protected static string Scene => Application.loadedLevelName;
	protected static GameObject Find(string name) => Scenes.Find(name);
	protected static Vector3 Position(string name) => Find(name).transform.position;
}
