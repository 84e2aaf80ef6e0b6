/*
 * Tests play inside a level scene. It covers the start prompt on Android against desktop, and
 * mouse and tilt control of the ball and board. It also covers the timer and its star borders, the
 * goal's delayed result panel and ads, the hazard's single hit and delayed reload, and the
 * spinner's reset. The result buttons, saved stars and unlocks are checked too. Private fields are
 * reached through reflection where a test needs to preset them.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {

	/// <summary>
	/// Plays the level on a desktop with the mouse over the goal's side of the board until the
	/// result panel shows.
	/// </summary>
	static void Complete (int level) {
		// Load waits 0.02 s so the scene exists before the mouse is set. The two seconds that
		// follow must cover reaching the goal and the panel's half second delay.
		Load("levelnos_" + level);
		Run("mouse 400 336", "wait 2");
	}

	[Fact]
	public void LevelWaitsOnAndroidWithItsNumberUntilTheFirstTouchAndStartsAtOnceOnADesktop () {
		Run("android");
		Load("levelnos_5");
		// On Android the level stays frozen after a full second. The time scale is 0 and the timer
		// 0, until the first touch starts time, removes the prompt and text, and hides the banner.
		Run("wait 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Level # 5", Get<GUIText>("leveltext").text);
		Assert.Equal(0, ballrotation.timer);

		Run("touch 10 10");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("taptoplay"));
		Assert.Null(GameObject.Find("leveltext"));
		Assert.False(AdsManager.SharedObject().isBannerShowing);

		Run("desktop");
		Load("levelnos_5");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("taptoplay"));
	}

	[Fact]
	public void MouseOnADesktopPushesTheBallAndTiltsTheBoardTowardsThePointUnderIt () {
		Load("levelnos_1");
		// With the mouse at (400,336) on the goal's side, half a second moves the ball forward in
		// z with x exactly 0 and tilts the board to a positive x angle.
		Run("mouse 400 336", "wait 0.5");
		Vector3 ball = GameObject.Find("ball").transform.position;
		Assert.True(ball.z > 0.1f && ball.x == 0);
		Assert.True(GameObject.Find("board").transform.eulerAngles.x > 0);
	}

	[Fact]
	public void TiltOnAndroidTurnsTheBoardAndPushesTheBallAndBackReturnsToTheMenu () {
		Run("android");
		Load("levelnos_1");
		Run("touch 10 10", "tilt -0.002 0", "wait 0.1");
		Assert.True(GameObject.Find("ball").rigidbody.velocity.z > 0);
		Assert.True(GameObject.Find("board").transform.eulerAngles.x > 0);

		Run("back");
		Assert.Equal("mainmenu", Application.loadedLevelName);

		// In level 21 the board's y angle stays 0 after a touch and a tenth of a second.
		Load("levelnos_21");
		Run("touch 10 10", "wait 0.1");
		Assert.Equal(0, GameObject.Find("board").transform.eulerAngles.y);
	}

	[Fact]
	public void TimerShowsWholeSecondsAndStarsFollowTheStarTimesAtTheirBorders () {
		Load("levelnos_1");
		// Zeroing the level time and freezing time leaves the hand-set timer as the only input. 10
		// gives 3 stars, anything above 10 up to 19.99 gives 2, and 20 gives 1.
		Get<ballrotation>("board").total_time_for_level_completed = 0;
		Time.timeScale = 0;
		(float time, int stars)[] cases = { (10, 3), (10.01f, 2), (19.99f, 2), (20, 1) };
		foreach (var (time, stars) in cases) {
			ballrotation.timer = time;
			Frames(1);
			Assert.Equal(stars, levelcompletedmenu.level_stars_get);
		}
		// 12.7 shows as 12, so the display drops the fraction.
		ballrotation.timer = 12.7f;
		Frames(1);
		Assert.Equal("timer  = 12", Get<GUIText>("timer").text);
	}

	[Fact]
	public void GoalStopsTheTimerAndShowsThePanelWithAdsHalfASecondLaterAndHazardsNoLongerCount () {
		Load("levelnos_1");
		AdsManager ads = AdsManager.SharedObject();
		int shown = ads.interstitialsShown;
		Run("mouse 400 336");
		// Up to 200 frames are stepped until the static complete flag turns on. The goal sound has
		// played once by then.
		for (int frame = 0; frame < 200 && !gamecomplete.is_game_complete; frame++)
			Frames(1);
		Assert.Equal(1, Played("goal"));
		float stopped = ballrotation.timer;

		// At 0.4 s after the goal there is no panel and the timer has not moved. The ball is then
		// put on the hazard, and by 0.52 s the panel shows. The hazard stayed silent, the banner
		// shows and one more interstitial was counted.
		Run("wait 0.4");
		Assert.Null(GameObject.Find("panel"));
		Assert.Equal(stopped, ballrotation.timer);
		GameObject.Find("ball").transform.position = GameObject.Find("hazard").transform.position;
		Run("wait 0.12");
		Assert.NotNull(GameObject.Find("panel"));
		Assert.Equal(0, Played("hazard"));
		Assert.True(ads.isBannerShowing);
		Assert.Equal(shown + 1, ads.interstitialsShown);
	}

	[Fact]
	public void ResultShowsTheStarsSavesThemAndUnlocksTheNextLevel () {
		// Finishing level 2 with two unlocked stores 3 stars under the zero-based key stars1 and
		// raises the unlocks to 3.
		PlayerPrefs.SetInt("unlock_levels", 2);
		Complete(2);
		Assert.Equal("star_3", Texture("result_star"));
		Assert.Equal(3, PlayerPrefs.GetInt("stars1"));
		Assert.Equal(3, PlayerPrefs.GetInt("unlock_levels"));

		Run("click menu");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayingAnEarlierLevelNeverLowersTheUnlockedLevels () {
		// Finishing level 1 while five are unlocked leaves the count at 5.
		PlayerPrefs.SetInt("unlock_levels", 5);
		Complete(1);
		Assert.Equal(3, PlayerPrefs.GetInt("stars0"));
		Assert.Equal(5, PlayerPrefs.GetInt("unlock_levels"));
	}

	[Fact]
	public void ResultMenuButtonReplaysOrGoesToTheNextLevel () {
		Complete(3);
		levelcompletedmenu menu = Get<levelcompletedmenu>("menu");
		// The button action is called directly with btn_type set. A frame follows so the requested
		// load takes place.
		menu.btn_type = "replay";
		menu.action_perform_on_btns();
		Frames(1);
		Assert.Equal("levelnos_3", Application.loadedLevelName);

		Complete(3);
		menu = Get<levelcompletedmenu>("menu");
		menu.btn_type = "next";
		menu.action_perform_on_btns();
		Frames(1);
		Assert.Equal("levelnos_4", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompletedButtonsTakeTouchesOnAndroidAndTheMouseElsewhere () {
		// Each pass finishes level 7 on desktop, then switches to Android. A mouse click on back
		// is ignored there and the panel stays. Then one of the three touch positions loads the
		// menu, a replay or the next level.
		string[] touches = { "touch 360 180", "touch 470 180", "touch 580 180" };
		string[] levels = { "mainmenu", "levelnos_7", "levelnos_8" };
		for (int i = 0; i < 3; i++) {
			Run("desktop");
			Complete(7);
			Run("android", "click back");
			Assert.Equal("levelnos_7", Application.loadedLevelName);
			Assert.NotNull(GameObject.Find("panel"));
			Run(touches[i]);
			Assert.Equal(levels[i], Application.loadedLevelName);
		}

		Run("desktop");
		Complete(7);
		Run("click back");
		Assert.Equal("select level", Application.loadedLevelName);
	}

	[Fact]
	public void HazardSoundsAndReloadsTheLevelTwoSecondsAfterItsFirstHitOnly () {
		// Loading directly and stepping one frame builds the scene without the 0.02 s wait. This
		// lets the private sound flag be set to true before the ball reaches the hazard.
		Application.LoadLevel("levelnos_1");
		Frames(1);
		GameObject hazard = GameObject.Find("hazard");
		typeof(gameover).GetField("is_game_over_sound_play", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(hazard.GetComponent<gameover>(), true);
		AdsManager ads = AdsManager.SharedObject();
		int shown = ads.interstitialsShown;
		Transform ball = GameObject.Find("ball").transform;

		// The ball hits, leaves and hits again. After 1.9 s there is still only one sound and one
		// interstitial, and the same hazard object exists. At 2 s the level reloads with new
		// objects.
		Frames(1);
		ball.position = hazard.transform.position;
		Frames(1);
		ball.position = Vector3.zero;
		Frames(1);
		ball.position = hazard.transform.position;
		Run("wait 1.9");
		Assert.Single(hazard.audio.played);
		Assert.Equal(shown + 1, ads.interstitialsShown);
		Assert.Same(hazard, GameObject.Find("hazard"));

		Run("wait 0.1");
		Assert.Equal("levelnos_1", Application.loadedLevelName);
		Assert.NotSame(hazard, GameObject.Find("hazard"));
	}

	[Fact]
	public void SpinnerTurnsAndItsHitZeroesTheTimerAndLoadsTheMenu () {
		Load("levelnos_1");
		// A second of play leaves the spinner turned. Putting the ball on it zeroes the timer and
		// loads the main menu within one frame.
		Run("wait 1");
		Assert.NotEqual(Vector3.zero, GameObject.Find("spinner").transform.eulerAngles);

		GameObject.Find("ball").transform.position = GameObject.Find("spinner").transform.position;
		Frames(1);
		Assert.Equal(0, ballrotation.timer);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void BallKnocksOnAWallOnlyAboveFortyUnitsASecondWithSoundOn () {
		Load("levelnos_1");
		GameObject ball = GameObject.Find("ball");
		// Knock rests the ball by the wall at x = -3.4 for a frame, then sends it left at the
		// given speed. It returns the ball's running count of sounds. 40 adds none, 50 adds one,
		// and with Speaker at 0 a hit at 50 adds none.
		int Knock (float speed) {
			ball.transform.position = new Vector3(-3.4f, 1, 0);
			ball.rigidbody.velocity = Vector3.zero;
			Frames(1);
			ball.rigidbody.velocity = new Vector3(-speed, 0, 0);
			Frames(1);
			return ball.audio.played.Count;
		}
		Assert.Equal(0, Knock(40));
		Assert.Equal(1, Knock(50));
		PlayerPrefs.SetInt("Speaker", 0);
		Assert.Equal(1, Knock(50));
	}
}
