/*
 * Plays one scripted session through the Home, Shop, Game and GameOver2 scenes and writes what it
 * reads back to the console. Main first resets the engine clock, the saved preferences, the
 * platform and the screen, then has Scenes register the scene builders, which must happen before
 * the first load. Every later lookup goes through Scenes.Get, so it reaches only objects of the
 * scene built last. The helpers below wrap input and frame stepping: Click fires a button and then
 * runs one frame, BackKey holds Escape for a set number of frames, and the print helpers turn
 * object and preference state into short strings.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays one session of the game as a player would on an Android phone, stepping the
/// frames, and prints what the screen shows after each step. Every value printed comes from the
/// game's scripts.
/// </summary>
public static class Program {

	/// <summary>
	/// Waits are given in seconds and become whole frames of 1/60 s, so each read lands at a fixed
	/// frame count; moving one wait shifts every read after it.
	/// </summary>
	static void Main () {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		Application.platform = RuntimePlatform.Android;
		Application.systemLanguage = SystemLanguage.English;
		Screen.SetResolution (1080, 1920, true, 60);
		Scenes.Register ();

		Console.WriteLine ("== Home");
		Load ("Home");
		Carousel ();
		Click ("Left_button");
		// Half a second is 30 frames: Seconds rounds 0.5 × 60 − 0.0001 up to 30.
		Host.Seconds (0.5f);
		Carousel ();
		Click ("Right_button");
		Host.Seconds (0.5f);
		Carousel ();
		Graphics ();
		Click ("Graphic_button");
		// These 6 frames and the 24 below add up to the same 30 as the other clicks, with a read
		// taken in between.
		Host.Seconds (0.1f);
		Console.WriteLine ("  graphics button clicked: camera masks " + Masks () + ", button particle " + Shown ("Button_particle(Clone)"));
		Host.Seconds (0.4f);
		Graphics ();
		Click ("Graphic_button");
		Host.Seconds (0.5f);
		Graphics ();
		Host.Seconds (1f);
		Console.WriteLine ("  1.5 s after the clicks, button particles " + Shown ("Button_particle(Clone)"));
		Click ("Leaderboard_button");
		Console.WriteLine ("  leaderboard: " + GooglePlayConnection.state);
		// Title has a GEAnim but no Button, so its animation is called directly; the sound button
		// and the preview below are driven the same way.
		Scenes.Get<GEAnim> ("Title").Anim_In_Move ();
		Console.WriteLine ("  title animated in: shown " + Scenes.Get<GEAnim> ("Title").shown);
		Console.WriteLine ("  logo: " + PreviewScreenUtil.getObjectBounds (Scenes.Get ("Logo")).width.ToString ("0") + " px wide of " + Screen.width);
		Scenes.Get<button_image_kirikae> ("Sound_button").off_kirikae ();
		Console.WriteLine ("  sound button: " + Scenes.Get<Image> ("Sound_button").overrideSprite.name);
		Scenes.Get<button_image_kirikae> ("Sound_button").on_kirikae ();
		Console.WriteLine ("  sound button: " + Scenes.Get<Image> ("Sound_button").overrideSprite.name);
		Scenes.Get<Chara_select_move> ("Chara_preview").move_right ();
		Host.Seconds (0.2f);
		Console.WriteLine ("  preview sliding right: x " + Scenes.Get ("Chara_preview").transform.position.x.ToString ("0.00"));
		Host.Seconds (0.4f);
		Console.WriteLine ("  preview after the slide: " + Shown ("Chara_preview"));
		Scenes.Get ("Title").ScreenPlacement (ScreenPosition.UpperMiddle, new Vector2 (0, 200));
		Console.WriteLine ("  title placed at the upper middle, 200 px down: " + Scenes.Get ("Title").transform.position);

		Console.WriteLine ("== Shop");
		Load ("Shop");
		Shop ();
		Click ("Buy_button2");
		Console.WriteLine ("  bought character 2: price text \"" + Scenes.Get<Text> ("Price_text2").text + "\"");
		// Three reads, 3 frames apart, show the gold text at frames 3, 6 and 9 after the purchase.
		for (int i = 0; i < 3; i++) {
			Host.Frame (3);
			Console.WriteLine ("  gold counting down: " + Scenes.Get<Text> ("Gold_text").text);
		}
		Shop ();
		Click ("Buy_button3");
		Host.Seconds (0.5f);
		Console.WriteLine ("  clicked character 3's button: chara3 " + PlayerPrefs.GetInt ("chara3") + ", gold " + PlayerPrefs.GetInt ("gold"));
		Click ("Reward_ad_button");
		Host.Seconds (0.2f);
		Console.WriteLine ("  reward ad: gold counting up: " + Scenes.Get<Text> ("Gold_text").text);
		Host.Seconds (1f);
		Shop ();

		Console.WriteLine ("== Home");
		Load ("Home");
		Click ("Left_button");
		Host.Seconds (0.5f);
		Carousel ();

		Console.WriteLine ("== Game");
		Click ("UIP_MenuButton_Play");
		// The Play handler calls FadeManager.LoadLevel with a 0.5 s interval, so 0.6 s (36 frames)
		// passes both that wait and the load.
		Host.Seconds (0.6f);
		Console.WriteLine ("  scene " + SceneManager.loadedScene + ": " + Shown ("Player2(Clone)") + " Player2, gravity " + Physics.gravity + ", \"" + Scenes.Get<Text> ("levelText").text + "\"");
		// Tap holds the mouse button down for exactly one frame.
		Host.Tap ();
		Console.WriteLine ("  tap: tap_to_start " + Shown ("tap_to_start") + ", back_kuro " + Shown ("back_kuro") + ", ashiba " + Shown ("ashiba") + ", playing " + Manager.play_tyuu);
		// Captured before the wait so that the print can compare the stage's x across one second.
		float stage_x = Scenes.Get ("Stage").transform.position.x;
		Host.Seconds (1f);
		Console.WriteLine ("  a second later: playing " + Manager.play_tyuu + ", the stage moved from x " + stage_x.ToString ("0.00") + " to " + Scenes.Get ("Stage").transform.position.x.ToString ("0.00"));
		GameObject player = GameObject.Find ("Player2(Clone)");
		// Zeroed first so that the velocity printed after the next tap starts from rest, rather
		// than from whatever the last second left.
		player.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		Host.Tap ();
		Console.WriteLine ("  tap: velocity " + player.GetComponent<Rigidbody> ().velocity + ", jump animation " + player.GetComponent<Animator> ().GetBool ("jump"));
		// Each point is followed by one frame, so the scripts' Update runs between points.
		for (int i = 0; i < 21; i++) {
			Scenes.Get ("scoreimage").SendMessage ("score_kasan");
			Host.Frame ();
		}
		Console.WriteLine ("  21 points: \"" + Scenes.Get<Text> ("levelText").text + "\", slider " + Scenes.Get<Slider> ("Slider").value
			+ ", digits " + Digit ("scoreimage10") + " " + Digit ("scoreimage") + ", gold " + Scenes.Get<Text> ("Gold_text").text + ", sound " + Sound.lastSe);
		Host.Seconds (0.2f);
		// The Collision wraps the object that Scenes.Game put on the Wall layer.
		player.SendMessage ("OnCollisionEnter", new Collision (Scenes.Get ("Wall")));
		Console.WriteLine ("  hit the wall: sound " + Sound.lastSe + ", best score " + PlayerPrefs.GetInt ("BestScore")
			+ ", leaderboard " + GooglePlayManager.instance.scores ["YOUR_LEADERBOARD_ID"]);
		// One frame lets the end-of-frame destroy queue run, so Shown and Count no longer see what
		// the collision destroyed.
		Host.Frame ();
		Console.WriteLine ("  player " + Shown ("Player2(Clone)") + ", " + Host.Count ("Particle(Clone)") + " particles flying");

		Console.WriteLine ("== GameOver2");
		Host.Seconds (0.6f);
		Console.WriteLine ("  scene " + SceneManager.loadedScene + ": \"" + Scenes.Get<Text> ("GameOverScore").text + "\", \"" + Scenes.Get<Text> ("BestScore").text
			+ "\", new-best banner " + Shown ("BestScore_banner") + ", interstitial loaded " + SA_Singleton<AndroidAdMobController>.instance.interstitialLoaded);
		Console.WriteLine ("  review: \"" + Scenes.Get<Text> ("Review_text").text.Replace ("\n", " ") + "\"");
		Click ("Review_button");
		Console.WriteLine ("  review button: opened " + Application.openedURL);
		// Cleared so that the next print shows only what the back key opens.
		Application.openedURL = null;
		Host.Seconds (1f);
		BackKey (1);
		Console.WriteLine ("  back key: opened " + Application.openedURL);
		Application.openedURL = null;
		Host.Seconds (0.2f);
		BackKey (1);
		// The fallback covers the case where nothing was opened and openedURL is still null.
		Console.WriteLine ("  back key again 0.2 s later: opened " + (Application.openedURL ?? "nothing"));

		Console.WriteLine ("== Game again");
		Click ("Home_button");
		Host.Seconds (0.6f);
		Click ("UIP_MenuButton_Play");
		Host.Seconds (0.6f);
		Console.WriteLine ("  scene " + SceneManager.loadedScene + ", Home built " + Scenes.loads ["Home"] + " times so far");
		// Sixty frames hold Escape for one second at 1/60 s per frame.
		BackKey (60);
		Console.WriteLine ("  back key held 1 s: scene " + SceneManager.loadedScene + ", Home built " + Scenes.loads ["Home"] + " times so far");
	}

	/// <summary>
	/// The 30 frames after the load give the new scene's scripts their Start and first Updates
	/// before anything is read.
	/// </summary>
	static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Host.Seconds (0.5f);
	}

	/// <summary>
	/// Scenes.Get&lt;Button&gt; throws for a name that is not in the scene built last. The frame
	/// after the click lets reactions driven by Update run.
	/// </summary>
	static void Click (string button) {
		Scenes.Get<Button> (button).Click ();
		Host.Frame ();
	}

	/// <summary>
	/// Escape stays down for the given count of frames, and one more frame runs after the release.
	/// </summary>
	static void BackKey (int frames) {
		Input.Press (KeyCode.Escape);
		Host.Frame (frames);
		Input.Release (KeyCode.Escape);
		Host.Frame ();
	}

	/// <summary>
	/// Relies on GameObject.Find, so an object counts as gone whenever Find returns null for its
	/// name.
	/// </summary>
	static string Shown (string name) {
		return GameObject.Find (name) != null ? "shown" : "gone";
	}

	/// <summary>
	/// For the score digits this is one of digit_0 to digit_9, the sprite names set in Scenes.Game.
	/// </summary>
	static string Digit (string name) {
		return Scenes.Get<SpriteRenderer> (name).sprite.name;
	}

	/// <summary>
	/// A button counts as on only when it is both interactable and enabled.
	/// </summary>
	static string On (string button) {
		Button b = Scenes.Get<Button> (button);
		return b.interactable && b.enabled ? "on" : "off";
	}

	/// <summary>
	/// set_chara is read with a default of 1, so a choice that was never saved prints as 1.
	/// </summary>
	static void Carousel () {
		Console.WriteLine ("  window " + Chara_select_manager.chara_hyoujityuu_window_num + ": Play " + On ("UIP_MenuButton_Play")
			+ ", locked banner " + (Scenes.Get<Image> ("Chara_locked_banner").enabled ? "on" : "off")
			+ ", right " + On ("Right_button") + ", left " + On ("Left_button") + ", row x " + Scenes.Get ("chara_narabi").transform.position.x.ToString ("0.00")
			+ ", set_chara " + PlayerPrefs.GetInt ("set_chara", 1));
	}

	static void Graphics () {
		Console.WriteLine ("  graphics button: " + Scenes.Get<Image> ("Graphic_button").overrideSprite.name + ", screen " + Screen.width + "x" + Screen.height + ", camera masks " + Masks ());
	}

	/// <summary>
	/// The masks come in the order Main, UI, Front, and each is the OR of the layer bits that
	/// Scenes.Camera was given.
	/// </summary>
	static string Masks () {
		return Scenes.Get<Camera> ("Main Camera").cullingMask + " " + Scenes.Get<Camera> ("UI Camera").cullingMask + " " + Scenes.Get<Camera> ("Front Camera").cullingMask;
	}

	/// <summary>
	/// Covers buy buttons 2 to 7. The saved gold is read with a default of 500 when nothing is
	/// stored.
	/// </summary>
	static void Shop () {
		string buttons = "";
		for (int i = 2; i <= 7; i++) {
			buttons += " " + i + ":" + On ("Buy_button" + i);
		}
		Console.WriteLine ("  gold " + Scenes.Get<Text> ("Gold_text").text + " (saved " + PlayerPrefs.GetInt ("gold", 500) + "), buy buttons" + buttons);
	}
}
