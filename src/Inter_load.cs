/*
 * Asks AdMob to load an interstitial on start. On Android, the back key sends "Button_News" to
 * button_news_motoScript, and presses within 0.5 s of the last accepted one are ignored.
 */
using UnityEngine;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public class Inter_load : MonoBehaviour {

	public GameObject button_news_motoScript;
	

	void Start () {
	
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
	}
	
	private float click_time;
	void Update () {
		
		// 戻るボタン
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp (KeyCode.Escape)) {
			// 連打防止
			if (Time.time - click_time > 0.5f) {
				click_time = Time.time;
				button_news_motoScript.SendMessage ("Button_News");
			}
			return;
		}
	}
}
