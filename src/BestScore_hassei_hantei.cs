using UnityEngine;

public class BestScore_hassei_hantei : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		//BestScore_hasseiが１だったら発生、そうじゃなかったら消去
		if (PlayerPrefs.GetInt ("BestScore_hassei", 0) == 1) {
			gameObject.SetActive (true);
			// Clearing the flag means the next Start hides the banner unless the flag is set to 1
			// again.
			PlayerPrefs.SetInt ("BestScore_hassei", 0);

		} else {
			gameObject.SetActive (false);
		}
			

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
