/*
 * Builds each scene from code and keeps the objects of the scene built last in a table keyed by
 * name, so that Program and the builders can look them up. Register hands each builder to
 * SceneManager inside a wrapper: on every load it raises the scene's count in loads and empties
 * the table before building, so objects from an earlier scene can no longer be reached through
 * Get. Obj makes and records each object, while Set, Handler and GameType use reflection to fill
 * fields and wire onClick for script classes looked up by their names. Register must run before
 * any scene is loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds each scene of the game as the Unity scene holds it (objects named as the
/// scripts look them up, their components, the fields the inspector sets, the buttons' handlers).
/// Sprites and prefabs are blank placeholders with names.
/// </summary>
public static class Scenes {

	public const string newsURL = "http://localhost/news";

	/// <summary>
	/// Maps each name to its object for the scene being built or built last. A later Obj with the
	/// same name replaces the entry, so names must be unique within a scene.
	/// </summary>
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();

	/// <summary>
	/// How many times each scene has been built.
	/// </summary>
	public static readonly Dictionary<string, int> loads = new Dictionary<string, int> ();

	/// <summary>
	/// Registers the four scenes and the prefab that Resources holds.
	/// </summary>
	public static void Register () {
		loads.Clear ();
		Register ("Home", Home);
		Register ("Shop", Shop);
		Register ("Game", Game);
		Register ("GameOver2", GameOver2);
		// The particle prefab stays out of the scene and is stored in Resources under "Particle",
		// where Token.GetPrefab finds it when no prefab is cached.
		GameObject particle = Host.Prefab ("Particle");
		particle.AddComponent<Rigidbody> ();
		particle.AddComponent<Particle> ();
		Resources.Put ("Particle", particle);
	}

	/// <summary>
	/// Each count starts at 0 and goes up once per build. The table is cleared before the builder
	/// runs, so lookups after a load see only the new scene.
	/// </summary>
	static void Register (string name, Action builder) {
		loads [name] = 0;
		SceneManager.Register (name, () => {
			loads [name]++;
			made.Clear ();
			builder ();
		});
	}

	/// <summary>
	/// An object of the scene built last, active or not.
	/// </summary>
	public static GameObject Get (string name) {
		// The Dictionary indexer throws KeyNotFoundException for a name that the scene built last
		// did not make.
		return made [name];
	}

	public static T Get<T> (string name) where T : Component {
		return made [name].GetComponent<T> ();
	}

	/// <summary>
	/// Components are added in the order given. The object is recorded at once, so a builder can
	/// call Get on it on the very next line, as GameOver2 does.
	/// </summary>
	static GameObject Obj (string name, params Type[] components) {
		GameObject obj = new GameObject (name);
		foreach (Type type in components) {
			obj.AddComponent (type);
		}
		made [name] = obj;
		return obj;
	}

	static Sprite Placeholder (string name) {
		// Only the name is set, and Program prints these names to show which sprite a script
		// picked.
		return new Sprite { name = name };
	}

	/// <summary>
	/// An effect prefab that removes itself after a while.
	/// </summary>
	static GameObject Effect (string name) {
		GameObject effect = Host.Prefab (name);
		effect.AddComponent<Jidou_destroy> ();
		return effect;
	}

	/// <summary>
	/// Sets a field as the inspector does, for the scripts that differ only by their names.
	/// </summary>
	static void Set (Component c, string field, object value) {
		// Type.GetField with no binding flags finds only public fields. A misspelt name gives
		// null, and SetValue on that null throws NullReferenceException.
		c.GetType ().GetField (field).SetValue (c, value);
	}

	static Action Handler (Component c, string method) {
		// The named method must match Action, with no parameters and no return value, or
		// CreateDelegate throws ArgumentException.
		return (Action)Delegate.CreateDelegate (typeof (Action), c, method);
	}

	static Camera Camera (string name, string tag, params string[] layers) {
		Camera camera = Obj (name, typeof (Camera)).GetComponent<Camera> ();
		camera.gameObject.tag = tag;
		camera.transform.position = new Vector3 (0, 0, -10);
		// The mask starts at 0, so only the listed layers are drawn; each layer adds its own bit,
		// for example a layer with index 5 adds 1 << 5 = 32.
		camera.cullingMask = 0;
		foreach (string layer in layers) {
			camera.cullingMask |= 1 << LayerMask.NameToLayer (layer);
		}
		return camera;
	}

	static MenuButtonResponder Responder (string name) {
		MenuButtonResponder responder = Obj (name, typeof (MenuButtonResponder)).GetComponent<MenuButtonResponder> ();
		// Every responder gets the same newsURL, so Button_News opens that one address.
		responder.newsURL = newsURL;
		return responder;
	}

	public static void Home () {
		// The three cameras are kept in locals so that Graphic_button holds the same objects that
		// Program's Masks reads by name.
		Camera camera1 = Camera ("Main Camera", "MainCamera", "Backgrounds", "Wall");
		Camera camera2 = Camera ("UI Camera", "Untagged", "UI");
		Camera camera3 = Camera ("Front Camera", "Untagged", "UI", "Default");

		ParticleController particles = Obj ("ParticleController", typeof (ParticleController)).GetComponent<ParticleController> ();
		particles.m_PrefabButton_01 = Effect ("Button_particle");

		GameObject play = Obj ("UIP_MenuButton_Play", typeof (Image), typeof (Button));
		// FadeManager drops a second click during the 0.5 s wait, because its isFading flag is
		// still set.
		play.GetComponent<Button> ().onClick += () => FadeManager.Instance.LoadLevel ("Game", 0.5f);
		GameObject banner = Obj ("Chara_locked_banner", typeof (Image), typeof (Lock_banner_hyouji_kirikae));
		Chara_select_manager manager = Obj ("Chara_select_manager", typeof (Chara_select_manager)).GetComponent<Chara_select_manager> ();
		manager.play_button = play;
		manager.lock_banner = banner;
		manager.chara_narabi = Obj ("chara_narabi");
		manager.right_button = Obj ("Right_button", typeof (Image), typeof (Button)).transform;
		manager.left_button = Obj ("Left_button", typeof (Image), typeof (Button)).transform;
		manager.right_button.GetComponent<Button> ().onClick += manager.right_button_press;
		manager.left_button.GetComponent<Button> ().onClick += manager.left_button_press;
		Obj ("Chara_preview", typeof (Chara_select_move));

		GameObject graphic = Obj ("Graphic_button", typeof (Image), typeof (Button), typeof (Graphic_button));
		Graphic_button graphic_button = graphic.GetComponent<Graphic_button> ();
		graphic_button.camera1 = camera1;
		graphic_button.camera2 = camera2;
		graphic_button.camera3 = camera3;
		graphic_button.graphic_normal = Placeholder ("graphic_normal");
		graphic_button.graphic_high = Placeholder ("graphic_high");
		graphic.GetComponent<Button> ().onClick += graphic_button.graphic_change;
		// Each click runs both graphic_change and sound_switch_particle, and the second handler
		// gets the button's own object.
		graphic.GetComponent<Button> ().onClick += () => graphic_button.sound_switch_particle (graphic);

		Leaderboard leaderboard = Obj ("Leaderboard_button", typeof (Button), typeof (Leaderboard)).GetComponent<Leaderboard> ();
		leaderboard.GetComponent<Button> ().onClick += leaderboard.leader_connect;

		button_image_kirikae sound = Obj ("Sound_button", typeof (Image), typeof (button_image_kirikae)).GetComponent<button_image_kirikae> ();
		sound.on_image = Placeholder ("sound_on");
		sound.off_image = Placeholder ("sound_off");

		Obj ("Title", typeof (GEAnim));
		XScaleModifayer logo = Obj ("Logo", typeof (XScaleModifayer)).GetComponent<XScaleModifayer> ();
		// With localScale.x at 4, getObjectBounds measures a square 4 units wide through
		// Camera.main, which here is the Main Camera tagged MainCamera.
		logo.transform.localScale = new Vector3 (4, 1, 1);
		logo.XMaxSize = 80;
	}

	public static void Shop () {
		Gold_suutikoushin gold = Obj ("Gold_text", typeof (Text), typeof (Gold_suutikoushin)).GetComponent<Gold_suutikoushin> ();
		gold.goldText = gold.GetComponent<Text> ();

		// The array has length 8 so that indices 2 to 7 can be used directly, and slots 0 and 1
		// stay empty. Every button is made before the second loop because each buy script needs
		// references to all the others.
		GameObject[] buttons = new GameObject [8];
		for (int i = 2; i <= 7; i++) {
			buttons [i] = Obj ("Buy_button" + i, typeof (Image), typeof (Button));
		}
		for (int i = 2; i <= 7; i++) {
			Text price = Obj ("Price_text" + i, typeof (Text)).GetComponent<Text> ();
			// Character 2's price text starts at 500 and each of the others at 1000.
			price.text = i == 2 ? "500" : "1000";
			Set (price.gameObject.AddComponent (GameType ("Chara_check" + i)), "coinText", price);
			// Button 2 takes the class Kounyuu_button_onji, while buttons 3 to 7 take the class
			// with their index appended, for example Kounyuu_button_onji5.
			Component buy = buttons [i].AddComponent (GameType (i == 2 ? "Kounyuu_button_onji" : "Kounyuu_button_onji" + i));
			Set (buy, "button", buttons [i].transform);
			Set (buy, "goldText", gold.goldText);
			Set (buy, "coinText", price);
			// Fills every buttonN field except the script's own index; for i = 3 that is button2
			// and button4 to button7.
			for (int j = 2; j <= 7; j++) {
				if (j != i) {
					Set (buy, "button" + j, buttons [j].transform);
				}
			}
			buttons [i].GetComponent<Button> ().onClick += Handler (buy, "unlock_text_change");
		}

		Back_key_pressed_shop back_key = Obj ("Back_key", typeof (Back_key_pressed_shop)).GetComponent<Back_key_pressed_shop> ();
		back_key.button_home_motoScript = Responder ("Home_button").gameObject;
		back_key.button_home_motoScript2 = Responder ("Home_icon").gameObject;

		Obj ("Reward_ad_button", typeof (Button)).GetComponent<Button> ().onClick += gold.unity_ad_gold_kasan;
	}

	static Type GameType (string name) {
		// Looks only in the assembly that holds Manager. Assembly.GetType returns null for a name
		// it does not find.
		return typeof (Manager).Assembly.GetType (name);
	}

	public static void Game () {
		Camera ("Main Camera", "MainCamera", "Backgrounds", "Wall");
		ParticleController particles = Obj ("ParticleController", typeof (ParticleController)).GetComponent<ParticleController> ();
		particles.m_combo = Effect ("Combo_particle");

		Manager manager = Obj ("Manager", typeof (Manager)).GetComponent<Manager> ();
		for (int i = 1; i <= 7; i++) {
			GameObject player = Host.Prefab ("Player" + i);
			player.transform.position = new Vector3 (-2, 0, 0);
			player.AddComponent<Rigidbody> ();
			player.AddComponent<Animator> ();
			player.AddComponent<Player> ().jumpPower = 15;
			// Player 1 goes to the field "player" and the others to "player2" to "player7". Each
			// prefab starts at x = −2 with jumpPower 15.
			Set (manager, i == 1 ? "player" : "player" + i, player);
		}
		manager.levelText = Obj ("levelText", typeof (Text)).GetComponent<Text> ();
		manager.spawner = Host.Prefab ("Spawner");
		manager.tap_to_start = Obj ("tap_to_start", typeof (Text));
		manager.back_kuro = Obj ("back_kuro", typeof (Image));
		manager.ashiba = Obj ("ashiba");
		// The platform and the wall get named layers, and the Wall layer is also one of those the
		// Main Camera draws.
		manager.ashiba.layer = LayerMask.NameToLayer ("Ashiba");
		Obj ("Wall").layer = LayerMask.NameToLayer ("Wall");
		Obj ("Stage", typeof (GameStage_idou)).GetComponent<GameStage_idou> ().speed = -2;

		// Game builds its own Gold_text, separate from the Shop's, because the table holds only
		// one scene at a time.
		Gold_suutikoushin gold = Obj ("Gold_text", typeof (Text), typeof (Gold_suutikoushin)).GetComponent<Gold_suutikoushin> ();
		gold.goldText = gold.GetComponent<Text> ();
		Score score = Obj ("scoreimage", typeof (SpriteRenderer), typeof (Score)).GetComponent<Score> ();
		manager.scoreimage = score.gameObject;
		score.Gold_suutikoushin = gold.gameObject;
		score.levelText = manager.levelText;
		score.levelText_ui = manager.levelText.gameObject;
		score.level_particle_kiten = Obj ("level_particle_kiten");
		score.shake_fake = Obj ("shake_fake");
		score.scoreimage10 = Obj ("scoreimage10", typeof (SpriteRenderer));
		score.scoreimage100 = Obj ("scoreimage100", typeof (SpriteRenderer));
		score._slider = Obj ("Slider", typeof (Slider)).GetComponent<Slider> ();
		// Fills the fields image_0 to image_9 with sprites named digit_0 to digit_9, the names
		// that Program's Digit prints.
		for (int digit = 0; digit <= 9; digit++) {
			Set (score, "image_" + digit, Placeholder ("digit_" + digit));
		}

		// Here the Home_button responder has no Button, so it only receives messages such as
		// Button_Home from the back-key script.
		Obj ("Back_key", typeof (Back_key_pressed2)).GetComponent<Back_key_pressed2> ().button_home_motoScript = Responder ("Home_button").gameObject;
	}

	public static void GameOver2 () {
		// Get works right after Obj because Obj has already recorded the object in the table.
		Obj ("GameOverScore", typeof (Text), typeof (GameOverScore)).GetComponent<GameOverScore> ().score_text = Get<Text> ("GameOverScore");
		Obj ("BestScore", typeof (Text), typeof (BestScore)).GetComponent<BestScore> ().best_score_text = Get<Text> ("BestScore");
		Obj ("BestScore_banner", typeof (Image), typeof (BestScore_hassei_hantei));
		Obj ("Review_text", typeof (Text), typeof (Review_text)).GetComponent<Review_text> ().reviewText = Get<Text> ("Review_text");

		// The News_button responder has no Button; the Review and Inter_load scripts share it.
		GameObject news = Responder ("News_button").gameObject;
		MenuButtonResponder home = Responder ("Home_button");
		// Unlike in Shop and Game, this Home_button also gets a Button whose click calls
		// Button_Home, which loads Home through FadeManager.
		home.gameObject.AddComponent<Button> ().onClick += home.Button_Home;
		Review review = Obj ("Review_button", typeof (Button), typeof (Review)).GetComponent<Review> ();
		review.button_news_motoScript = news;
		review.GetComponent<Button> ().onClick += review.review;
		Obj ("Inter_load", typeof (Inter_load)).GetComponent<Inter_load> ().button_news_motoScript = news;
	}
}
