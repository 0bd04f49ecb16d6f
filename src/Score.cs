/*
 * Keeps the run's score in the static field score, which the player script reads, and draws it as
 * up to three digit sprites. This object holds the ones digit, scoreimage10 the tens and
 * scoreimage100 the hundreds. Each score_kasan call adds a point, advances the level slider,
 * messages the gold counter, spawns a particle effect and raises the level every 20 points. The
 * digits are split out and mapped to image_0 through image_9 before the renderers are updated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PositionSafetySetter;
using UnityEngine.UI;


	public class Score : MonoBehaviour {

		public GameObject level_particle_kiten;

		public GameObject Gold_suutikoushin;

			public GameObject levelText_ui;
			public Text levelText;

		public GameObject scoreimage10;
		public GameObject scoreimage100;

		public Sprite image_0;
		public Sprite image_1;
		public Sprite image_2;
		public Sprite image_3;
		public Sprite image_4;
		public Sprite image_5;
		public Sprite image_6;
		public Sprite image_7;
		public Sprite image_8;
		public Sprite image_9;

		private int hyakunokurai;
		private int jyuunokurai;
		private int itinokurai;

		private Sprite suutikago100;
		private Sprite suutikago10;
		private Sprite suutikago;
		

        public static int score = 0;

		public UnityEngine.UI.Slider _slider;

		int level_num;

		public GameObject shake_fake;

	 	/// <summary>
	 	/// Start zeroes the score and hides the tens and hundreds digits. score_kasan shows them
	 	/// again once the score reaches 10 and 100.
	 	/// </summary>
	 	void Start () {

			score = 0;

			GetComponent<SpriteRenderer> ().sprite = image_0;

			scoreimage10.SetActive (false);
			scoreimage100.SetActive (false);

			iTween.ShakePosition (shake_fake, iTween.Hash("y" , -10));

		}

		public void score_reset(){

			score = 0;

			GetComponent<SpriteRenderer> ().sprite = image_0;
			
		}

	 	IEnumerator particle(){

			// The effect comes from ParticleController using level_particle_kiten and its m_combo
			// setting.
			ParticleController.Instance.CreateParticle (level_particle_kiten, ParticleController.Instance.m_combo);


			yield return new WaitForSeconds (0.01f);

		}


	 	IEnumerator tween(){

			Sound.PlaySe( "levelup", -1 );

			iTween.ShakePosition (levelText_ui, iTween.Hash("y" , -10));

			yield return new WaitForSeconds (0.01f);




		}

		public void score_kasan(){

			score = score + 1;
			
			
			// The slider counts points within the current level, 0 to 19, and drops back to 0 at
			// each level boundary.
			_slider.value = (score % 20);

			// Gold_suutikoushin receives gold_kasan once for every point.
			Gold_suutikoushin.SendMessage ("gold_kasan");

			StartCoroutine ("particle");
			

			if(score % 20 == 0){


				StartCoroutine ("tween");


                // Integer division gives the level: at a score of 40, 40 / 20 + 1 = 3.
                level_num = (score / 20) + 1;

				levelText.text = "Level:" + level_num;

			}


				if(score < 10){
				
					itinokurai = score ;
					
				}


				if(score >= 10 && score < 100){
					
					scoreimage10.SetActive (true);


				// The division already yields an integer, so FloorToInt leaves it unchanged: 57 /
				// 10 = 5.
				jyuunokurai = Mathf.FloorToInt (score / 10);



				if(jyuunokurai == 1){
					
					suutikago10 = image_1;
					
				}
				if(jyuunokurai == 2){
					
					suutikago10 = image_2;
					
				}
				if(jyuunokurai == 3){
					
					suutikago10 = image_3;
					
				}
				

				if(jyuunokurai == 4){
					
					suutikago10 = image_4;
					
				}
				

				if(jyuunokurai == 5){
					
					suutikago10 = image_5;
					
				}
				

				if(jyuunokurai == 6){
					
					suutikago10 = image_6;
					
				}
				

				if(jyuunokurai == 7){
					
					suutikago10 = image_7;

					
				}
				

				if(jyuunokurai == 8){
					
					suutikago10 = image_8;
				}
				

				if(jyuunokurai == 9){
					
					suutikago10 = image_9;
				}


				itinokurai = score % 10;


				}



				if(score >= 100 && score < 1000){
					
					scoreimage10.SetActive (true);
					
					scoreimage100.SetActive (true);

				hyakunokurai = Mathf.FloorToInt (score / 100);



				if(hyakunokurai == 1){
					
					suutikago100 = image_1;
					
				}
				if(hyakunokurai == 2){
					
					suutikago100 = image_2;
					
				}
				if(hyakunokurai == 3){
					
					suutikago100 = image_3;
					
				}
				

				if(hyakunokurai == 4){
					
					suutikago100 = image_4;
					
				}
				

				if(hyakunokurai == 5){
					
					suutikago100 = image_5;
					
				}
				

				if(hyakunokurai == 6){
					
					suutikago100 = image_6;
					
				}
				

				if(hyakunokurai == 7){
					
					suutikago100 = image_7;
					
				}
				

				if(hyakunokurai == 8){
					
					suutikago100 = image_8;
				}
				

				if(hyakunokurai == 9){
					
					suutikago100 = image_9;
				}





                // For 347 this gives a tens digit of 4 and a ones digit of 7, with the hundreds
                // digit 3 taken from above.
                jyuunokurai = Mathf.FloorToInt(score % 100 / 10);

                itinokurai = (score % 100) % 10;


				}

			
				// This mapping includes 0 because a score such as 105 has a zero tens digit. For
				// scores 10 to 99 it picks the same sprite as the earlier mapping.
				if(jyuunokurai == 0){
					
					suutikago10 = image_0;
					
				}
				if(jyuunokurai == 1){
					
					suutikago10 = image_1;
					
				}
				if(jyuunokurai == 2){
					
					suutikago10 = image_2;
					
				}
				if(jyuunokurai == 3){
					
					suutikago10 = image_3;
					
				}
				

				if(jyuunokurai == 4){
					
					suutikago10 = image_4;
					
				}
				

				if(jyuunokurai == 5){
					
					suutikago10 = image_5;
					
				}
				

				if(jyuunokurai == 6){
					
					suutikago10 = image_6;
					
				}
				

				if(jyuunokurai == 7){
					
					suutikago10 = image_7;
					
				}
				

				if(jyuunokurai == 8){
					
					suutikago10 = image_8;
				}
				

				if(jyuunokurai == 9){
					
					suutikago10 = image_9;
				}

			// For scores of 1000 or more no branch above updates the digits, but the renderers
			// below show fixed nines regardless.
			if(itinokurai == 0){
				
				suutikago = image_0;
				
			}
			if(itinokurai == 1){
				
				suutikago = image_1;
				
			}
			if(itinokurai == 2){
				
				suutikago = image_2;
				
			}
			if(itinokurai == 3){
				
				suutikago = image_3;
				
			}
			

			if(itinokurai == 4){
				
				suutikago = image_4;
				
			}
			

			if(itinokurai == 5){
				
				suutikago = image_5;
				
			}
			

			if(itinokurai == 6){
				
				suutikago = image_6;
				
			}
			

			if(itinokurai == 7){
				
				suutikago = image_7;
				
			}
			

			if(itinokurai == 8){
				
				suutikago = image_8;
			}
			

			if(itinokurai == 9){
				
				suutikago = image_9;
			}



			if(score < 10){
				
				GetComponent<SpriteRenderer> ().sprite = suutikago;
				
			} 

				if(score >= 10 && score < 100){

					GetComponent<SpriteRenderer> ().sprite = suutikago;

					scoreimage10.GetComponent<SpriteRenderer> ().sprite = suutikago10;


				}



			if(score >= 100 && score < 1000){

				GetComponent<SpriteRenderer> ().sprite = suutikago;

				scoreimage10.GetComponent<SpriteRenderer> ().sprite = suutikago10;

				scoreimage100.GetComponent<SpriteRenderer> ().sprite = suutikago100;


			}

			// Scores of 1000 and above display as 999, while score itself keeps counting.
			if(score >= 1000){

				GetComponent<SpriteRenderer> ().sprite = image_9;

				scoreimage10.GetComponent<SpriteRenderer> ().sprite = image_9;

				scoreimage100.GetComponent<SpriteRenderer> ().sprite = image_9;


			}



			// This sound plays on every point, in addition to the level-up sound on multiples of
			// 20.
			Sound.PlaySe( "score_up", -1 );

	 	} 




	}
