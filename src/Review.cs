/*
 * Forwards a review button press to button_news_motoScript as a Button_News message.
 */
using UnityEngine;

public class Review : MonoBehaviour {

	public GameObject button_news_motoScript;

	public void review(){

		button_news_motoScript.SendMessage("Button_News");

	}
}
