// Stand-ins for the Android native plug-in's singletons: SA_Singleton, the AdMob controller (no ad
// network: it only marks an interstitial loaded) and the Google Play sign-in and leaderboard (no
// service: connect() only marks the connection, scores are kept in memory).
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A component made on first use on an object of its own, kept across scene loads.
/// </summary>
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	static T made;

	public static T instance {
		get {
			if (made == null || made.destroyed) {
				GameObject obj = new GameObject (typeof (T).Name);
				DontDestroyOnLoad (obj);
				made = obj.AddComponent<T> ();
			}
			return made;
		}
	}
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {

	public bool interstitialLoaded;

	public void LoadInterstitialAd () {
		interstitialLoaded = true;
	}
}

public enum GPConnectionState {
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {

	GPConnectionState connectionState = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState state { get { return instance.connectionState; } }

	public void connect () {
		connectionState = GPConnectionState.STATE_CONNECTED;
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {

	/// <summary>
	/// The highest score submitted to each leaderboard.
	/// </summary>
	public readonly Dictionary<string, long> scores = new Dictionary<string, long> ();

	public void SubmitScoreById (string leaderboardId, long score) {
		long best;
		if (!scores.TryGetValue (leaderboardId, out best) || score > best) {
			scores [leaderboardId] = score;
		}
	}
}
