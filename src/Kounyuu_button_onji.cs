/*
 * Buy button for character 2, priced at 500 gold. After 0.2 s it disables itself if the character
 * is already owned or the gold is below 500. A purchase starts the display count-down, saves the
 * deduction and the "chara2" flag, and tells five other buttons to check again whether they can
 * afford their items.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class Kounyuu_button_onji : MonoBehaviour {

	public Transform button;
	public Text goldText;
	public Text coinText;

	public Transform button3;
	public Transform button4;
	public Transform button5;
	public Transform button6;
	public Transform button7;
	// Use this for initialization
	void Start () {

		StartCoroutine ("syokisettei");
	}

	IEnumerator syokisettei () {

		yield return new WaitForSeconds(0.2f);

		if (PlayerPrefs.GetInt ("chara2", 0) == 1 || PlayerPrefs.GetInt ("gold", 500) < 500) {
			button.GetComponent<Button>().interactable = false;
		}
		
	}


	
	public void unlock_text_change () {
		if (PlayerPrefs.GetInt ("gold", 500) >= 500 && PlayerPrefs.GetInt ("chara2", 0) != 1) {
			coinText.SendMessage("unlock_change_text");
			// Has to run before the SetInt below. The count-down reads the balance before its
			// first yield and needs the amount from before the purchase.
			goldText.SendMessage("kounyuuji_syoji_gold_hiku","500");
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 500) - 500);
			PlayerPrefs.SetInt ("chara2", 1);
			button.GetComponent<Button> ().interactable = false;
			button3.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button4.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button5.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button6.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
			button7.SendMessage ("hoka_item_kounyuuji_zandakahusoku");
		}
		
	}

	/// <summary>
	/// The other buy buttons call this through SendMessage after spending gold. It only ever
	/// disables the button and never turns it back on.
	/// </summary>
	public void hoka_item_kounyuuji_zandakahusoku () {

		if (PlayerPrefs.GetInt ("gold", 500) < 500) {
			button.GetComponent<Button>().interactable = false;
		}
	}
}
