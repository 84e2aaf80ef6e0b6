/*
 * Tests the level select screen, reached by clicking play on the main menu. Twelve levels are
 * unlocked, level 1 has 2 stars and level 11 has 3, stored under zero-based keys. The tests check
 * slot textures, stars and locks across pages. They check that the arrows stop at the first and
 * fourth page and answer only a touch that began on them. They check that a slot loads its level
 * only when unlocked.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest {

	public LevelSelectTests () {
		PlayerPrefs.SetInt("unlock_levels", 12);
		PlayerPrefs.SetInt("stars0", 2);
		PlayerPrefs.SetInt("stars10", 3);
		Run("click play");
	}

	[Fact]
	public void PagesShowUnlockedLevelsWithTheirStarsAndLocksWithoutStarsWithinPagesZeroToThree () {
		Assert.Equal("level_1", Texture("slot1"));
		Assert.Equal("stars_2", Texture("star1"));
		Assert.Equal("stars_0", Texture("star2"));

		// The second page starts at level 11. Level 12 is the last unlocked, so slot3 shows a lock
		// and has no star object at all.
		Run("click right");
		Assert.Equal("page_2", Texture("page"));
		Assert.Equal("level_11", Texture("slot1"));
		Assert.Equal("stars_3", Texture("star1"));
		Assert.Equal("level_12", Texture("slot2"));
		Assert.Equal("lock", Texture("slot3"));
		Assert.Null(GameObject.Find("star3"));

		// Four more right clicks stop at page_4, and four lefts stop at page_1, so turning never
		// leaves the four pages.
		Run("click right", "click right", "click right", "click right");
		Assert.Equal("page_4", Texture("page"));
		Run("click left", "click left", "click left", "click left");
		Assert.Equal("page_1", Texture("page"));
		Assert.Equal("level_3", Texture("slot3"));
		Assert.Equal("stars_0", Texture("star3"));
	}

	[Fact]
	public void ArrowTurnsThePageOnlyForATouchThatBeganOnAnArrow () {
		// A touch that begins off the arrow at (400,10) and ends on it at (750,230) does not turn
		// the page. A touch that begins and ends there does.
		Run("android");
		Touch(TouchPhase.Began, 400, 10);
		Touch(TouchPhase.Ended, 750, 230);
		Assert.Equal("page_1", Texture("page"));

		Run("touch 750 230");
		Assert.Equal("page_2", Texture("page"));
	}

	[Fact]
	public void SlotLoadsItsLevelOnTheShownPageOnlyWhenUnlocked () {
		// On page 2, slot3 is locked, so the scene stays "select level". Slot2 holds level 12 and
		// loads it.
		Run("click right", "click slot3");
		Assert.Equal("select level", Application.loadedLevelName);

		Run("click slot2");
		Assert.Equal("levelnos_12", Application.loadedLevelName);
	}
}
