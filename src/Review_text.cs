/*
 * Sets the review prompt once in Awake: Japanese text when the system language is Japanese, and
 * English for every other language.
 */
using UnityEngine;
using UnityEngine.UI;

public class Review_text : MonoBehaviour {

	public Text reviewText;

	void Awake () {

		string osLanguage = Application.systemLanguage.ToString();
		
		if (osLanguage == "Japanese") {
			
			reviewText.text = "本アプリはいかがでしょうか？是非レビューのご協力をお願い致します。";
			
		} else {
			
			reviewText.text = "Do you enjoy our app?\nYour feedback helps us plan future updates. Thank you.";
			
		}

		

	}

}
