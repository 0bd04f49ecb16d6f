/*
 * Drives the Shop scene through the Play helpers and checks that saved PlayerPrefs, on-screen
 * labels and button states agree after buying characters, watching a reward ad and holding the
 * back key. Gold labels change step by step over frames while the saved value changes at once, so
 * checks are made before and after Host.Frame.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play {

	[Fact]
	public void Buying_character_2_unlocks_it_and_counts_the_gold_down () {
		Load ("Shop");
		Assert.Equal ("500", Text ("Gold_text"));
		Click ("Buy_button2");
		Assert.Equal ("Unlocked", Text ("Price_text2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("chara2"));
		// The default of 500 makes this pass only if 0 was actually written, not just left unset.
		Assert.Equal (0, PlayerPrefs.GetInt ("gold", 500));
		// The label has moved one 50 step from 500 while the saved gold is already 0.
		Assert.Equal ("450", Text ("Gold_text"));
		Host.Frame (10);
		Assert.Equal ("0", Text ("Gold_text"));
		Assert.Equal ("coins", SoundController.Instance.lastSound);
		// With 0 gold, every button from 2 to 7 is off.
		for (int i = 2; i <= 7; i++) {
			Assert.False (On ("Buy_button" + i));
		}
	}

	[Fact]
	public void Other_buttons_go_off_only_when_they_can_no_longer_pay () {
		PlayerPrefs.SetInt ("gold", 1500);
		Load ("Shop");
		Click ("Buy_button2");
		Assert.Equal (1000, PlayerPrefs.GetInt ("gold"));
		// The label still lags the saved 1000 after its first 50 step from 1500.
		Assert.Equal ("1,450", Text ("Gold_text"));
		Assert.False (On ("Buy_button2"));
		Assert.True (On ("Buy_button3"));
		Assert.True (On ("Buy_button7"));
		Click ("Buy_button3");
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
		Assert.False (On ("Buy_button7"));
	}

	[Theory]
	[InlineData (999, 0)]
	[InlineData (5000, 1)]
	public void A_purchase_is_refused_when_gold_is_short_or_the_character_owned (int gold, int owned) {
		PlayerPrefs.SetInt ("gold", gold);
		PlayerPrefs.SetInt ("chara5", owned);
		Load ("Shop");
		Assert.False (On ("Buy_button5"));
		// Calling the handler directly shows that it refuses the purchase, not only the disabled
		// button.
		Scenes.Get<Kounyuu_button_onji5> ("Buy_button5").unlock_text_change ();
		Assert.Equal (gold, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (owned, PlayerPrefs.GetInt ("chara5"));
		Assert.Equal (owned == 1 ? "Unlocked" : "1000", Text ("Price_text5"));
	}

	[Fact]
	public void Reward_ad_saves_500_gold_and_counts_up () {
		Load ("Shop");
		Click ("Reward_ad_button");
		Assert.Equal (1000, PlayerPrefs.GetInt ("gold"));
		Host.Frame (25);
		Assert.Equal ("760", Text ("Gold_text"));
		Host.Frame (30);
		Assert.Equal ("1,000", Text ("Gold_text"));
	}

	[Fact]
	public void Held_back_key_in_the_shop_sends_home_once_to_both_targets () {
		Load ("Shop");
		Counter home = Scenes.Get ("Home_button").AddComponent<Counter> ();
		Counter icon = Scenes.Get ("Home_icon").AddComponent<Counter> ();
		BackKey (20);
		Assert.Equal (1, home.homes);
		Assert.Equal (1, icon.homes);
		Host.Seconds (0.5f);
		Assert.Equal ("Home", UnityEngine.SceneManagement.SceneManager.loadedScene);
		// A count of 1 shows that the two home targets did not load Home twice.
		Assert.Equal (1, Scenes.loads ["Home"]);
	}
}
