/*
 * Destroys its GameObject 1.5 seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class Jidou_destroy : MonoBehaviour {


	void Start () {
	
		StartCoroutine ("object_destroy");
	}
	
	IEnumerator object_destroy () {
		
		yield return new WaitForSeconds (1.5f);
		Destroy (gameObject);
	}
}
