// Small working replacement for iTween, written for this project from its callers: not iTween's code.
// MoveTo, RotateTo and ScaleTo run as a component of the tweened object; Stop, Pause and Resume act on all of them.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these eight ease types exist here, while iTween defines many more, easeOutExpo among
	/// them.
	/// </summary>
	public enum EaseType { linear, spring, easeOutSine, easeInBack, easeOutBounce, easeInOutBounce, easeOutElastic, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float elapsed, duration;
	bool running, paused, local;
	Vector3 from, to;
	LoopType loop;
	EaseType ease;

	// keys in any case
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLower()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	// ends the object's tweens with no oncomplete
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) tween.paused = false;
	}

	static iTween[] Tweens(GameObject target)
	{
		return Array.ConvertAll(target.components.FindAll(c => c is iTween).ToArray(), c => (iTween)c);
	}

	// a new tween of one kind replaces the running one of that kind
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in Tweens(target)) if (old.kind == kind) Destroy(old);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Current()
	{
		if (kind == "move") return local ? transform.localPosition : transform.position;
		// Rotation always reads and writes local Euler angles in this stub; iTween uses world
		// angles unless islocal is true.
		if (kind == "rotate") return transform.localRotation.eulerAngles;
		return transform.localScale;
	}

	void Apply(Vector3 value)
	{
		if (kind == "move" && local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else if (kind == "rotate") transform.localRotation.eulerAngles = value;
		else transform.localScale = value;
	}

	// starts after its delay from where the object then is
	void Begin()
	{
		local = args.Contains("islocal") && (bool)args["islocal"];
		loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		// Without easetype this stub eases linearly, whereas iTween defaults to easeOutExpo.
		ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		from = Current();
		// position must be a Vector3 here; iTween also accepts a Transform for it.
		to = args.Contains("position") ? (Vector3)args["position"] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		Vector3 way = to - from;
		float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
		duration = args.Contains("speed") ? distance / Number("speed", 1f) : Number("time", 1f);
		running = true;
	}

	void Update()
	{
		if (paused) return;
		elapsed += Time.deltaTime;
		if (!running)
		{
			float delay = Number("delay", 0f);
			if (elapsed < delay) return;
			elapsed -= delay;
			Begin();
		}
		float percent = duration > 0 ? elapsed / duration : 1f;
		if (loop == LoopType.none && percent >= 1f)
		{
			Apply(to);
			Destroy(this);
			if (!args.Contains("oncomplete")) return;
			GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
			return;
		}
		float cycle = (float)Math.Floor(percent);
		percent -= cycle;
		if (loop == LoopType.pingPong && cycle % 2 == 1) percent = 1f - percent;
		Apply(from + (to - from) * Ease(percent));
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.spring:
				return (float)((Math.Sin(t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
			case EaseType.easeOutElastic:
				return t <= 0 ? 0 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			case EaseType.easeInOutElastic:
				double wave = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
				return (float)(t < 0.5f ? -0.5 * Math.Pow(2, 20 * t - 10) * wave : 0.5 * Math.Pow(2, -20 * t + 10) * wave + 1);
			default:
				return t;
		}
	}

	// falls to the end and bounces three times, each lower
	static float Bounce(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
