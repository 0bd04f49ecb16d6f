// Stand-ins for the game's sound players (SoundController and Sound.PlaySe): no device, they only
// keep the name of the last sound played.
using UnityEngine;

public class SoundController : SA_Singleton<SoundController> {

	public static SoundController Instance { get { return instance; } }

	public string lastSound;

	public void Play_SoundClick () {
		lastSound = "click";
	}

	public void Play_SoundCoins () {
		lastSound = "coins";
	}
}

public static class Sound {

	public static string lastSe;

	public static void PlaySe (string name, int channel) {
		lastSe = name;
	}
}
