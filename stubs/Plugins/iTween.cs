// Stand-in for the iTween tweening plug-in: MoveFrom and ScaleFrom jump to the given values and
// go back to the current ones over "time"; PunchScale swells by the given amount and returns.
// Easing is linear. Each tween is a component on the target that removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInCubic, easeOutElastic }

	Vector3 from, to;
	bool scale, punch;
	float duration, elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveFrom (GameObject target, Hashtable args) { Begin (target, args, false, false); }
	public static void ScaleFrom (GameObject target, Hashtable args) { Begin (target, args, true, false); }
	public static void PunchScale (GameObject target, Hashtable args) { Begin (target, args, true, true); }

	static void Begin (GameObject target, Hashtable args, bool scale, bool punch)
	{
		iTween tween = target.AddComponent<iTween> ();
		Vector3 current = scale ? target.transform.localScale : target.transform.position;
		Vector3 given = punch ? Vector3.zero : current;
		string[] axes = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey (axes [i])) given [i] = Convert.ToSingle (args [axes [i]]);
		tween.scale = scale;
		tween.punch = punch;
		tween.to = current;
		tween.from = punch ? current + given : given;
		tween.duration = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"]) : 1;
		tween.Apply (0);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		Apply (duration > 0 ? elapsed / duration : 1);
		if (elapsed >= duration) Destroy (this);
	}

	void Apply (float t)
	{
		t = Mathf.Clamp01 (t);
		Vector3 value = Vector3.Lerp (to, from, punch ? 1 - Math.Abs (2 * t - 1) : 1 - t);
		if (scale) transform.localScale = value; else transform.position = value;
	}
}
