/*
 * Shows and changes the saved "gold" balance (default 500) in goldText, with thousands separators.
 * kounyuuji_syoji_gold_hiku counts the display down in steps of 50. ad_kasan saves +500 at once
 * and then counts the display up by 10. gold_kasan adds 1–11 gold, depending on the score band,
 * and shows the result at once.
 */
using UnityEngine;
using System.Collections;
using System;


using UnityEngine.UI;
using System.Collections.Generic;


public class Gold_suutikoushin : MonoBehaviour {

	public Text goldText;
	
	private int gold_suuti;
	private int gensan_suuti;



	/// <summary>
	/// The amount goes into a field because a coroutine started by name gets no argument here.
	/// int.Parse throws if suuti is not an integer string.
	/// </summary>
	public void kounyuuji_syoji_gold_hiku(string suuti) {

		gensan_suuti = int.Parse(suuti);
		StartCoroutine ("gensan");
	}
	
	IEnumerator gensan () {

		// This method never writes "gold". A coroutine runs up to its first yield straight away,
		// so these reads see the balance from before the caller saves the reduced amount.
		int mokuhyouti = PlayerPrefs.GetInt ("gold", 500) - gensan_suuti;
		int genzaiti = PlayerPrefs.GetInt ("gold", 500);
		yield return new WaitForSeconds(0.01f);
		SoundController.Instance.Play_SoundCoins();
		// Each tick takes 50 off the display every 0.01 s. For example, spending 500 from 800
		// takes ten steps and ends at 300.
		while (genzaiti > mokuhyouti) {
			goldText.text = String.Format("{0:n0}", genzaiti-50);
			genzaiti-=50;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	void Start () {
	
		goldText.text = String.Format("{0:n0}", PlayerPrefs.GetInt ("gold", 500));
	}
	
	void Update () {
	
	}

	public void unity_ad_gold_kasan () {
		StartCoroutine ("ad_kasan");
	}
	IEnumerator ad_kasan () {
		int genzaiti = PlayerPrefs.GetInt ("gold", 500);
		int mokuhyouti = genzaiti + 500;
		// The new total is saved before any animation, so the count-up only affects the display.
		PlayerPrefs.SetInt ("gold", mokuhyouti);
		yield return new WaitForSeconds(0.01f);
		SoundController.Instance.Play_SoundCoins();
		while (genzaiti < mokuhyouti) {
			goldText.text = String.Format("{0:n0}", genzaiti+10);
			genzaiti+=10;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	public void gold_kasan () {
		
		// Score bands are 20 points wide and each band adds one more gold. For example, a score of
		// 45 adds 3, and any score of 200 or more adds 11.
		if (Score.score<=19) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 1;
		}
		if (Score.score>=20 && Score.score<=39) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 2;
			
		}
		if (Score.score>=40 && Score.score<=59) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 3;
			
		}
		if (Score.score>=60 && Score.score<=79) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 4;
			
		}
		if (Score.score>=80 && Score.score<=99) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 5;
			
		}
		if (Score.score>=100 && Score.score<=119) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 6;
			
		}
		if (Score.score>=120 && Score.score<=139) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 7;
			
		}
		if (Score.score>=140 && Score.score<=159) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 8;
			
		}
		if (Score.score>=160 && Score.score<=179) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 9;
			
		}
		if (Score.score>=180 && Score.score<=199) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 10;

		}
		if (Score.score>=200 ) {
			gold_suuti = PlayerPrefs.GetInt ("gold", 500) + 11;
			
		}		


		PlayerPrefs.SetInt ("gold", gold_suuti);
		goldText.text = string.Format("{0:n0}", gold_suuti);
	}
}
