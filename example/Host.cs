// The command runner: plays Unity's part for the game's scripts. It turns each typed command into
// Unity's input, messages and frames, and prints what it shows. The start program feeds it standard
// input; the tests call it the same way.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Host
{
	GameObject pressed;
	Vector3 pressedAt;

	/// <summary>Registers the scenes and the truck prefabs and starts in menu.</summary>
	public Host()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Application.LoadLevel("menu");
		Engine.Frame();
	}

	public void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				case "load": Application.LoadLevel(rest); Frames(1); break;
				case "frames": Frames(int.Parse(words[1])); break;
				case "press": Press(Named(rest)); break;
				case "release": Release(words.Length > 2 ? Offset(words[1], words[2]) : Vector3.zero); break;
				case "click": Press(Named(rest)); Frames(1); Release(Vector3.zero); Frames(1); break;
				case "touch": Touch(Named(words[1]), words.Length > 3 ? Offset(words[2], words[3]) : Vector3.zero); break;
				case "key": Key(Enum.Parse<KeyCode>(words[1], true), words[2] == "down"); break;
				case "enter": Named(words[1]).SendMessage("OnTriggerEnter", Named(words[2]).GetComponent<Collider>()); break;
				case "collide": Named(words[1]).SendMessage("OnCollisionEnter", new Collision(Named(words[2]))); break;
				case "send": Named(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null); break;
				case "activate": Named(words[1]).SetActive(words[2] == "on"); break;
				case "prefs": Prefs(words[1], words[2]); break;
				case "show": Show(Named(rest)); break;
				case "get": Get(rest); break;
				case "status":
					Console.WriteLine($"scene {Application.loadedLevelName}, timeScale {Time.timeScale}, volume {AudioListener.volume}, labels: {string.Join(" | ", Engine.labels)}");
					break;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine(e.Message);
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	static GameObject Named(string name) => Scenes.Find(name) ?? throw new ArgumentException("no object named " + name);

	static Vector3 Offset(string dx, string dy) => new Vector3(float.Parse(dx), float.Parse(dy), 0);

	/// <summary>The centre of the object's GUITexture, else where the main camera sees it.</summary>
	static Vector3 Point(GameObject target)
	{
		var gui = target.guiTexture;
		if (gui)
		{
			var r = gui.GetScreenRect();
			return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		return Camera.main ? Camera.main.WorldToScreenPoint(target.transform.position) : Vector3.zero;
	}

	void Press(GameObject target)
	{
		// Unity starts newly shown scripts before it sends a frame's mouse events.
		Engine.StartPending();
		pressed = target;
		pressedAt = Input.mousePosition = Point(target);
		Input.SetMouseButton(true);
		target.SendMessage("OnMouseDown");
	}

	void Release(Vector3 offset)
	{
		Input.mousePosition = pressedAt + offset;
		Input.SetMouseButton(false);
		if (pressed) pressed.SendMessage("OnMouseUp");
		pressed = null;
	}

	/// <summary>One finger begins on the target for a frame, moves by the offset for a frame and ends for a frame.</summary>
	static void Touch(GameObject target, Vector3 offset)
	{
		Engine.StartPending();
		var at = Point(target);
		foreach (var (position, phase) in new[] { (at, TouchPhase.Began), (at + offset, TouchPhase.Moved), (at + offset, TouchPhase.Ended) })
		{
			Input.touches = new[] { new UnityEngine.Touch { position = position, phase = phase } };
			Engine.Frame();
		}
		Input.touches = new UnityEngine.Touch[0];
	}

	static void Key(KeyCode key, bool down)
	{
		if (down) Input.keys.Add(key);
		else Input.keys.Remove(key);
	}

	static void Prefs(string key, string value)
	{
		if (int.TryParse(value, out int number)) PlayerPrefs.SetInt(key, number);
		else PlayerPrefs.SetString(key, value);
	}

	static void Show(GameObject o)
	{
		var t = o.transform;
		var parts = new List<string> { "active " + o.activeInHierarchy, "position " + t.position, "rotation " + t.eulerAngles, "scale " + t.localScale };
		var gui = o.guiTexture;
		if (gui) parts.AddRange(new[] { "texture " + (gui.texture ? gui.texture.name : "none"), "rect " + gui.GetScreenRect(), "alpha " + gui.color.a });
		var body = o.rigidbody;
		if (body) parts.AddRange(new[] { "kinematic " + body.isKinematic, "awake " + !body.IsSleeping() });
		var audio = o.audio;
		if (audio) parts.AddRange(new[] { "clip " + (audio.clip ? audio.clip.name : "none"), "loop " + audio.loop, "playing " + audio.isPlaying });
		Console.WriteLine(o.name + ": " + string.Join(", ", parts));
	}

	/// <summary>A static field of a game class, by reflection.</summary>
	static void Get(string path)
	{
		int dot = path.LastIndexOf('.');
		var type = dot > 0 ? typeof(Onbtnclick).Assembly.GetType(path.Substring(0, dot)) : null;
		var field = type?.GetField(path.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
			?? throw new ArgumentException("no static field " + path);
		Console.WriteLine(path + " = " + field.GetValue(null));
	}
}
