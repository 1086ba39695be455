using System.Linq;
using UnityEngine;
using Xunit;

// Main menu, options, statistics, bird mode, debug keys and the shop screen.
public class MenuTests : Session
{
	[Fact]
	public void StoryRisesALevelAtATimeAndDownFromLevelOneGoesBackToTheFirstMenu()
	{
		Saved(("levelunlocked", 1));
		Menu();
		Run("click banner1", "wait 0.5");
		Assert.Equal(0, MenuScript.arrivedswitch);
		Run("wait 1.5");
		Assert.Equal((1, 1, 1), (MenuScript.menulevel, MenuScript.level, MenuScript.arrivedswitch));
		Assert.Equal((15.4, 14.2, 10.6), (Y("hypeman"), Y("Main Camera"), Y("level0")));
		Assert.True(Get<AudioSource>("levelarrives").isPlaying);
		Assert.Equal(0.2f, Get<AudioSource>("music_space").volume, 0.001f);
		Assert.Equal(0.5294118f, Get<Camera>("Main Camera").backgroundColor.r);
		Assert.Equal(new[] { "play", "up", "down" }, new[] { Text("bannertext1"), Text("bannertext2"), Text("bannertext3") });
		Run("click banner2_up", "wait 2");
		Assert.Equal(2, MenuScript.level);
		Run("click banner3_down", "wait 2", "click banner3_down", "wait 2");
		Assert.Equal((0, 0), (MenuScript.menulevel, MenuScript.level));
		Assert.Equal("story", Text("bannertext1"));
		Assert.True(Find("banner1").activeSelf && Find("banner5").activeSelf && !Find("banner1_play").activeSelf);
	}

	[Fact]
	public void PressesCountOnlyOnceTheMenuHasArrivedAndUpStopsAtFive()
	{
		Saved(("levelunlocked", 6));
		Menu();
		Run("click banner1", "click banner2_up", "wait 2");
		Assert.Equal(1, MenuScript.level);
		Story(6);
		Assert.Equal(5, MenuScript.level);
	}

	[Fact]
	public void ALockedLevelIsRefusedWithItsBirdsClip()
	{
		Saved(("levelunlocked", 1));
		Menu();
		Story(2);
		Run("click banner1_play", "wait 0.1");
		Assert.Equal("deniedhalfway", Get<Animator>("bird2").state);
		Assert.True(Get<AudioSource>("birddenied").isPlaying);
		Assert.Equal((0, 0), (Get<GOD>("GOD").gamegoswitch, Player.currentlevel));
	}

	[Fact]
	public void TheBuyBannerShowsOnlyOnTheLevelJustAboveTheHighestUnlocked()
	{
		Saved(("levelunlocked", 1));
		Menu();
		Story(1);
		Assert.False(Find("banner4buy").activeSelf);
		Run("click banner2_up", "wait 2");
		Assert.True(Find("banner4buy").activeSelf && Find("pricemenutext").activeSelf);
		Run("click banner2_up", "wait 2");
		Assert.False(Find("banner4buy").activeSelf);
	}

	[Fact]
	public void OptionsHideTheSoundButtonSaveThePerformanceTickAndCloseWithBack()
	{
		Menu();
		Run("click banner5", "wait 0.1");
		Assert.True(Find("options").activeSelf);
		Assert.False(Find("soundbutton").activeSelf);
		Run("click tickbox2", "wait 0.1");
		Assert.Equal(2, registry.performance);
		Assert.Equal(2, Saved("performance"));
		Assert.Equal(new[] { "sprite1", "yes", "no" }, new[] { Sprite("tickbox1"), Sprite("tickbox2"), Sprite("tickbox3") });
		Run("click backbutton", "wait 0.1");
		Assert.False(Find("options").activeSelf);
		Assert.Equal(0, MenuScript.menulevel);
	}

	[Fact]
	public void OptionsCloseOnASideTapAfterATenthOfASecondButNotOnTheCentre()
	{
		Menu();
		Run("click banner5", "tap left");
		Assert.True(Find("options").activeSelf);
		Run("wait 0.2", "click banner5");
		Assert.True(Find("options").activeSelf);
		Run("tap right", "wait 0.1");
		Assert.False(Find("options").activeSelf);
		Assert.True(Find("soundbutton").activeSelf && Find("banner1").activeSelf);
	}

