/*
 * Tests the main menu as a fresh start finds it. It checks the defaults written on first run and
 * the sound toggle's click. It checks that the menu buttons answer the mouse on desktop and
 * touches on Android, and that the store button opens only on a touch that ends on it. It also
 * covers the scrolling credits, the ad setup and the ping-based connection check. Store and more
 * buttons are checked through the URLs that Application records.
 */
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void FirstStartUnlocksLevelOneAndTheSoundButtonClicksOnlyWhenTurningSoundOn () {
		Assert.Equal(1, PlayerPrefs.GetInt("unlock_levels"));
		Assert.Equal(1, PlayerPrefs.GetInt("Speaker"));
		Assert.Equal("sound_on", Texture("speaker"));

		// A touch at (50,430) toggles the speaker. The click plays only when turning sound back
		// on, so turning it off leaves the count at 0.
		Run("android", "touch 50 430");
		Assert.Equal(0, PlayerPrefs.GetInt("Speaker"));
		Assert.Equal("sound_off", Texture("speaker"));
		Assert.Equal(0, Played("speaker"));

		Run("touch 50 430");
		Assert.Equal(1, PlayerPrefs.GetInt("Speaker"));
		Assert.Equal(1, Played("speaker"));

		Run("desktop", "click speaker");
		Assert.Equal(0, PlayerPrefs.GetInt("Speaker"));
	}

	[Fact]
	public void MenuButtonsPressClickAndLoadTheLevelsOrOpenTheStore () {
		// Sending OnMouseEnter directly shows the pressed texture and plays one click.
		GameObject.Find("play").SendMessage("OnMouseEnter");
		Assert.Equal("play_pressed", Texture("play"));
		Assert.Equal(1, Played("play"));

		Run("click more");
		Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Assert.Single(Application.openedURLs));

		Run("click play");
		Assert.Equal("select level", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsOnAndroidIgnoreTheMouseAndTakeTouches () {
		// On Android a mouse click on play does nothing, while a touch at (400,280) loads the
		// level select.
		Run("android", "click play");
		Assert.Equal("mainmenu", Application.loadedLevelName);

		Run("touch 400 280");
		Assert.Equal("select level", Application.loadedLevelName);
	}

	[Fact]
	public void StoreButtonHighlightsOnTouchAndOpensTheStoreOnlyWhenTheTouchEndsOnIt () {
		// A touch that begins on the store button highlights it. Ending elsewhere restores the
		// texture and opens nothing.
		Touch(TouchPhase.Began, 750, 430);
		Assert.Equal("store_pressed", Texture("store"));
		Touch(TouchPhase.Ended, 400, 10);
		Assert.Equal("store", Texture("store"));
		Assert.Empty(Application.openedURLs);

		Run("touch 750 430");
		Assert.Equal("https://play.google.com/store/apps/details?id=YOUR_APP_ID", Assert.Single(Application.openedURLs));
	}

	[Fact]
	public void CreditsRiseWrapAndHideOnATouchOrAClick () {
		Transform credits = GameObject.Find("credits").transform;
		// After one second the credits have risen to about -0.77. Placed at 2.25, they wrap to
		// -0.97 on the next frame.
		Run("wait 1");
		Assert.InRange(credits.position.y, -0.78f, -0.76f);
		credits.position = new Vector3(0, 2.25f, 0);
		Frames(1);
		Assert.Equal(-0.97f, credits.position.y, 4);

		Run("touch 400 470");
		Assert.Null(GameObject.Find("credits_text"));
		Assert.Null(GameObject.Find("credits_background"));

		Load("mainmenu");
		Run("click credits");
		Assert.Null(GameObject.Find("credits_text"));
		Assert.Null(GameObject.Find("credits_background"));
	}

	[Fact]
	public void AdsAreSetUpWithABannerAtTheTopAndAnInterstitialOnEveryLaterStart () {
		AdsManager ads = AdsManager.SharedObject();
		Assert.Equal("YOUR_ANDROID_BANNER_ID", ads.AndroidBannerID);
		Assert.Equal("YOUR_IOS_INTERSTITIAL_ID", ads.iOSInterstitialID);
		Assert.True(ads.ShowBannerAtTop && ads.isInitialized && ads.isBannerShowing);

		int shown = ads.interstitialsShown;
		// The private static ShowAds is cleared. The next menu load adds no interstitial, and the
		// one after adds one.
		typeof(AdsInit).GetField("ShowAds", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Load("mainmenu");
		Assert.Equal(shown, ads.interstitialsShown);
		Load("mainmenu");
		Assert.Equal(shown + 1, ads.interstitialsShown);
	}

	[Fact]
	public void ConnectionIsThereWhenThePingAnswersWithinTwoSecondsAndNotWhenItDoesNot () {
		internetconnection check = Get<internetconnection>("internetconnection");
		FieldInfo connected = typeof(internetconnection).GetField("thereIsConnection", BindingFlags.NonPublic | BindingFlags.Instance);
		// Up to 100 frames are polled, each after a 10 ms sleep so the ping reply can arrive in
		// real time. An unreachable address then turns the flag false within 110 frames.
		for (int frame = 0; frame < 100 && !(bool)connected.GetValue(check); frame++) {
			Thread.Sleep(10);
			Frames(1);
		}
		Assert.True((bool)connected.GetValue(check));

		check.address = "no address";
		Frames(110);
		Assert.False((bool)connected.GetValue(check));
	}
}
