using UnityEngine;


public class Leaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Starts the Google Play connection that score submission in Player depends on.
	/// </summary>
	public void leader_connect(){
		GooglePlayConnection.instance.connect();
	}

}
