/*
 * Slides this object sideways with iTween over 0.4 s. move_right and move_left send it to x = 5 or
 * x = -5 and destroy it 0.5 s later, after the slide ends. The two not_destroy variants both bring
 * it to x = 0 and keep it.
 */
using UnityEngine;
using System.Collections;



public class Chara_select_move : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	IEnumerator idogo_destroy() {
		
		yield return new WaitForSeconds (0.5f);

		Destroy (this.gameObject);
	}

	public void move_right () {

		iTween.MoveTo(gameObject,iTween.Hash("x",5,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("idogo_destroy");
	}

	public void move_right_not_destroy () {
		
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
	}

	public void move_left () {

		iTween.MoveTo(gameObject,iTween.Hash("x",-5,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("idogo_destroy");
	}

	public void move_left_not_destroy () {
		
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
	}
}
