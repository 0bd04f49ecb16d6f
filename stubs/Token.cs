// Stand-in for Token, the base class of moving sprites in the game's sprite helper library (base
// of Player and Particle): position, scale and velocity helpers over the object's Transform and
// Rigidbody, and making instances from prefabs.
using System;
using UnityEngine;

public class Token : MonoBehaviour {

	public float X { get { return transform.position.x; } }

	public float Y { get { return transform.position.y; } }

	public float ScaleX { get { return transform.localScale.x; } }

	/// <summary>
	/// Sets the velocity from a direction in degrees and a speed.
	/// </summary>
	public void SetVelocity (float direction, float speed) {
		double rad = direction * Math.PI / 180;
		GetComponent<Rigidbody> ().velocity = new Vector3 ((float)Math.Cos (rad) * speed, (float)Math.Sin (rad) * speed, 0);
	}

	public void MulVelocity (float d) {
		Rigidbody rigid = GetComponent<Rigidbody> ();
		rigid.velocity = rigid.velocity * d;
	}

	public void MulScale (float d) {
		transform.localScale = transform.localScale * d;
	}

	public void DestroyObj () {
		Destroy (gameObject);
	}

	/// <summary>
	/// The cached prefab, else the one that Resources holds under the name.
	/// </summary>
	public static GameObject GetPrefab (GameObject prefab, string name) {
		return prefab != null ? prefab : (GameObject)Resources.Load (name);
	}

	public static T CreateInstance2<T> (GameObject prefab, float x, float y, float direction, float speed) where T : Token {
		T token = Instantiate (prefab, new Vector3 (x, y, 0), Quaternion.identity).GetComponent<T> ();
		token.SetVelocity (direction, speed);
		return token;
	}
}
