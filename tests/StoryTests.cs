/*
 * Drives story play through Session's step runner: each test seeds saved keys, opens the menu,
 * runs click, wait, touch, tap and move steps, then checks static game state, saved values and
 * scene objects. Tuples group values that change together, so one Assert.Equal checks them as a
 * set. BirdSphere is the shared setup for the level 10 tests and has to run before their play
 * click. Many checks depend on exact wait lengths, such as 41.7 seconds to reach the bird run's
 * end, so timing changes in the game move them.
 */
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// Story levels 1 to 5, the bird sphere on level 10, the bird statue and the achievement banner.
public class StoryTests : Session
{
	/// <summary>
	/// World x of a named scene object, used beside Y for position checks.
	/// </summary>
	static float X(string name) { return Find(name).transform.position.x; }

	[Fact]
	public void AnUnlockedLevelIsPlayedAndItsEndOrbUnlocksTheNextThenMainReloadsAtThatLevel()
	{
		Saved(("levelunlocked", 2));
		Menu();
		Story(2);
		Run("click banner1_play", "wait 0.1");
		Assert.Equal((2, 1, 2), (Player.currentlevel, Player.startswitch, Get<GOD>("GOD").gamegoswitch));
		// The level 2 clone sits at (14.5, 30); X gives a float and Y a double, so the tuple mixes
		// both.
		Assert.Equal((14.5f, 30.0), (X("storylevel2(Clone)"), Y("storylevel2(Clone)")));
		Assert.NotNull(GameObject.FindWithTag("level1end"));
		Assert.False(Find("level_controller").activeSelf);
		Run("wait 2", "touch hypeman endsphere");
		// With levelunlocked 2, the end orb of level 2 raises it to 3 in memory and in saved data,
		// and queues banner index 2.
		Assert.Equal((3, 3, 3), (Player.startswitch, hypemanscript.levelunlocked, Saved("levelunlocked")));
		Assert.Equal(2, ingame_achievement_script.achievement);
		Assert.False(Get<AudioSource>("music").isPlaying);
		GameObject player = Find("hypeman");
		// After 4.1 seconds the scene has reloaded: the player is a new instance and the menu is
		// on level 2.
		Run("wait 4.1");
		Assert.NotSame(player, Find("hypeman"));
		Assert.Equal((1, 2), (MenuScript.menulevel, MenuScript.level));
		Assert.Equal((35.5, 25.7, 29.3), (Y("hypeman"), Y("level0"), Y("Main Camera")));
		Assert.Equal("play", Text("bannertext1"));
		Assert.True(Find("story_controller").activeSelf && Find("banner2_up").activeSelf);
		// Index 2, queued at the orb, is shown after the reload.
		Assert.Equal("mesosphere \n unlocked", Text("ach_text_obj"));
	}

	[Fact]
	public void ReplayingABeatenLevelUnlocksNothing()
	{
		Saved(("levelunlocked", 3));
		Menu();
		Story(1);
		Run("click banner1_play", "wait 1", "touch hypeman endsphere");
		// Level 1 is below the unlocked 3, so levelunlocked stays 3 and the banner index stays -1.
		Assert.Equal((3, -1), (hypemanscript.levelunlocked, ingame_achievement_script.achievement));
		Assert.Equal(1, Get<story_level1_script>("story_level1").levelbeatx);
	}

	[Fact]
	public void TheProgressBarShowsOnlyWhileALevelIsRun()
	{
		Saved(("levelunlocked", 1), ("characterchoice", 1));
		Menu();
		Assert.False(Get<Renderer>("p_char").enabled);
		Story(1);
		Run("click banner1_play", "wait 2");
		Assert.True(Get<Renderer>("p_char").enabled && Get<Renderer>("p_bar").enabled);
		Assert.Equal("hype_head", Sprite("p_char"));
		// The head marker follows the player: anchored x = -130 + 1.09 × player x, so player x 20
		// gives -108.2. Both sides are rounded to two places to absorb float error.
		Assert.Equal(Math.Round(-130 + X("hypeman") * 1.09, 2), Math.Round(Get<RectTransform>("p_char").anchoredPosition.x, 2));
		Assert.Equal("main", Get<Animator>("p_star").state);
	}