	[Fact]
	public void TheSoundButtonCyclesTwoZeroOneTwoAndIgnoresAQuickSecondPress()
	{
		Menu();
		Assert.Equal((0, 0f), (Get<soundbuttonscript>("soundbutton").soundlevel, AudioListener.volume));
		Run("click soundbutton", "click soundbutton");
		Assert.Equal((1, 0.5f, 1), (Get<soundbuttonscript>("soundbutton").soundlevel, AudioListener.volume, Saved("soundlevel")));
		Run("wait 0.2", "click soundbutton");
		Assert.Equal((2, 1f, "sound2"), (Get<soundbuttonscript>("soundbutton").soundlevel, AudioListener.volume, Sprite("soundbutton")));
		Run("wait 0.2", "click soundbutton");
		Assert.Equal((0, 0f), (Get<soundbuttonscript>("soundbutton").soundlevel, AudioListener.volume));
	}

	[Fact]
	public void EraseIsArmedByAPressAfterOneSecondAndDoneByAnotherASecondLater()
	{
		Saved(("levelunlocked", 4), ("coins", 70), ("birdunlocked", 1));
		Menu();
		Run("click banner6", "click banner5", "click erasesave");
		Assert.Equal(0, Get<erase_save_script>("erasesave").switchx);
		Run("wait 1.1", "click erasesave", "click erasesave");
		Assert.Equal((1, "state2"), (Get<erase_save_script>("erasesave").switchx, Sprite("erasesave")));
		Assert.Equal(4, hypemanscript.levelunlocked);
		Run("wait 1.1", "click erasesave", "wait 0.1");
		Assert.Equal((0, 0, 0), (hypemanscript.levelunlocked, coinscore.coinscore_value, registry.birds));
		Assert.Equal((0, 0, 0), (Saved("levelunlocked"), Saved("coins"), Saved("birds")));
		Assert.False(Find("banner6").activeSelf);
	}

	[Fact]
	public void TheStatisticsPageFollowsTheUnlockStateAndAnyKeyClosesIt()
	{
		Saved(("levelunlocked", 3), ("characterunlocked2", 1), ("characterunlocked4", 1));
		Menu();
		Run("click banner5", "wait 0.1");
		var pages = Enumerable.Range(0, 20).Select(i => { Run("click statistics"); return Sprite("statspage"); }).ToList();
		Assert.Contains("Sprite4", pages);
		Assert.All(pages, page => Assert.Contains(page, new[] { "Sprite4", "Spritehighscore" }));
		Assert.Equal(1, MenuScript.statswitch);
		Run("key X");
		Assert.True(Find("statspage").activeSelf);
		Run("wait 0.1", "key X");
		Assert.False(Find("statspage").activeSelf);
		Assert.Equal(0, MenuScript.statswitch);
		Assert.True(Find("options").activeSelf);
	}

	[Fact]
	public void ThePageForAFinishedGameIsTheEndPage()
	{
		Saved(("levelunlocked", 6), ("birdunlocked", 1), ("lastlevelbeaten", 1), ("characterunlocked2", 1), ("characterunlocked3", 1), ("characterunlocked4", 1));
		Menu();
		Run("click banner5", "wait 0.1");
		var pages = Enumerable.Range(0, 20).Select(i => { Run("click statistics"); return Sprite("statspage"); }).ToList();
		Assert.All(pages, page => Assert.Contains(page, new[] { "Spriteend", "Spritehighscore" }));
	}

	[Fact]
	public void BirdModeSwapsSceneryAndMusicIsSavedAndRefusesEndless()
	{
		Saved(("birdunlocked", 1));
		Menu();
		Assert.True(Find("music_space").activeSelf);
		Run("click banner6", "wait 0.1");
		Assert.Equal((1, 1), (registry.birds, Saved("birds")));
		Assert.False(Find("sun").activeSelf || Find("flower1").activeSelf || Find("bigstar").activeSelf || Find("music_title").activeSelf || Find("music_space").activeSelf);
		Assert.True(Find("birdmusic").activeSelf && Find("birdspherebigstatues").activeSelf);
		Assert.False(Find("storybirds").activeSelf || Find("levelbridge").activeSelf || Find("introflower").activeSelf);
		Run("click banner2", "wait 0.1");
		Assert.True(Get<AudioSource>("menudeniedsfx").isPlaying);
		Assert.Equal(0, Get<GOD>("GOD").gamegoswitch);
		Get<Camera>("Main Camera").backgroundColor = new Color(0, 0, 0, 1);
		Run("click banner6", "wait 0.1");
		Assert.Equal((0, 0), (registry.birds, Saved("birds")));
		Assert.True(Find("sun").activeSelf && Find("storybirds").activeSelf && !Find("birdmusic").activeSelf && Find("music_space").activeSelf);
		Assert.Equal(0.6980392f, Get<Camera>("Main Camera").backgroundColor.r);
	}

