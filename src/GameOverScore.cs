using UnityEngine;
using UnityEngine.UI;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public class GameOverScore : MonoBehaviour {

	public Text score_text;
	
	void Start () {

		// Shows the score held in Score.score on the game-over screen.
		score_text.text = "" + Score.score;

	}
}
