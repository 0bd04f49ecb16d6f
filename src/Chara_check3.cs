/*
 * Shows "Unlocked" at 30-point size at Start when the chara3 preference equals 1;
 * unlock_change_text makes the same change later, otherwise the text stays as authored.
 */
using UnityEngine;
using UnityEngine.UI;

//Charcater3が解除済みかチェックして、解除済みだったら、もう購入できません

public class Chara_check3 : MonoBehaviour {

	public Text coinText;

	public void unlock_change_text () {
		//アンロックされた時にテキストを変更する
		coinText.text = "Unlocked";
		coinText.fontSize = 30;
	}

	// Use this for initialization
	void Start () {
		
		//character3がアンロック済みじゃなかったら、購入費用表示、アンロック済みだったらもう購入できません表示
		
		
		if (PlayerPrefs.GetInt ("chara3", 0) == 1) {
			coinText.text = "Unlocked";
			coinText.fontSize = 30;
		}
		
		
		
	}
}
