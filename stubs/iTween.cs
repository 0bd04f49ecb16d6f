// Stand-in for the iTween tweening library: MoveTo along x and ShakePosition along y, each a
// component added to the target and removed when done, with only the arguments the scripts pass.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType {
		linear,
		easeInOutExpo
	}

	bool shake;
	float time = 1f;
	float elapsed;
	float amount;
	EaseType easetype;
	Vector3 from;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Tweens the position's x to "x" over "time" seconds along "easetype".
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = Add (target, args, "x");
		if (args.ContainsKey ("easetype")) {
			tween.easetype = (EaseType)args ["easetype"];
		}
	}

	/// <summary>
	/// Shakes the position's y by up to "y", fading out over "time" (1 s by default), then puts
	/// it back.
	/// </summary>
	public static void ShakePosition (GameObject target, Hashtable args) {
		Add (target, args, "y").shake = true;
	}

	static iTween Add (GameObject target, Hashtable args, string key) {
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.amount = Convert.ToSingle (args [key]);
		if (args.ContainsKey ("time")) {
			tween.time = Convert.ToSingle (args ["time"]);
		}
		return tween;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float p = Math.Min (elapsed / time, 1f);
		Vector3 position = from;
		if (shake && p < 1f) {
			position.y += UnityEngine.Random.Range (-1f, 1f) * amount * (1f - p);
		} else if (!shake) {
			position.x = from.x + (amount - from.x) * Ease (p);
		}
		transform.position = position;
		if (p >= 1f) {
			Destroy (this);
		}
	}

	float Ease (float p) {
		if (easetype == EaseType.linear || p <= 0f || p >= 1f) {
			return p;
		}
		return p < 0.5f ? (float)Math.Pow (2, 20 * p - 10) / 2 : (2 - (float)Math.Pow (2, 10 - 20 * p)) / 2;
	}
}
