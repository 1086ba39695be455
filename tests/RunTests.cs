/*
 * Drives the game through Session's scripted commands to check the endless run on level 0 and what
 * follows a death. Most tests start through Endless: it saves a finished tutorial, opens the menu,
 * starts the run from the second banner and lands the player on the floor. Each test then advances
 * time with waits and fires taps, touches and clicks. It reads the results from the player,
 * transmit and level controller scripts. Saved progress has to be written before Menu loads Main,
 * and the theories vary one input such as performance, character or ad result.
 */
extern alias CS;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The endless run on level 0, and death, revive and game over.
public class RunTests : Session
{
	// A returning player who has done the tutorial starts an endless run.
	void Endless(params (string, int)[] saved)
	{
		// Saved rewrites the whole prefs file in one go, so the caller's pairs and the
		// finished-tutorial flag must be passed together rather than in two calls.
		Saved(saved.Append(("tutorialswitch", 2)).ToArray());
		Menu();
		// The floor touch lands the opening jump, so every test built on Endless starts grounded,
		// which the jump, punch and block checks rely on.
		Run("click banner2", "touch hypeman floor");
	}

	/// <summary>
	/// Returns the raw horizontal float, unlike Session's Y, which rounds the vertical position to
	/// two places.
	/// </summary>
	static float X(string name) { return Find(name).transform.position.x; }

