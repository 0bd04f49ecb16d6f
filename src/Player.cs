/*
 * Each tap while the player is alive sets its upward velocity to jumpPower and plays a 0.6 s jump
 * animation. Hitting anything not on the "Ashiba" layer ends the run. The crash plays a sound,
 * bursts 32 particles, saves a new best from Score.score, submits it when Google Play is
 * connected, and fades to "GameOver2".
 */
using UnityEngine;
using System.Collections;


public class Player : Token {


	Rigidbody rigid;

	public float jumpPower;

	bool seizon = true;

	Animator anim;

	Animator animator;

	private const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

	// Use this for initialization
	void Start () {
		
		seizon = true;

		rigid = GetComponent<Rigidbody>();

		anim = GetComponent<Animator> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (seizon && Input.GetMouseButtonDown (0)) {
			
			// Velocity is replaced rather than added to, so every jump starts at the same speed
			// whatever the fall speed.
			rigid.velocity = new Vector3 (0, jumpPower, 0);

			jump_anim ();

		} 

	}

	public void jump_anim(){

		anim.SetBool ("jump", true);

		StartCoroutine ("jump_anim_off");
	}

	IEnumerator jump_anim_off(){

		yield return new WaitForSeconds (0.6f);

		anim.SetBool ("jump", false);

	}


	void OnCollisionEnter(Collision other)	{

		if( LayerMask.LayerToName( other.gameObject.layer ) != "Ashiba" ){

			if (seizon) {
				
				seizon = false;
				
				Sound.PlaySe( "clash", -1 ); 
				
				for( int i=0; i<32; ++i )
				{
					Particle.Add(X, Y);
				}
				
				DestroyObj();

				if (Score.score > PlayerPrefs.GetInt ("BestScore", 0)) {
					
					PlayerPrefs.SetInt ("BestScore", Score.score);

					PlayerPrefs.SetInt ("BestScore_hassei" , 1);

					if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {

						GooglePlayManager.instance.SubmitScoreById (LEADERBOARD_ID, Score.score);
					}

				}

				
				FadeManager.Instance.LoadLevel("GameOver2", 0.5f);
				
			}

		}

	}
}
