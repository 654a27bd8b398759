// Stand-in for the iTween tweening library: own code written from the callers in src/ (Hash, MoveTo,
// ScaleTo, ValueTo and the EaseType names they use). A tween is a component on its target object that
// waits its delay, eases from the start value to the end value over "time", sets the end value, fires
// "oncomplete" and destroys itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutCubic, easeOutBack, easeInBounce, spring }

	enum Kind { Move, Scale, Value }

	Kind kind;
	Hashtable args;
	float time, delay, timer;
	EaseType ease = EaseType.easeOutCubic;
	bool isLocal, begun, done, isInt;
	Vector3 from, to;
	float valueFrom, valueTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		if (args.ContainsKey("easetype")) tween.ease = (EaseType)args["easetype"];
		if (args.ContainsKey("islocal")) tween.isLocal = (bool)args["islocal"];
		if (kind == Kind.Value)
		{
			tween.isInt = args["from"] is int && args["to"] is int;
			tween.valueFrom = Convert.ToSingle(args["from"]);
			tween.valueTo = Convert.ToSingle(args["to"]);
		}
		if (tween.delay <= 0f)
		{
			tween.Begin();
			if (tween.time <= 0f) tween.Finish();
		}
	}

	// The delay is over: read the start value, stop the other running move / scale tweens of this object.
	void Begin()
	{
		begun = true;
		if (kind == Kind.Value) return;
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other != this && other.kind == kind && other.begun && !other.done)
			{
				other.done = true;
				Destroy(other);
			}
		}
		from = kind == Kind.Scale ? transform.localScale : (isLocal ? transform.localPosition : transform.position);
		to = from;
		if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
	}

	void Update()
	{
		if (done) return;
		timer += Time.deltaTime;
		if (!begun)
		{
			if (timer < delay) return;
			timer -= delay;
			Begin();
		}
		if (timer >= time)
		{
			Finish();
			return;
		}
		Apply(Ease(ease, timer / time));
	}

	void Finish()
	{
		Apply(1f);
		done = true;
		if (args.ContainsKey("oncomplete"))
		{
			GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"], null, SendMessageOptions.DontRequireReceiver);
		}
		Destroy(this);
	}

	void Apply(float t)
	{
		if (kind == Kind.Value)
		{
			float value = t >= 1f ? valueTo : valueFrom + (valueTo - valueFrom) * t;
			if (!args.ContainsKey("onupdate")) return;
			GameObject target = args.ContainsKey("onupdatetarget") ? (GameObject)args["onupdatetarget"] : gameObject;
			if (isInt)
				target.SendMessage((string)args["onupdate"], (int)Math.Round(value), SendMessageOptions.DontRequireReceiver);
			else
				target.SendMessage((string)args["onupdate"], value, SendMessageOptions.DontRequireReceiver);
			return;
		}
		Vector3 v = t >= 1f ? to : from + (to - from) * t;
		if (kind == Kind.Scale) transform.localScale = v;
		else if (isLocal) transform.localPosition = v;
		else transform.position = v;
	}

	// Each ease maps progress t (0..1) to the share of the way covered; all start at 0 and end at 1.
	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutCubic:
				return 1f - (1f - t) * (1f - t) * (1f - t);
			case EaseType.easeOutBack:
				// Overshoots past 1 near the end, then settles back.
				const float s = 1.70158f;
				float u = t - 1f;
				return 1f + (s + 1f) * u * u * u + s * u * u;
			case EaseType.easeInBounce:
				return 1f - BounceOut(1f - t);
			case EaseType.spring:
				// A damped swing around the end value.
				return 1f - (1f - t) * (1f - t) * (float)Math.Cos(3 * Math.PI * t);
		}
		return t;
	}

	// Falls to 1 and bounces three times, each bounce lower.
	static float BounceOut(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
