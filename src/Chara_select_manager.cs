/*
 * Runs a seven-position character carousel. The row chara_narabi sits at x = -5 × (position − 1),
 * so position 1 is at x = 0 and position 7 is at x = -30, and the static
 * chara_hyoujityuu_window_num holds the position on screen. Awake places the row at once from the
 * saved "set_chara" value. right_button_press steps the position down and left_button_press steps
 * it up; each one tweens the row, runs the lock banner after a delay, and sets the play button.
 * The play button is active, and the choice is saved, only when that character's "charaN" flag is
 * 1. The right button is turned off at position 1 and the left button at position 7, which keeps
 * presses inside 1–7.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using UnityEngine.UI;


public class Chara_select_manager : MonoBehaviour {

	public GameObject play_button;
	public GameObject lock_banner;
	public GameObject chara_narabi;
	public Transform right_button;
	public Transform left_button;
	/// <summary>
	/// Static, so this value outlives any one instance of the component and other classes can read
	/// it by class name. Awake resets it from the saved preference, and each arrow press changes it
	/// by one.
	/// </summary>
	public static int chara_hyoujityuu_window_num = 1;
	
	void Awake() {
		// The default of 1 means a fresh install with no saved "set_chara" starts on the first
		// character. A saved value outside 1–7 matches none of the seven checks, so the row stays
		// where the scene placed it and the counter keeps its earlier value.
		if (PlayerPrefs.GetInt ("set_chara", 1) == 1) {
			// Position 1 is the right-hand end of the row, so the right arrow has nowhere to go
			// and is turned off.
			right_button.GetComponent<Button> ().interactable = false;
			chara_narabi.transform.position = new Vector3 (0.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 1;
			// Called at once here rather than through the delayed lock_banner_call, because the
			// row is placed directly with no tween to wait for.
			Lock_banner_hyouji_kirikae.lock_banner();
		}
		
		if (PlayerPrefs.GetInt ("set_chara", 1) == 2) {
			// Each later step moves the row 5 units further left. For example, a saved value of 4
			// places it at x = -15.
			chara_narabi.transform.position = new Vector3 (-5.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 2;
			Lock_banner_hyouji_kirikae.lock_banner();
		}
		if (PlayerPrefs.GetInt ("set_chara", 1) == 3) {
			chara_narabi.transform.position = new Vector3 (-10.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 3;
			Lock_banner_hyouji_kirikae.lock_banner();
		}
		if (PlayerPrefs.GetInt ("set_chara", 1) == 4) {
			chara_narabi.transform.position = new Vector3 (-15.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 4;
			Lock_banner_hyouji_kirikae.lock_banner();
		}
		if (PlayerPrefs.GetInt ("set_chara", 1) == 5) {
			chara_narabi.transform.position = new Vector3 (-20.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 5;
			Lock_banner_hyouji_kirikae.lock_banner();
		}
		if (PlayerPrefs.GetInt ("set_chara", 1) == 6) {
			chara_narabi.transform.position = new Vector3 (-25.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 6;
			Lock_banner_hyouji_kirikae.lock_banner();
		}				
		if (PlayerPrefs.GetInt ("set_chara", 1) == 7) {
			// Position 7 is the left-hand end, so the left arrow is turned off here instead.
			left_button.GetComponent<Button> ().interactable = false;
			chara_narabi.transform.position = new Vector3 (-30.0f, chara_narabi.transform.position.y, chara_narabi.transform.position.z);
			chara_hyoujityuu_window_num = 7;
			Lock_banner_hyouji_kirikae.lock_banner();
		}
	}

	/// <summary>
	/// Runs 0.1 s after Start and turns the end arrow off again for positions 1 and 7, the same
	/// settings Awake already made.
	/// </summary>
	IEnumerator change() {
		
		yield return new WaitForSeconds (0.1f);
		if (PlayerPrefs.GetInt ("set_chara", 1) == 1) {
			right_button.GetComponent<Button> ().interactable = false;
		} else if (PlayerPrefs.GetInt ("set_chara", 1) == 7) {
			left_button.GetComponent<Button> ().interactable = false;
		}
	}
	
	void Start () {

		// Started by name, so a later StopCoroutine("change") could stop it.
		StartCoroutine ("change");
	}
	
	/// <summary>
	/// Moves one character toward position 1. The checks are separate ifs, not else-ifs, but each
	/// block sets the counter below the value the later blocks test. From 3, for example, the "==
	/// 3" block sets 2, and the checks for 4–7 then fail, so only one step happens per press. At
	/// position 1 no block matches, so nothing moves.
	/// </summary>
	public void right_button_press () {
		SoundController.Instance.Play_SoundClick ();
		if (chara_hyoujityuu_window_num == 2) {
			chara_hyoujityuu_window_num = 1;

			// The banner update waits 0.2 s, which is halfway through the row's 0.4 s slide.
			StartCoroutine("lock_banner_call");

			right_button.GetComponent<Button> ().interactable = false;
			left_button.GetComponent<Button> ().interactable = true;
			// iTween only animates x, so the row keeps its y and z.
			iTween.MoveTo(chara_narabi,iTween.Hash("x",0,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));

			// Only character 1 defaults to 1 (unlocked); "chara2" to "chara7" default to 0, so
			// those characters count as locked until the flag is saved.
			if (PlayerPrefs.GetInt ("chara1", 1) == 1) {
				// "set_chara" is saved only for an unlocked character. Browsing onto a locked one
				// keeps the earlier choice, and the next Awake returns the row to that choice.
				PlayerPrefs.SetInt ("set_chara", 1);
				// Disables the Button component found by name, which blocks clicks. The 0.4 alpha
				// set on play_button's Image in the else branch is the visible sign of the
				// disabled state.
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}

		if (chara_hyoujityuu_window_num == 3) {
			chara_hyoujityuu_window_num = 2;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-5,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara2", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 2);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}

		if (chara_hyoujityuu_window_num == 4) {
			chara_hyoujityuu_window_num = 3;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-10,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara3", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 3);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		if (chara_hyoujityuu_window_num == 5) {
			chara_hyoujityuu_window_num = 4;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-15,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara4", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 4);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		if (chara_hyoujityuu_window_num == 6) {
			chara_hyoujityuu_window_num = 5;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-20,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara5", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 5);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}

		// Leaving position 7 turns the left arrow back on. The right arrow stays on because the
		// row is not yet at position 1.
		if (chara_hyoujityuu_window_num == 7) {
			chara_hyoujityuu_window_num = 6;
			StartCoroutine("lock_banner_call");
			right_button.GetComponent<Button> ().interactable = true;
			left_button.GetComponent<Button> ().interactable = true;
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-25,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara6", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 6);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
	}

	/// <summary>
	/// Delays the banner refresh by 0.2 s so it happens while the row is sliding.
	/// </summary>
	IEnumerator lock_banner_call() {

		yield return new WaitForSeconds (0.2f);
		Lock_banner_hyouji_kirikae.lock_banner();
	}
	
	/// <summary>
	/// Moves one character toward position 7. The else-if chain allows exactly one step per press,
	/// and at position 7 no branch matches.
	/// </summary>
	public void left_button_press () {

		SoundController.Instance.Play_SoundClick ();

		// Leaving position 1 turns the right arrow back on.
		if (chara_hyoujityuu_window_num == 1) {
			chara_hyoujityuu_window_num = 2;
			StartCoroutine("lock_banner_call");
			right_button.GetComponent<Button> ().interactable = true;
			left_button.GetComponent<Button> ().interactable = true;
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-5,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			// Each step follows the same pattern: the counter goes up by one, the row moves 5
			// units further left, and the next "charaN" flag decides whether the play button is
			// active.
			if (PlayerPrefs.GetInt ("chara2", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 2);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		else if (chara_hyoujityuu_window_num == 2) {
			chara_hyoujityuu_window_num = 3;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-10,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara3", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 3);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		else if (chara_hyoujityuu_window_num == 3) {
			chara_hyoujityuu_window_num = 4;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-15,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara4", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 4);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		else if (chara_hyoujityuu_window_num == 4) {
			chara_hyoujityuu_window_num = 5;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-20,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara5", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 5);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
		
		else if (chara_hyoujityuu_window_num == 5) {
			chara_hyoujityuu_window_num = 6;
			StartCoroutine("lock_banner_call");
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-25,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara6", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 6);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}

		else if (chara_hyoujityuu_window_num == 6) {
			// Reaching position 7 turns the left arrow off, since the row has no further character
			// on that side.
			chara_hyoujityuu_window_num = 7;
			StartCoroutine("lock_banner_call");
			right_button.GetComponent<Button> ().interactable = true;
			left_button.GetComponent<Button> ().interactable = false;
			iTween.MoveTo(chara_narabi,iTween.Hash("x",-30,"time",0.4f,"easetype", iTween.EaseType.easeInOutExpo));
			if (PlayerPrefs.GetInt ("chara7", 0) == 1) {
				PlayerPrefs.SetInt ("set_chara", 7);
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=true;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			} else {
				GameObject.Find ("UIP_MenuButton_Play").GetComponent<Button>().enabled=false;
				play_button.GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.4f);
			}
		}
	}
	
	void Update () {
	
	}
}
