// Stand-in for the LeanTween tweening library: the tweens and eases the game names, stepped by
// the engine's frame loop in scaled time and ending exactly on the target value.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeInQuad, easeInSine, easeOutSine, easeInOutSine }

public class LTDescr
{
	internal GameObject target;
	internal Func<Vector3> get;
	internal Action<Vector3> set;
	internal Vector3 from, to;
	internal bool[] axes = { true, true, true };
	internal float time, delay, passed;
	internal bool begun;
	internal LeanTweenType ease = LeanTweenType.linear;

	public LTDescr setEase(LeanTweenType type) { ease = type; return this; }
	public LTDescr setDelay(float seconds) { delay = seconds; return this; }

	internal static float Ease(LeanTweenType type, float t)
	{
		switch (type)
		{
			case LeanTweenType.easeOutQuad: return t * (2 - t);
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case LeanTweenType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case LeanTweenType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2;
			default: return t;
		}
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LTDescr Add(GameObject go, float time, Func<Vector3> get, Action<Vector3> set, Vector3 to)
	{
		var d = new LTDescr { target = go, time = time, get = get, set = set, to = to };
		tweens.Add(d);
		return d;
	}

	// Tweens one axis of the position; the others are left to whatever else moves them.
	static LTDescr Axis(GameObject go, float to, float time, bool local, int axis)
	{
		var t = go.transform;
		Func<Vector3> get = local ? () => t.localPosition : () => t.position;
		Action<Vector3> set = local ? v => t.localPosition = v : v => t.position = v;
		var d = Add(go, time, get, set, new Vector3(to, to, to));
		d.axes = new[] { axis == 0, axis == 1, axis == 2 };
		return d;
	}

	public static LTDescr moveX(GameObject go, float to, float time) => Axis(go, to, time, false, 0);
	public static LTDescr moveY(GameObject go, float to, float time) => Axis(go, to, time, false, 1);
	public static LTDescr moveZ(GameObject go, float to, float time) => Axis(go, to, time, false, 2);
	public static LTDescr moveLocalX(GameObject go, float to, float time) => Axis(go, to, time, true, 0);
	public static LTDescr moveLocalY(GameObject go, float to, float time) => Axis(go, to, time, true, 1);
	public static LTDescr moveLocalZ(GameObject go, float to, float time) => Axis(go, to, time, true, 2);

	public static LTDescr rotateLocal(GameObject go, Vector3 to, float time)
	{
		var t = go.transform;
		return Add(go, time, () => t.localEulerAngles, v => t.localEulerAngles = v, to);
	}

	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		var t = go.transform;
		return Add(go, time, () => t.localScale, v => t.localScale = v, to);
	}

	public static void cancel(GameObject go) => tweens.RemoveAll(d => d.target == (object)go);

	internal static void Reset() => tweens.Clear();

	/// <summary>Steps every tween by the frame's scaled time; called by the engine each frame.</summary>
	internal static void Update()
	{
		foreach (var d in tweens.ToArray())
		{
			if (d.target.destroyed) { tweens.Remove(d); continue; }
			d.passed += Time.deltaTime;
			if (d.passed < d.delay) continue;
			if (!d.begun) { d.begun = true; d.from = d.get(); }
			float t = d.time <= 0 ? 1 : Math.Min(1, (d.passed - d.delay) / d.time);
			var v = t >= 1 ? d.to : Vector3.Lerp(d.from, d.to, LTDescr.Ease(d.ease, t));
			var cur = d.get();
			d.set(new Vector3(d.axes[0] ? v.x : cur.x, d.axes[1] ? v.y : cur.y, d.axes[2] ? v.z : cur.z));
			if (t >= 1) tweens.Remove(d);
		}
	}
}
