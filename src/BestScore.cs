/*
 * Shows the stored BestScore preference as "Best: N", or 0 when nothing is stored.
 */
using UnityEngine;
using UnityEngine.UI;

//BestScoreを表示する処理

public class BestScore : MonoBehaviour {

	public Text best_score_text;
	
	void Start () {
		best_score_text.text = "Best: " + PlayerPrefs.GetInt ("BestScore", 0);

	}
	
	void Update () {

	}
}
