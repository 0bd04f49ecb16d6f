using UnityEngine;

public class GameStage_idou : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	void Start () {
		                   
	}
	
	// Update is called once per frame
	void Update () {

		// Scrolls along x by speed units per second, frame-rate independent; a negative speed
		// moves left.
		transform.Translate(speed * Time.deltaTime, 0, 0);
	
	}
}