	[Fact]
	public void EndlessStartsWithAJumpThenRunsAtFiveAndScoresByDistance()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		Run("click banner2");
		// Clicking the banner alone, without a floor touch, already starts the run and launches
		// the opening jump checked next.
		Assert.Equal((2, 1), (Get<GOD>("GOD").gamegoswitch, Player.startswitch));
		Assert.Equal(12.6f, Get<Rigidbody2D>("hypeman").velocity.y);
		Assert.True(Get<AudioSource>("jumpsfx").isPlaying);
		Assert.False(Find("music_title").activeSelf || Find("intromenu").activeSelf || Find("music_space").activeSelf);
		Assert.True(Find("music_game").activeSelf);
		// After four seconds the player is at 19.5 to a tenth. The camera sits between 0 and 0.11
		// units ahead of the player. The score of 4 shows both in the field and on screen, one
		// segment has passed, and the next segment has spawned at x 3.2.
		Run("wait 4");
		Assert.Equal(19.5, Math.Round(X("hypeman"), 1));
		Assert.InRange(X("Main Camera") - X("hypeman"), 0, 0.11);
		Assert.Equal(4, Player.scorescore);
		Assert.Equal("4", Text("scoretext"));
		Assert.Equal(1, Get<level_controller_script>("level_controller").levelscore);
		Assert.Equal(3.2f, X("level1(Clone)"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void TheTenthStepRaisesTheFloorAndSceneryComesOnlyAbovePerformanceOne(int performance)
	{
		// Performance 1 and 3 give the same step: forty seconds of running reach level score 12
		// with the floor raised by 9.6.
		Endless(("performance", performance));
		Run("wait 40");
		var controller = Get<level_controller_script>("level_controller");
		Assert.Equal(12, controller.levelscore);
		Assert.Equal(9.6f, controller.elevation);
		// The stairs that make the step stay at 0, while the drill segment after them sits on the
		// raised floor at 9.6.
		Assert.Equal(0, Y("levelstairs(Clone)"));
		Assert.Equal(9.6, Y("level0drill(Clone)"));
		// Background scenery is found by name prefix across every live object and must appear for
		// performance 3 but not for 1.
		bool scenery = Engine.objects.Any(o => o.name.StartsWith("levelbg"));
		Assert.Equal(performance > 1, scenery);
	}

	[Fact]
	public void TapsJumpOnTheLeftAndPunchOnTheRightOnlyWhenGrounded()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		// Both taps come during the opening jump: the left tap leaves the 12.6 velocity unchanged
		// and the right tap starts no punch.
		Run("click banner2", "tap left", "tap right");
		Assert.Equal(12.6f, Get<Rigidbody2D>("hypeman").velocity.y);
		Assert.False(Player.ispunching);
		// Once grounded, a left tap jumps again, at 11.6 rather than the opening 12.6.
		Run("touch hypeman floor", "tap left");
		Assert.Equal(11.6f, Get<Rigidbody2D>("hypeman").velocity.y);
		Run("tap right");
		Assert.True(Player.ispunching && Get<AudioSource>("attacksfx").isPlaying);
		// The punch, with its attack sound, is over within 0.3 seconds.
		Run("wait 0.3");
		Assert.False(Player.ispunching);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(4, 2)]
	public void ACoinAddsOneOrTwoForTheMoneymanAndTheTotalIsKept(int character, int gain)
	{
		// Character 4 is saved as unlocked along with the choice. From 10 saved coins, one coin
		// gives 11 for character 1 and 12 for character 4. The saved total must match the one on
		// screen.
		Endless(("coins", 10), ("characterchoice", character), ("characterunlocked4", 1));
		Run("touch hypeman coin", "wait 0.1");
		Assert.Equal(10 + gain, coinscore.coinscore_value);
		Assert.Equal(10 + gain, Saved("coins"));
		Assert.True(Get<AudioSource>("coinsfx").isPlaying);
	}

	[Fact]
	public void ADrillGivesStarModeOneForTenPointEightSeconds()
	{
		Endless();
		// Star mode 1 swaps the normal music for the drill music. It still holds at 0.1 + 10.6 =
		// 10.7 seconds and is over by 10.9, when the normal music resumes.
		Run("touch hypeman drill", "wait 0.1");
		Assert.Equal(1, Player.starmode);
		Assert.True(Find("drillmusic").activeSelf);
		Assert.False(Get<AudioSource>("music").isPlaying);
		Run("wait 10.6");
		Assert.Equal(1, Player.starmode);
		Run("wait 0.2");
		Assert.Equal(0, Player.starmode);
		Assert.False(Find("drillmusic").activeSelf);
		Assert.True(Get<AudioSource>("music").isPlaying);
	}

	[Fact]
	public void AShownDrillDashesAheadForPointEightSecondsAndBringsTheDrillSegmentNext()
	{
		Endless();
		Run("wait 10");
		// A segment shows its drill on a roll of six.
		level1script_extra segment = Engine.objects.Select(o => o.GetComponent<level1script_extra>()).Last(e => e != null);
		// The last segment found is the newest. Forcing its roll before the next frame makes the
		// controller set drillswitch to 1.
		segment.drillgamble = 6;
		Run("wait 0.1");
		Assert.Equal(1, Get<level_controller_script>("level_controller").drillswitch);
		// Touching the shown drill gives star mode 2, which makes the body kinematic and its
		// collider a trigger for the dash.
		Run("touch hypeman actualdrill");
		Assert.Equal(2, Player.starmode);
		Assert.True(Get<Rigidbody2D>("hypeman").isKinematic && Get<BoxCollider2D>("hypeman").isTrigger);
		float x = X("hypeman");
		Run("wait 0.4");
		// The dash covers about 8 units in 0.4 seconds, or 20 a second. Another 0.4 seconds ends
		// it and restores normal physics.
		Assert.Equal(8, Math.Round(X("hypeman") - x));
		Run("wait 0.4");
		Assert.Equal(0, Player.starmode);
		Assert.False(Get<Rigidbody2D>("hypeman").isKinematic || Get<BoxCollider2D>("hypeman").isTrigger);
		// The drill segment the test name promises appears 3.2 seconds after the dash.
		Run("wait 3.2");
		Assert.NotNull(GameObject.Find("level0drill(Clone)"));
	}

	[Fact]
	public void TheFirstPlayStopsAtTwoMarksUntilTheMatchingTapAndSpikesSpareTheLearner()
	{
		// No prefs are written before Menu, so the tutorial has not been done.
		Menu();
		// The spike touched right after landing does not end the run: startswitch stays 1.
		Run("click banner2", "touch hypeman floor", "touch hypeman spike");
		Assert.Equal(1, Player.startswitch);
		Run("wait 3.5");
		// At 3.5 seconds the run halts at x 15.7 with startswitch -1 and the first hint shown. A
		// right tap there is ignored, and only the left tap resumes the run and sets
		// tutorialswitch to 1.
		Assert.Equal((-1, 15.7), (Player.startswitch, Math.Round(X("hypeman"), 1)));
		Assert.True(Find("tutorialtext1").activeSelf);
		Run("wait 0.3", "tap right");
		Assert.Equal(-1, Player.startswitch);
		Run("tap left");
		Assert.Equal((1, 1), (Player.startswitch, hypemanscript.tutorialswitch));
		Run("wait 1.6");
		// The second stop, at 23.1, asks for the opposite tap. There the left tap is ignored, and
		// the right tap resumes the run and sets tutorialswitch 2 both in memory and in prefs.
		Assert.Equal((-1, 23.1), (Player.startswitch, Math.Round(X("hypeman"), 1)));
		Assert.Equal("tap right side of \n screen to attack", Get<GUIText>("tutorialtext1").text);
		Run("wait 0.3", "tap left");
		Assert.Equal(-1, Player.startswitch);
		Run("tap right");
		Assert.Equal((1, 2, 2), (Player.startswitch, hypemanscript.tutorialswitch, Saved("tutorialswitch")));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ABlockKillsUnlessPunchedAndThenBreaks(bool punch)
	{
		Endless();
		// Without the punch, touching the block gives startswitch 2, the death state, and the
		// block stays in place.
		if (punch) Run("tap right");
		Run("touch hypeman block");
		Assert.Equal(punch ? 1 : 2, Player.startswitch);
		Assert.Equal(!punch, Find("block").activeSelf);
		Assert.Equal(punch, GameObject.Find("blockbreak(Clone)") != null);
		if (!punch) return;
		// The broken pieces no longer stop the player.
		Run("touch hypeman blockbreak(Clone)");
		Assert.Contains((Get<Collider2D>("blockbreak(Clone)"), Get<Collider2D>("hypeman")), Physics2D.ignored);
	}

	[Fact]
	public void TheFirstDeathStoresTheGhostShowsTheFinalScoreAndBringsTheGodDown()
	{
		Endless();
		// Dying at three seconds sets startswitch 2 and the ghost's spawn flag. It stores the
		// ghost's x from the player's position, and the player's diedonce is still 0.
		Run("wait 3", "touch hypeman spike");
		Assert.Equal((2, 1, 0), (Player.startswitch, hypemanscript.ghostspawnswitch, Player.diedonce));
		Assert.Equal(X("hypeman"), hypemanscript.ghostxstore);
		// The transmitted real score equals the player's, and the final score text replaces the
		// now hidden running score.
		Assert.Equal((0, 0), (GOD.afterlevel, Transmit.realscore - Player.scorescore));
		Assert.True(Find("finalfinalscore").activeSelf && Find("goddude").activeSelf);
		Assert.Equal(Player.scorescore.ToString(), Text("finalfinalscoretext"));
		Assert.False(Get<UnityEngine.UI.Text>("scoretext").enabled);
		// The god arrives between 2.8 and 3.0 seconds after the death.
		Run("wait 2.8");
		Assert.Equal(0, Transmit.godarrived);
		Run("wait 0.2");
		Assert.Equal(1, Transmit.godarrived);
		// The final score grows by one point a second, from the text's size of 14.
		Assert.Equal(17, Get<UnityEngine.UI.Text>("finalfinalscoretext").fontSize);
	}

	[Fact]
	public void ADeathJustPastACheckpointPullsTheScoreBackAndRaisesTheReviveHeight()
	{
		Endless();
		// At 36.5 seconds the player is just past a checkpoint. Dying on the spike there drops
		// levelscore to 9 and sets the transmit object's height to 6.79.
		Run("wait 36.5", "touch hypeman spikenice");
		Assert.Equal((2, 9), (Player.startswitch, Get<level_controller_script>("level_controller").levelscore));
		Assert.Equal(6.79, Y("hypemantransmit"));
	}

	[Fact]
	public void AHundredCoinsFallAwayAndThenThePlayerRevives()
	{
		Endless(("coins", 150));
		// The revive click at 1.5 seconds is ignored and buttonsgone stays 0. The click at 3
		// seconds takes the buttons away and starts reviving.
		Run("touch hypeman spike", "wait 1.5", "click buttonscriptrevive");
		Assert.Equal(0, Transmit.buttonsgone);
		Run("wait 1.5", "click buttonscriptrevive");
		Assert.Equal((1, 1), (Transmit.buttonsgone, Transmit.reviving));
		// 4.5 seconds later the revive's 100 coins have been counted off, taking 150 down to 50.
		Run("wait 4.5");
		Assert.Equal(50, coinscore.coinscore_value);
		Assert.Equal(100, Get<CS::buttonscriptrevive>("buttonscriptrevive").CoinCount);
		Run("wait 2.8");
		// After the revive, play resumes with the score reset and a second submission counted.
		// Music and the revive sound play, the god and final score are hidden, and a fresh level
		// and the ghost exist.
		Assert.Equal((1, 1, 0), (Player.startswitch, Transmit.diedonce, Transmit.realscore));
		Assert.Equal(2, Transmit.scoresubmitted);
		Assert.True(Get<AudioSource>("music").isPlaying && Get<AudioSource>("revivesfx").isPlaying);
		Assert.False(Find("goddude").activeSelf || Find("finalfinalscore").activeSelf);
		Assert.NotNull(GameObject.Find("level0(Clone)"));
		Assert.NotNull(GameObject.Find("Ghost(Clone)"));
	}

	[Fact]
	public void TooFewCoinsOnlySoundTheRefusal()
	{
		Endless(("coins", 99));
		// With 99 coins, one short of the 100 a revive takes, only the button's own audio source
		// plays and nothing else changes.
		Run("touch hypeman spike", "wait 3.1", "click buttonscriptrevive");
		Assert.True(Get<AudioSource>("buttonscriptrevive").isPlaying);
		Assert.Equal((0, 99), (Transmit.buttonsgone, coinscore.coinscore_value));
	}

	[Theory]
	[InlineData(ShowResult.Finished, 1, 1)]
	[InlineData(ShowResult.Skipped, 2, 0)]
	public void ARewardedVideoRevivesThePlayerOnlyWhenWatchedToItsEnd(ShowResult result, int startswitch, int adshows)
	{
		Endless();
		// The result is set before the click so that the rewarded video reports it.
		Advertisement.result = result;
		Run("touch hypeman spike", "wait 3.1", "click buttonscript");
		Assert.Contains("rewardedVideoZone", Advertisement.shown);
		// A finished video revives with startswitch 1 and counts one ad show. A skipped one leaves
		// the death state 2 with no show counted.
		Run("wait 1.7");
		// A skipped video gives the buttons back.
		Assert.Equal((startswitch, adshows, 0), (Player.startswitch, Get<CS::buttonscript>("buttonscript").adshows, Transmit.buttonsgone));
	}

	[Fact]
	public void ASecondDeathDropsTheGameOverBanner()
	{
		Endless();
		// The player revives by a watched video, then dies a second time on the top spike.
		Run("touch hypeman spike", "wait 3.1", "click buttonscript", "wait 1.7", "touch hypeman spiketop");
		Assert.Equal((2, 1), (Player.startswitch, Transmit.diedtwice));
		Assert.True(Find("gameover").activeSelf);
		Assert.False(Find("goddude").activeSelf);
		// The game over banner settles at y 60 within 2.8 seconds.
		Run("wait 2.8");
		Assert.Equal(1, Transmit.gameoverarrived);
		Assert.Equal(60, Get<RectTransform>("gameover").anchoredPosition.y);
	}

	[Theory]
	[InlineData("restartbutton", 0)]
	[InlineData("replaybutton", 1)]
	public void RestartReloadsMainAndReplayStartsTheEndlessRunAgain(string button, int startswitch)
	{
		Endless();
		GameObject player = Find("hypeman");
		// Restart returns to the menu state with startswitch 0, while replay starts a new run with
		// 1. Either way the player is a new object.
		Run("touch hypeman spike", "click " + button, "wait 0.1");
		Assert.NotSame(player, Find("hypeman"));
		Assert.Equal(startswitch, Player.startswitch);
		// Only a replay keeps the title music off.
		Assert.Equal(startswitch == 0, Find("music_title").activeSelf);
	}

	[Fact]
	public void OnAStoryLevelADeathIsGameOverAndReplayRevivesAtTheLevelStart()
	{
		// Level 1 is unlocked so that Story can walk the menu up to it.
		Saved(("levelunlocked", 1));
		Menu();
		Story(1);
		// On a story level the first death is already game over, with diedtwice set at once.
		Run("click banner1_play", "wait 2", "touch hypeman spiketop");
		Assert.Equal((2, 1), (Player.startswitch, Transmit.diedtwice));
		Assert.True(Find("gameover").activeSelf);
		// Replay revives at the level start: y 15.4 and x below 0.5.
		Run("click replaybutton", "wait 1.7");
		Assert.Equal(1, Player.startswitch);
		Assert.False(Find("gameover").activeSelf);
		Assert.Equal(15.4, Y("hypeman"));
		Assert.True(X("hypeman") < 0.5f);
	}
}
