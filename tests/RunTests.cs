/*
 * Plays the Game scene through the Play helpers and Host: StartRun starts a run with a saved
 * character past its one-second start delay, Points sets a score, and Digit reads the score
 * digits, so the tests can check jumping, level, gold, particles, wall hits, the best score,
 * scrolling and the back key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RunTests : Play {

	static GameObject StartRun (int chara) {
		PlayerPrefs.SetInt ("set_chara", chara);
		Load ("Game");
		Host.Tap ();
		Host.Seconds (1.1f);
		return GameObject.Find ("Player" + chara + "(Clone)");
	}

	/// <summary>
	/// score_kasan adds one point, so presetting score - 1 lands exactly on score with one payout,
	/// e.g. Points(20) goes 19 to 20.
	/// </summary>
	static void Points (int score) {
		Score.score = score - 1;
		Scenes.Get<Score> ("scoreimage").score_kasan ();
	}

	static string Digit (string name) {
		GameObject obj = Scenes.Get (name);
		// The digit is the sprite name from its seventh character on; a digit object switched off
		// gives an empty string, so 21 reads as tens plus ones.
		return obj.activeSelf ? obj.GetComponent<SpriteRenderer> ().sprite.name.Substring (6) : "";
	}

	[Fact]
	public void Run_starts_with_the_saved_character_and_a_tap () {
		Score.score = 5;
		PlayerPrefs.SetInt ("set_chara", 3);
		Load ("Game");
		Assert.Equal (1, Host.Count ("Player3(Clone)"));
		Assert.Equal (-35f, Physics.gravity.y);
		Assert.Equal ("Level:1", Text ("levelText"));
		Assert.Equal (0, Score.score);
		Host.Tap ();
		Assert.False (Scenes.Get ("tap_to_start").activeSelf);
		Assert.False (Scenes.Get ("back_kuro").activeSelf);
		Assert.False (Scenes.Get ("ashiba").activeSelf);
		Assert.False (Manager.play_tyuu);
		Host.Seconds (1f);
		Assert.True (Manager.play_tyuu);
	}

	[Fact]
	public void Tap_jumps_and_plays_the_jump_animation () {
		GameObject player = StartRun (1);
		player.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		Host.Tap ();
		Assert.Equal (15f, player.GetComponent<Rigidbody> ().velocity.y);
		Assert.True (player.GetComponent<Animator> ().GetBool ("jump"));
		Host.Seconds (0.6f);
		Assert.False (player.GetComponent<Animator> ().GetBool ("jump"));
	}

	[Fact]
	public void Points_raise_the_level_and_pay_gold () {
		StartRun (1);
		for (int i = 0; i < 21; i++) {
			Scenes.Get ("scoreimage").SendMessage ("score_kasan");
		}
		Assert.Equal ("Level:2", Text ("levelText"));
		Assert.Equal (1f, Scenes.Get<UnityEngine.UI.Slider> ("Slider").value);
		Assert.Equal ("21", Digit ("scoreimage10") + Digit ("scoreimage"));
		// Gold starts at 500 and each point pays score / 20 + 1: points 1 to 19 pay 1 each and
		// points 20 and 21 pay 2 each, so 500 + 19 + 4 = 523.
		Assert.Equal (523, PlayerPrefs.GetInt ("gold"));
		Assert.Equal ("523", Text ("Gold_text"));
		Assert.Equal ("score_up", Sound.lastSe);
	}

	[Theory]
	[InlineData (9, "9", "Level:1")]
	[InlineData (10, "10", "Level:1")]
	[InlineData (40, "40", "Level:3")]
	[InlineData (105, "105", "Level:1")]
	[InlineData (347, "347", "Level:1")]
	public void Score_shows_its_digits_and_a_level_each_20_points (int score, string digits, string level) {
		StartRun (1);
		Points (score);
		Assert.Equal (digits, Digit ("scoreimage100") + Digit ("scoreimage10") + Digit ("scoreimage"));
		Assert.Equal (level, Text ("levelText"));
	}

	[Fact]
	public void Score_from_1000_holds_at_999 () {
		StartRun (1);
		Points (105);
		// 1000 shows as 999, while the level still follows 1000 / 20 + 1 = 51.
		Points (1000);
		Assert.Equal ("999", Digit ("scoreimage100") + Digit ("scoreimage10") + Digit ("scoreimage"));
		Assert.Equal ("Level:51", Text ("levelText"));
	}

	[Theory]
	[InlineData (19, 1)]
	[InlineData (20, 2)]
	[InlineData (199, 10)]
	[InlineData (200, 11)]
	public void Gold_per_point_rises_each_20_points (int score, int gold) {
		StartRun (1);
		Points (score);
		Assert.Equal (500 + gold, PlayerPrefs.GetInt ("gold"));
	}

	[Fact]
	public void Level_particle_removes_itself_after_one_and_a_half_seconds () {
		StartRun (1);
		Points (1);
		Host.Frame ();
		Assert.Equal (1, Host.Count ("Combo_particle(Clone)"));
		Host.Seconds (1.4f);
		Assert.Equal (1, Host.Count ("Combo_particle(Clone)"));
		Host.Seconds (0.2f);
		Assert.Equal (0, Host.Count ("Combo_particle(Clone)"));
	}

	[Fact]
	public void Hitting_the_wall_ends_the_run_and_saves_the_best_score () {
		GameObject player = StartRun (2);
		Host.Seconds (0.5f);
		GooglePlayConnection.instance.connect ();
		Score.score = 21;
		player.SendMessage ("OnCollisionEnter", new Collision (Scenes.Get ("Wall")));
		Host.Frame ();
		Assert.Null (GameObject.Find ("Player2(Clone)"));
		// A wall hit removes the player, spawns 32 Particle clones, plays clash, saves the new
		// best with its banner flag and submits it; the GameOver2 load waits half a second.
		Assert.Equal (32, Host.Count ("Particle(Clone)"));
		Assert.Equal ("clash", Sound.lastSe);
		Assert.Equal (21, PlayerPrefs.GetInt ("BestScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BestScore_hassei"));
		Assert.Equal (21, GooglePlayManager.instance.scores ["YOUR_LEADERBOARD_ID"]);
		Host.Seconds (0.5f);
		Assert.Equal ("GameOver2", SceneManager.loadedScene);
	}

	[Fact]
	public void Best_score_is_kept_unless_beaten_and_the_ashiba_is_safe () {
		PlayerPrefs.SetInt ("BestScore", 30);
		GameObject player = StartRun (1);
		GooglePlayConnection.instance.connect ();
		Score.score = 21;
		// Touching the ashiba keeps the run; the later wall hit with 21 under the saved 30 leaves
		// BestScore, its flag and the leaderboard untouched.
		player.SendMessage ("OnCollisionEnter", new Collision (Scenes.Get ("ashiba")));
		Host.Seconds (1f);
		Assert.Equal ("Game", SceneManager.loadedScene);
		player.SendMessage ("OnCollisionEnter", new Collision (Scenes.Get ("Wall")));
		Assert.Equal (30, PlayerPrefs.GetInt ("BestScore"));
		Assert.Equal (0, PlayerPrefs.GetInt ("BestScore_hassei"));
		Assert.Empty (GooglePlayManager.instance.scores);
	}

	[Fact]
	public void Stage_scrolls_by_its_speed_each_second () {
		Load ("Game");
		float x = Scenes.Get ("Stage").transform.position.x;
		Host.Seconds (1f);
		Assert.Equal (x - 2f, Scenes.Get ("Stage").transform.position.x, 3);
	}

	[Fact]
	public void Held_back_key_on_android_goes_home_once () {
		// Held ten frames in the editor the back key sends nothing; held twenty frames on Android
		// it sends Button_Home to Home_button once and loads Home once.
		Application.platform = RuntimePlatform.WindowsEditor;
		Load ("Game");
		Counter home = Scenes.Get ("Home_button").AddComponent<Counter> ();
		BackKey (10);
		Assert.Equal (0, home.homes);
		Application.platform = RuntimePlatform.Android;
		BackKey (20);
		Assert.Equal (1, home.homes);
		Host.Seconds (0.5f);
		Assert.Equal ("Home", SceneManager.loadedScene);
		Assert.Equal (1, Scenes.loads ["Home"]);
	}
}
