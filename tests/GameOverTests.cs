/*
 * Checks the GameOver2 scene through the Play helpers: its score and best texts, a new-best banner
 * that shows for one load only, a review prompt in the device's language whose button opens
 * Scenes.newsURL, and a back key that opens the same page, then ignores presses until about half a
 * second has passed.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play {

	[Fact]
	public void Game_over_shows_the_score_the_best_and_the_new_best_banner_once () {
		Score.score = 12;
		PlayerPrefs.SetInt ("BestScore", 40);
		PlayerPrefs.SetInt ("BestScore_hassei", 1);
		Load ("GameOver2");
		Assert.Equal ("12", Text ("GameOverScore"));
		Assert.Equal ("Best: 40", Text ("BestScore"));
		Assert.True (Scenes.Get ("BestScore_banner").activeSelf);
		// The second load expects the banner off, so the first load has used up the
		// BestScore_hassei flag.
		Load ("GameOver2");
		Assert.False (Scenes.Get ("BestScore_banner").activeSelf);
	}

	[Theory]
	[InlineData (SystemLanguage.English, "Do you enjoy our app?")]
	[InlineData (SystemLanguage.Japanese, "本アプリはいかがでしょうか？")]
	public void Review_prompt_speaks_the_language_and_opens_the_news_page (SystemLanguage language, string start) {
		Application.systemLanguage = language;
		Load ("GameOver2");
		Assert.StartsWith (start, Text ("Review_text"));
		Click ("Review_button");
		Assert.Equal (Scenes.newsURL, Application.openedURL);
	}

	[Fact]
	public void Game_over_loads_the_interstitial_and_its_back_key_waits_half_a_second () {
		Load ("GameOver2");
		Assert.True (SA_Singleton<AndroidAdMobController>.instance.interstitialLoaded);
		Host.Seconds (0.5f);
		BackKey (1);
		Assert.Equal (Scenes.newsURL, Application.openedURL);
		Application.openedURL = null;
		Host.Seconds (0.3f);
		BackKey (1);
		Assert.Null (Application.openedURL);
		Host.Seconds (0.3f);
		BackKey (1);
		Assert.Equal (Scenes.newsURL, Application.openedURL);
	}
}
