/*
 * Runs the same purchase flow as the other Kounyuu_button_onji classes, keyed on "chara4" and
 * notifying buttons 2, 3, 5, 6 and 7. The price is 1000 gold, and a saved balance defaults to 500.
 * This code only ever disables the button and never enables it again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Kounyuu_button_onji4 : MonoBehaviour {

	public Transform button;

	public Text goldText;
	public Text coinText;

	public Transform button2;
	public Transform button3;
	public Transform button5;
	public Transform button6;
	public Transform button7;


	// Use this for initialization
	void Start () {

		StartCoroutine ("syokisettei");
	}

	IEnumerator syokisettei(){

		yield return new WaitForSeconds (0.2f);

		if (PlayerPrefs.GetInt ("chara4", 0) == 1 || PlayerPrefs.GetInt ("gold", 500) < 1000) {

			button.GetComponent<Button> ().interactable = false;

		} 
	}

	public void unlock_text_change(){

		if (PlayerPrefs.GetInt ("gold", 500 ) >= 1000 && PlayerPrefs.GetInt ("chara4", 0) != 1) {

			coinText.SendMessage ("unlock_change_text");

			goldText.SendMessage ("kounyuuji_syoji_gold_hiku" , "1000");

			// Gold is saved before the siblings are messaged, so their balance check sees the new
			// value. For example, 1500 becomes 500, and a sibling running the check shown in these
			// classes disables itself.
			PlayerPrefs.SetInt ("gold" , ( PlayerPrefs.GetInt ("gold" , 500 ) - 1000 ));


			PlayerPrefs.SetInt ("chara4" , 1);


			button.GetComponent<Button> ().interactable = false;


			button2.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button3.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button5.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button6.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button7.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
		}
	}


	public void hoka_item_kounyuuji_zandakahusoku(){

		if (PlayerPrefs.GetInt ("gold", 500 ) < 1000) {

			button.GetComponent<Button> ().interactable = false;

		} 
	}

}
