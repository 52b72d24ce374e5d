// Replacement for the iTween tweening library, written from the game's calls: not iTween itself.
// Each call adds a tween to the object that waits its delay, reads its start value then, reaches the
// end value in "time" seconds (0 snaps) and sends "onComplete" to "OnCompleteTarget". Ease types are
// taken but every tween is linear. ScaleFrom and FadeFrom set the given value at once and tween back.
// Fade changes the alpha of the object's GUITexture colour.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Scale, Rotate, Fade }

	Kind kind;
	Hashtable args;
	float delay, time, elapsed;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Add(target, Kind.Move, args, false);
	public static void ScaleTo(GameObject target, Hashtable args) => Add(target, Kind.Scale, args, false);
	public static void RotateTo(GameObject target, Hashtable args) => Add(target, Kind.Rotate, args, false);
	public static void FadeTo(GameObject target, Hashtable args) => Add(target, Kind.Fade, args, false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Add(target, Kind.Scale, args, true);
	public static void FadeFrom(GameObject target, Hashtable args) => Add(target, Kind.Fade, args, true);

	static void Add(GameObject target, Kind kind, Hashtable args, bool backFromGiven)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		if (backFromGiven)
		{
			tween.begun = true;
			tween.to = tween.Read();
			tween.from = tween.Given(tween.to);
			tween.Write(tween.from);
		}
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	/// <summary>The value with the axes that the arguments give replaced; a fade keeps its alpha in x.</summary>
	Vector3 Given(Vector3 value) => kind == Kind.Fade
		? new Vector3(Number(args, "alpha", value.x), 0, 0)
		: new Vector3(Number(args, "x", value.x), Number(args, "y", value.y), Number(args, "z", value.z));

	bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

	Vector3 Read()
	{
		switch (kind)
		{
			case Kind.Move: return Local ? transform.localPosition : transform.position;
			case Kind.Scale: return transform.localScale;
			case Kind.Rotate: return transform.eulerAngles;
			default: return guiTexture ? new Vector3(guiTexture.color.a, 0, 0) : Vector3.zero;
		}
	}

	void Write(Vector3 value)
	{
		switch (kind)
		{
			case Kind.Move:
				if (Local) transform.localPosition = value;
				else transform.position = value;
				break;
			case Kind.Scale: transform.localScale = value; break;
			case Kind.Rotate: transform.eulerAngles = value; break;
			default:
				if (!guiTexture) break;
				var c = guiTexture.color;
				c.a = value.x;
				guiTexture.color = c;
				break;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = Read();
			to = Given(from);
		}
		float t = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
		Write(kind == Kind.Rotate
			? new Vector3(Mathf.LerpAngle(from.x, to.x, t), Mathf.LerpAngle(from.y, to.y, t), Mathf.LerpAngle(from.z, to.z, t))
			: Vector3.Lerp(from, to, t));
		if (t < 1) return;
		gameObject.components.Remove(this);
		if (args["oncomplete"] is string message)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}
}
