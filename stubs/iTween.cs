// Replacement for the iTween tween script, outside code that no registry serves: only MoveTo, ScaleTo
// and Hash, as the menu calls them. A tween is a MonoBehaviour on its target which, after "delay"
// seconds, eases the local position (or local scale) "x" and/or "y" to the targets over "time"
// seconds along the named curve, ends on the targets, and removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeInOutSine, easeInOutElastic, easeOutElastic }

	Hashtable args;
	bool scales;
	bool begun;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Add (target, args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add (target, args, true);
	}

	static void Add (GameObject target, Hashtable args, bool scales) {
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scales = scales;
	}

	float Number (string key) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : 0;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number ("delay");
		if (elapsed < delay)
			return;
		if (!begun) {
			//A tween that begins replaces one of its kind still running on the object
			foreach (iTween other in gameObject.GetComponents<iTween> ())
				if (other != this && other.begun && other.scales == scales)
					Destroy (other);
			from = scales ? transform.localScale : transform.localPosition;
			begun = true;
		}
		float time = Number ("time");
		float done = time <= 0 ? 1 : Math.Min (1, (elapsed - delay) / time);
		float eased = Ease ((EaseType)args ["easetype"], done);
		Vector3 value = scales ? transform.localScale : transform.localPosition;
		if (args.ContainsKey ("x"))
			value.x = done >= 1 ? Number ("x") : from.x + (Number ("x") - from.x) * eased;
		if (args.ContainsKey ("y"))
			value.y = done >= 1 ? Number ("y") : from.y + (Number ("y") - from.y) * eased;
		if (scales)
			transform.localScale = value;
		else
			transform.localPosition = value;
		if (done >= 1)
			Destroy (this);
	}

	//Share of the way at t, from 0 at t 0 to 1 at t 1
	static float Ease (EaseType type, float t) {
		if (type == EaseType.easeInOutSine)
			return (float)(1 - Math.Cos (Math.PI * t)) / 2;
		if (t <= 0 || t >= 1)
			return t <= 0 ? 0 : 1;
		if (type == EaseType.easeOutElastic)
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((10 * t - 0.75) * 2 * Math.PI / 3) + 1);
		double wave = Math.Sin ((20 * t - 11.125) * 2 * Math.PI / 4.5);
		return (float)(t < 0.5 ? -Math.Pow (2, 20 * t - 10) * wave / 2 : Math.Pow (2, 10 - 20 * t) * wave / 2 + 1);
	}
}
