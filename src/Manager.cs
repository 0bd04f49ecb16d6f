/*
 * Sets up a play session. The Start coroutine spawns the chosen character with its own gravity,
 * resets the level text and score, spawns the spawner, and then waits for the first tap, which
 * Update records. The static play_tyuu flag stays false until a tap has happened and more than one
 * second has passed since Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PositionSafetySetter;
using UnityEngine.UI;


	public class Manager : MonoBehaviour {

		public GameObject level_particle_load;

		public GameObject tap_to_start;

		public GameObject back_kuro;

		public Text levelText;

		public GameObject scoreimage;
		private Score score;

		public GameObject spawner;

		public GameObject player;
		public GameObject player2;
		public GameObject player3;
		public GameObject player4;
		public GameObject player5;
		public GameObject player6;
		public GameObject player7;

		public static int player_num = 0;

		public GameObject ashiba;

	 	private bool start_tap_zumi;
	 	private bool tap_anim_zumi;

	 	private float start_time;

		public static bool play_tyuu;

		IEnumerator Start () {

			// "set_chara" defaults to 1. A value outside 1 to 7 spawns no player and leaves
			// Physics.gravity unchanged.
			player_num = PlayerPrefs.GetInt ("set_chara", 1);



			if (player_num == 1) {

				Instantiate (player, player.transform.position, player.transform.rotation);


				// Gravity is global and set per character: -45 for 1, rising by 5 to -30 for 4,
				// staying -30 for 5 and 6, and -25 for 7.
				Physics.gravity = new Vector3 (0, -45, 0);
				
			} else if (player_num == 2) {

				Instantiate (player2, player2.transform.position, player2.transform.rotation);

				Physics.gravity = new Vector3 (0, -40, 0);
				
			} else if (player_num == 3) {

				Instantiate (player3, player3.transform.position, player3.transform.rotation);

				Physics.gravity = new Vector3 (0, -35, 0);

			} else if (player_num == 4) {

				Instantiate (player4, player4.transform.position, player4.transform.rotation);


				Physics.gravity = new Vector3 (0, -30, 0);
				
			} else if (player_num == 5) {

				Instantiate (player5, player5.transform.position, player5.transform.rotation);

				Physics.gravity = new Vector3 (0, -30, 0);
				
			} else if (player_num == 6) {

				Instantiate (player6, player6.transform.position, player6.transform.rotation);

				Physics.gravity = new Vector3 (0, -30, 0);
				
			}else if (player_num == 7) {

				Instantiate (player7, player7.transform.position, player7.transform.rotation);

				Physics.gravity = new Vector3 (0, -25, 0);
				
			}



			levelText.text = "Level:" + 1;


			scoreimage.SendMessage ("score_reset");


			play_tyuu = false;

			start_time = Time.time;


			for (int i = 0; i < 32; i++) {

				Particle.Add (-1000f, -1000);

			}

			Instantiate(spawner, spawner.transform.position, spawner.transform.rotation);


			// The loop polls every 0.1 s. A tap at 0.4 s still waits for the first check after 1
			// s, so play starts about 1.0 to 1.1 s in.
			while(!tap_anim_zumi){

				if( start_tap_zumi && (Time.time - start_time > 1))
				{
					play_tyuu = true;

					tap_anim_zumi = true;

					yield break;

				}

				yield return new WaitForSeconds(0.1f);

			}

		}

		void Update()
	 	{

				// Each click before play_tyuu becomes true hides the start overlay again and sets
				// the tap flag. Once play has started, this code ignores taps.
				if( !play_tyuu &&  Input.GetMouseButtonDown(0) )
				{

				ashiba.gameObject.SetActive (false); 

					back_kuro.SetActive (false);

					tap_to_start.SetActive (false);

				start_tap_zumi = true;

				}

		}
			
	}
