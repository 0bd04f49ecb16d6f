/*
 * Drives the Home scene through the Play helpers: the seven-window character carousel with its
 * lock banner and Play button, the graphics toggle with its camera masks and screen size, the
 * leaderboard, the sliding preview, the on/off button images, the logo fit, screen placement and
 * the title animation flags.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests : Play {

	/// <summary>
	/// The banner is read from its Image's enabled flag, not from its object's active state.
	/// </summary>
	static bool Banner () {
		return Scenes.Get<Image> ("Chara_locked_banner").enabled;
	}

	[Fact]
	public void Carousel_shows_the_lock_banner_and_play_per_window () {
		Load ("Home");
		Click ("Left_button");
		// Half a second lets the tween finish; windows sit 5 units apart, so window 2 is at x = -5
		// and window 4 at -15.
		Host.Seconds (0.5f);
		Assert.Equal (2, Chara_select_manager.chara_hyoujityuu_window_num);
		Assert.Equal (-5f, Scenes.Get ("chara_narabi").transform.position.x, 3);
		Assert.True (Banner ());
		Assert.False (On ("UIP_MenuButton_Play"));
		Assert.Equal (1, PlayerPrefs.GetInt ("set_chara", 1));
		Click ("Right_button");
		Host.Seconds (0.5f);
		Assert.Equal (1, Chara_select_manager.chara_hyoujityuu_window_num);
		Assert.False (Banner ());
		Assert.True (On ("UIP_MenuButton_Play"));
	}

	[Fact]
	public void Carousel_ends_switch_their_button_off () {
		Load ("Home");
		Assert.False (On ("Right_button"));
		// Six clicks from window 1 reach window 7, where Left_button turns off and Button.Click
		// ignores one more click.
		for (int i = 0; i < 6; i++) {
			Click ("Left_button");
		}
		Assert.Equal (7, Chara_select_manager.chara_hyoujityuu_window_num);
		Assert.False (On ("Left_button"));
		Click ("Left_button");
		Assert.Equal (7, Chara_select_manager.chara_hyoujityuu_window_num);
		Click ("Right_button");
		Assert.True (On ("Left_button"));
		Assert.True (On ("Right_button"));
	}

	[Fact]
	public void Saved_character_restores_its_window_and_banner () {
		PlayerPrefs.SetInt ("set_chara", 4);
		PlayerPrefs.SetInt ("chara4", 1);
		Load ("Home");
		Assert.Equal (4, Chara_select_manager.chara_hyoujityuu_window_num);
		Assert.Equal (-15f, Scenes.Get ("chara_narabi").transform.position.x);
		Assert.False (Banner ());
		Click ("Left_button");
		Host.Seconds (0.3f);
		Assert.True (Banner ());
		Assert.Equal (4, PlayerPrefs.GetInt ("set_chara"));
	}

	[Fact]
	public void Graphics_button_blanks_the_cameras_then_switches_to_high () {
		Load ("Home");
		Assert.Equal ("graphic_normal", Scenes.Get<Image> ("Graphic_button").overrideSprite.name);
		Click ("Graphic_button");
		Assert.Equal (0, Scenes.Get<Camera> ("Main Camera").cullingMask);
		Assert.Equal (1, Host.Count ("Button_particle(Clone)"));
		Host.Seconds (0.5f);
		Assert.Equal ("graphic_high", Scenes.Get<Image> ("Graphic_button").overrideSprite.name);
		Assert.Equal (1, PlayerPrefs.GetInt ("graphic"));
		// By the stub's layer list, 1 << 9 | 1 << 10 is Backgrounds and Wall (1536), 1 << 5 is UI
		// (32), and 1 << 5 | 1 is UI plus Default (33).
		Assert.Equal (1 << 9 | 1 << 10, Scenes.Get<Camera> ("Main Camera").cullingMask);
		Assert.Equal (1 << 5, Scenes.Get<Camera> ("UI Camera").cullingMask);
		Assert.Equal (1 << 5 | 1, Scenes.Get<Camera> ("Front Camera").cullingMask);
	}

	[Theory]
	[InlineData (1080, 1920, 576, 1024)]
	[InlineData (720, 1000, 720, 1000)]
	public void Normal_graphics_keep_the_height_at_most_1024 (int width, int height, int newWidth, int newHeight) {
		// Saved graphic 1 starts in high mode, so the click switches to normal: a 1920 height is
		// scaled by 1024 / 1920, giving 576 by 1024, while 1000 is already low enough.
		PlayerPrefs.SetInt ("graphic", 1);
		Screen.SetResolution (width, height, true, 60);
		Load ("Home");
		Click ("Graphic_button");
		Host.Seconds (0.5f);
		Assert.Equal ("graphic_normal", Scenes.Get<Image> ("Graphic_button").overrideSprite.name);
		Assert.Equal (newWidth, Screen.width);
		Assert.Equal (newHeight, Screen.height);
	}

	[Fact]
	public void Leaderboard_button_connects () {
		Load ("Home");
		Assert.Equal (GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
		Click ("Leaderboard_button");
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
	}

	[Fact]
	public void Chara_select_move_slides_then_removes_or_comes_back () {
		Load ("Home");
		// move_left puts the preview at x = -5 by 0.45 s and removes it by 0.55 s, which Find then
		// sees as null.
		Chara_select_move move = Scenes.Get<Chara_select_move> ("Chara_preview");
		move.move_left ();
		Host.Seconds (0.45f);
		Assert.Equal (-5f, move.transform.position.x, 3);
		Assert.NotNull (GameObject.Find ("Chara_preview"));
		Host.Seconds (0.1f);
		Assert.Null (GameObject.Find ("Chara_preview"));
	}

	[Fact]
	public void Button_image_switches_between_on_and_off () {
		Load ("Home");
		button_image_kirikae sound = Scenes.Get<button_image_kirikae> ("Sound_button");
		sound.off_kirikae ();
		Assert.Equal ("sound_off", Scenes.Get<Image> ("Sound_button").overrideSprite.name);
		sound.on_kirikae ();
		Assert.Equal ("sound_on", Scenes.Get<Image> ("Sound_button").overrideSprite.name);
	}

	[Theory]
	[InlineData (false, 4f, 80f)]
	[InlineData (true, 5f, 80f)]
	[InlineData (true, 1f, 100f * 192 / 1080)]
	public void Logo_is_fitted_to_its_share_of_the_width (bool scaleDownOnly, float scale, float percent) {
		Load ("Home");
		XScaleModifayer logo = Scenes.Get<XScaleModifayer> ("Logo");
		// At scale 1 the logo is 192 of 1080 pixels wide; without scaleDownOnly it is fitted to
		// 80% (864 px) from any scale, while with it scale 5 comes down to 80% but scale 1 stays
		// at 192 px.
		logo.scaleDownOnly = scaleDownOnly;
		logo.transform.localScale = new Vector3 (scale, 1, 1);
		Host.Frame ();
		Assert.Equal (percent * 1080 / 100, PreviewScreenUtil.getObjectBounds (logo.gameObject).width, 1);
	}

	[Theory]
	[InlineData (ScreenPosition.UpperLeft, 100, 1820)]
	[InlineData (ScreenPosition.Middle, 640, 860)]
	[InlineData (ScreenPosition.LowerRight, 980, 100)]
	public void Screen_placement_puts_the_object_at_its_anchor_within_the_margins (ScreenPosition position, float x, float y) {
		Load ("Home");
		Transform title = Scenes.Get ("Title").transform;
		// With 100-pixel margins on 1080x1920, the cases expect (100, 1820) upper left, (980, 100)
		// lower right and (640, 860) middle, the centre (540, 960) moved by the margin.
		title.ScreenPlacement (position, new Vector2 (100, 100));
		Vector3 screen = Camera.main.WorldToScreenPoint (title.position);
		Assert.Equal (x, screen.x, 1);
		Assert.Equal (y, screen.y, 1);
	}

	[Fact]
	public void Title_animation_reaches_its_base () {
		Load ("Home");
		GEAnim title = Scenes.Get<GEAnim> ("Title");
		title.Anim_In_Fade ();
		Assert.True (title.shown);
		title.Anim_Out_Scale ();
		Assert.False (title.shown);
		title.Anim_Idle_ScaleLoop (0.5f);
		Assert.True (title.scaleLoop);
	}
}
