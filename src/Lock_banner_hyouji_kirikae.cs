/*
 * Shows or hides the image on the scene object named "Chara_locked_banner", based on the window
 * reported by Chara_select_manager.chara_hyoujityuu_window_num and on whether that character's
 * PlayerPrefs unlock flag is set. lock_banner is static, so callers need no instance, and it looks
 * the banner up by name on every call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lock_banner_hyouji_kirikae : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void  lock_banner(){

		// Window 1 never shows the banner. Window numbers outside 1 to 7 match no branch and leave
		// the banner unchanged.
		if ( Chara_select_manager.chara_hyoujityuu_window_num == 1) {

			// GameObject.Find only returns active objects, so only the Image component is switched
			// off, which keeps the banner object findable on later calls.
			GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

		} else if ( Chara_select_manager.chara_hyoujityuu_window_num == 2) {

				// For windows 2 to 7, a flag of 0 (also the value of a missing key) shows the
				// banner and a flag of 1 hides it. Any other stored value leaves the banner as it
				// was.
				if ( PlayerPrefs.GetInt ("chara2" , 0 ) == 0) {

					GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

				} 



			if ( PlayerPrefs.GetInt ("chara2" , 0 ) == 1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}



		} else if (Chara_select_manager.chara_hyoujityuu_window_num == 3) {

			if (PlayerPrefs.GetInt ("chara3" , 0) == 0) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

			} 



			if ( PlayerPrefs.GetInt ("chara3" , 0 ) == 1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}


		} else if (Chara_select_manager.chara_hyoujityuu_window_num == 4) {

			if ( PlayerPrefs.GetInt ("chara4" , 0 ) == 0) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

			} 



			if ( PlayerPrefs.GetInt ("chara4" , 0 ) == 1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}

		}else if (Chara_select_manager.chara_hyoujityuu_window_num == 5) {

			if ( PlayerPrefs.GetInt ("chara5" , 0) == 0) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

			} 



				if ( PlayerPrefs.GetInt ("chara5" , 0 ) == 1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}

		}else if (Chara_select_manager.chara_hyoujityuu_window_num == 6) {

			if ( PlayerPrefs.GetInt  ("chara6") == 0) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

			} 



			if ( PlayerPrefs.GetInt ("chara6") ==1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}

		}else if (Chara_select_manager.chara_hyoujityuu_window_num == 7) {

			if ( PlayerPrefs.GetInt ("chara7" ,0) == 0) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = true;

			} 



			if ( PlayerPrefs.GetInt ("chara7") == 1) {

				GameObject.Find ("Chara_locked_banner").GetComponent<Image> ().enabled = false;

			}
		}



	}


}