	[Fact]
	public void TheEndlessOrbUnlocksTheFirstLevel()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		Run("click banner2", "touch hypeman endsphere2", "wait 0.1");
		// The endless run's orb raises levelunlocked from 0 to 1 and saves it.
		Assert.Equal((1, 1), (hypemanscript.levelunlocked, Saved("levelunlocked")));
		Assert.Equal("troposphere \n unlocked", Text("ach_text_obj"));
		Assert.True(Get<AudioSource>("star_get_1").isPlaying);
	}

	// Bird mode, then up to the bird sphere on level 10.
	void BirdSphere(params (string, int)[] saved)
	{
		// The caller's keys are joined with the fixed bird-mode keys every bird sphere test needs.
		Saved(saved.Concat(new[] { ("birdunlocked", 1), ("tutorialswitch", 2), ("levelunlocked", 6) }).ToArray());
		Menu();
		Run("click banner6", "click banner1", "wait 2");
		// Nine down-clicks, 1.6 seconds apart, step the selection to level 10, which the assert
		// confirms before any caller plays.
		for (int i = 1; i < 10; i++) Run("click banner3_down", "wait 1.6");
		Assert.Equal(10, MenuScript.level);
	}

	[Fact]
	public void TheFirstEntryNeedsAThousandCoinsAndTakesNineHundredThenAHundredMore()
	{
		BirdSphere(("coins", 1000));
		Run("click banner1_play", "wait 0.1");
		// 1000 coins drop to 0, and paidbirdonce is set in memory and in saved data.
		Assert.Equal((0, 1, 1), (coinscore.coinscore_value, registry.paidbirdonce, Saved("paidbirdonce")));
		Assert.Equal((10, 1), (Player.currentlevel, Player.startswitch));
		Assert.NotNull(GameObject.Find("storylevel6(Clone)"));
		Assert.True(X("bird6") > 0);
	}

	/// <summary>
	/// Rows: already paid with 150 coins enters and leaves 50; already paid with 99 is refused and
	/// keeps 99; never paid with 999 is refused and keeps 999. A refusal leaves currentlevel 0 and
	/// plays the matching denied state on bird6.
	/// </summary>
	[Theory]
	[InlineData(1, 150, 50, null)]
	[InlineData(1, 99, 99, "hundcoins_denied")]
	[InlineData(0, 999, 999, "thoucoins_denied")]
	public void LaterEntriesTakeAHundredAndTooFewCoinsAreRefused(int paid, int coins, int left, string refusal)
	{
		BirdSphere(("coins", coins), ("paidbirdonce", paid));
		Run("click banner1_play", "wait 0.1");
		Assert.Equal(left, coinscore.coinscore_value);
		Assert.Equal(refusal == null ? 10 : 0, Player.currentlevel);
		if (refusal != null)
		{
			Assert.Equal(refusal, Get<Animator>("bird6").state);
			Assert.True(Get<AudioSource>("birddenied").isPlaying);
		}
	}

	[Fact]
	public void TheRunStopsAtTheEndATapUnlocksTheBirdmanAndTheFallBelowHeight140ReturnsToMain()
	{
		BirdSphere(("coins", 100), ("paidbirdonce", 1));
		Run("click banner1_play", "wait 41.7");
		// After 41.7 seconds the run has reached its end: startswitch -1 stops the player and
		// birdsetendswitch is 1.
		Assert.Equal((-1, 1), (Player.startswitch, Player.birdsetendswitch));
		Assert.True(Get<SpriteRenderer>("birdmandude").enabled);
		Run("tap left");
		Assert.Equal((1, 1, 8), (registry.characterunlocked3, Saved("characterunlocked3"), ingame_achievement_script.achievement));
		Assert.True(Get<BoxCollider2D>("hypeman").isTrigger && Get<AudioSource>("birdspherecrashsfx").isPlaying);
		// At height 141 the player is still above 140, so level 10 holds. At 100 it has fallen
		// below, so main returns with afterbird set and the player at y 7.
		Run("move hypeman 200 141", "wait 0.1");
		Assert.Equal(10, Player.currentlevel);
		Run("move hypeman 200 100", "wait 0.1");
		Assert.Equal((1, 0, 7.0), (GOD.afterbird, Player.currentlevel, Y("hypeman")));
	}

	[Fact]
	public void AsTheBirdmanATapLowersTheSpikeWallAndAnotherRunsOn()
	{
		Saved(("birdunlocked", 1), ("tutorialswitch", 2), ("levelunlocked", 6), ("characterunlocked3", 1));
		Menu();
		Run("click banner3", "wait 0.1", "click char3", "tap left", "wait 0.1", "click banner6", "click banner1", "wait 2");
		// The same nine steps as BirdSphere, here through banner2_up.
		for (int i = 1; i < 10; i++) Run("click banner2_up", "wait 1.6");
		Run("click banner1_play", "wait 41.7", "tap left");
		// With the birdman already chosen, the end tap leaves characterunlocked2 at 0 and moves
		// birdsetendswitch to 3.
		Assert.Equal((0, 3), (registry.characterunlocked2, Player.birdsetendswitch));
		Run("wait 0.3", "tap left");
		Assert.Equal(-1, Player.startswitch);
		Run("wait 0.4");
		// 0.4 seconds after the second tap the spike wall is below y 147. A further tap restarts
		// the run with birdsetendswitch 4.
		Assert.True(Y("spikewall") < 147);
		Run("tap left");
		Assert.Equal((1, 4), (Player.startswitch, Player.birdsetendswitch));
	}

	[Fact]
	public void DyingUnderTheBirdStatueWithSixLevelsUnlocksTheBirdSphere()
	{
		Saved(("tutorialswitch", 2), ("levelunlocked", 6));
		Menu();
		// Under the statue, before the first segment and its spike fall 40 units behind.
		Run("click banner2", "wait 8.6", "touch hypeman spike", "wait 0.1");
		// Dying there with six levels unlocked sets birdunlocked in memory and in saved data, and
		// queues index 6.
		Assert.Equal((1, 1, 6), (hypemanscript.birdunlocked, Saved("birdunlocked"), ingame_achievement_script.achievement));
		Assert.True(Get<AudioSource>("birdspherecrash1").isPlaying);
		GameObject player = Find("hypeman");
		Run("wait 1");
		Assert.NotSame(player, Find("hypeman"));
		Assert.Equal("birdsphere \n unlocked", Text("ach_text_obj"));
	}

	[Fact]
	public void TheBannerShowsTheQueuedTextForFourSecondsAndHandsOnTheNextIndex()
	{
		Menu();
		ingame_achievement_script.achievement = 3;
		// The static index is set first, then the activate flag shows the banner without playing a
		// level.
		Get<ingame_achievement_script>("ingame_achievement_controller").activate = 1;
		Run("wait 0.1");
		Assert.Equal("thermosphere \n unlocked", Text("ach_text_obj"));
		Assert.True(Find("achievementbanner").activeSelf && Find("ach_text_obj").activeSelf);
		// Showing index 3 records 100 under the mesosphere key.
		Assert.Equal(100, PlayGamesPlatform.achievements["YOUR_ACHIEVEMENT_ID_MESOSPHERE"]);
		Run("wait 1");
		// One second in, the banner has slid to y -22. At 3.95 seconds it is moving out but still
		// active, and by 4.05 seconds both objects are hidden.
		Assert.Equal(-22, Get<RectTransform>("achievementbanner").anchoredPosition.y);
		Run("wait 2.85");
		Assert.True(Find("achievementbanner").activeSelf);
		Assert.True(Get<RectTransform>("achievementbanner").anchoredPosition.y > -22);
		Run("wait 0.1");
		Assert.False(Find("achievementbanner").activeSelf || Find("ach_text_obj").activeSelf);
	}

	[Fact]
	public void MoneymansIndexHandsOnNothingAndAnUnqueuedRequestIsDropped()
	{
		Menu();
		var banner = Get<ingame_achievement_script>("ingame_achievement_controller");
		ingame_achievement_script.achievement = 10;
		banner.activate = 1;
		Run("wait 0.1");
		Assert.Equal("moneyman \n unlocked", Text("ach_text_obj"));
		// Index 10 shows its text but records no achievement.
		Assert.Empty(PlayGamesPlatform.achievements);
		Run("wait 4");
		// After the banner closes, this request finds nothing queued and is dropped, so the index
		// set afterwards shows nothing.
		banner.activate = 1;
		Run("wait 0.1");
		ingame_achievement_script.achievement = 2;
		Run("wait 0.1");
		Assert.False(Find("achievementbanner").activeSelf);
	}
}
