// Small working replacement for the iTween package, which cannot be had here: MoveTo, ScaleTo and
// RotateTo run an eased tween on the target frame by frame, looping back and forth on pingPong.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutElastic }
	public enum LoopType { none, pingPong }

	Func<Transform, Vector3> read;
	Action<Transform, Vector3> write;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "position", t => t.position, (t, v) => t.position = v);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "scale", t => t.localScale, (t, v) => t.localScale = v);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "rotation", t => t.eulerAngles, (t, v) => t.eulerAngles = v);
	}

	static void Launch (GameObject target, Hashtable args, string whole, Func<Transform, Vector3> read, Action<Transform, Vector3> write)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.read = read;
		tween.write = write;
		tween.from = read (target.transform);
		// A whole target vector is used first, and any x, y or z given alongside it overrides that
		// axis.
		Vector3 to = args.ContainsKey (whole) ? (Vector3)args [whole] : tween.from;
		to.x = args.ContainsKey ("x") ? Convert.ToSingle (args ["x"]) : to.x;
		to.y = args.ContainsKey ("y") ? Convert.ToSingle (args ["y"]) : to.y;
		to.z = args.ContainsKey ("z") ? Convert.ToSingle (args ["z"]) : to.z;
		tween.to = to;
		tween.duration = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"])
			: args.ContainsKey ("speed") ? (to - tween.from).magnitude / Convert.ToSingle (args ["speed"]) : 1f;
		// Without an easeType the tween is linear here, while iTween's default ease is
		// easeOutExpo.
		tween.ease = args.ContainsKey ("easeType") ? (EaseType)args ["easeType"] : EaseType.linear;
		tween.loop = args.ContainsKey ("loopType") ? (LoopType)args ["loopType"] : LoopType.none;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : Math.Min (elapsed / duration, 1);
		write (transform, from + (to - from) * Eased (t));
		if (t < 1) {
			return;
		}
		if (loop == LoopType.pingPong) {
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = 0;
		} else {
			Destroy (this);
		}
	}

	float Eased (float t)
	{
		switch (ease) {
		case EaseType.easeOutSine:
			return (float)Math.Sin (t * Math.PI / 2);
		case EaseType.easeOutElastic:
			return t >= 1 ? 1 : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		default:
			return t;
		}
	}
}