	[Fact]
	public void DebugKeysUnlockTheBirdTheCharactersAndTheLevels()
	{
		Menu();
		Run("key A", "key B", "key C", "key D");
		Assert.Equal((1, 1, 6, 1), (hypemanscript.birdunlocked, registry.characterunlocked2, hypemanscript.levelunlocked, registry.characterunlocked3));
	}

	[Fact]
	public void TheShopOpensFromTheMenuAndClosesOnALeftQuarterTap()
	{
		Menu();
		Run("click banner3", "wait 0.1");
		Assert.True(Find("shop").activeSelf && Find("prices").activeSelf);
		Assert.Equal(-1, MenuScript.menulevel);
		Assert.False(Find("banner1").activeSelf);
		Assert.Equal(("tickboxticked", "shop02_yes", "0,99 €"), (Sprite("tickbox1"), Sprite("buycoinbanner"), Text("price01text")));
		Run("wait 0.5", "tap right", "click char1");
		Assert.True(Find("shop").activeSelf);
		Run("tap left", "wait 0.1");
		Assert.False(Find("shop").activeSelf);
		Assert.Equal((0, 0), (MenuScript.menulevel, MenuScript.shoptransmit));
		Assert.True(Find("banner1").activeSelf);
	}

	[Fact]
	public void ALockedChoiceFallsBackToTheFirstCharacterAndAChoiceIsSaved()
	{
		Saved(("characterchoice", 2), ("characterunlocked3", 1));
		Menu();
		Run("click banner3", "wait 0.1");
		Assert.Equal((1, 1), (registry.character, Saved("characterchoice")));
		Run("click char2", "click char3", "wait 0.1");
		Assert.Equal((3, 3), (registry.character, Saved("characterchoice")));
		Assert.Equal(new[] { "tickboxunticked", "tickboxunticked", "tickboxticked" }, new[] { Sprite("tickbox1"), Sprite("tickbox2"), Sprite("tickbox3") });
	}

	[Fact]
	public void TheShopIsGreyWhileTheStoreIsUnavailable()
	{
		GoogleIAB.billingSupported = false;
		Menu();
		Run("click banner3", "wait 0.1");
		Assert.Equal(1, Transmit.noshop);
		Assert.Equal(("shop02_no", "shop04_no"), (Sprite("buycoinbanner"), Sprite("buymoneymanbanner")));
		Assert.Equal(122 / 255f, Get<UnityEngine.UI.Text>("price01text").color.r);
		Assert.Equal("shopno", Sprite("banner4"));
	}

	[Fact]
	public void OwningMoneymanOrSixLevelsHidesThatPriceBanner()
	{
		Saved(("characterunlocked4", 1), ("levelunlocked", 6));
		Menu();
		Run("click banner3", "wait 0.1");
		Assert.False(Find("buymoneymanbanner").activeSelf || Find("price3").activeSelf || Find("buylevelbanner").activeSelf || Find("price2").activeSelf);
		Assert.Equal("char4unlocked", Sprite("char4"));
	}

	[Fact]
	public void TheShopsOwnButtonTwoClosesItAndBringsTheMenuBack()
	{
		Menu();
		Run("click banner3", "wait 0.5", "click buylevelbanner");
		Assert.False(Find("shop").activeSelf);
		Assert.Equal((0, 0), (MenuScript.menulevel, MenuScript.shoptransmit));
		Assert.Equal(0, Transmit.inapp);
		Run("wait 0.1", "click banner5", "wait 0.1");
		Assert.True(Find("options").activeSelf);
	}
}
