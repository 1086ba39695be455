/*
 * Checks a first launch with saved progress: the camera starts far left with the menu hidden, then
 * reaches the player and shows the menu, music, saved level and coins.
 */
using UnityEngine;
using Xunit;

public class StartTests : Session
{
	[Fact]
	public void FirstLaunchPansPastThePlayerThenShowsTheMenuWithSavedProgress()
	{
		Saved(("levelunlocked", 3), ("coins", 250));
		game.Launch();
		game.Wait(3.6f);
		Assert.NotNull(Find("GOD"));
		Transform camera = Find("Main Camera").transform;
		Assert.True(camera.position.x < -90);
		Assert.False(Find("intromenu").activeSelf);
		// At 5.6 seconds the pan has ended exactly on the player's x.
		game.Wait(2);
		Assert.Equal(Find("hypeman").transform.position.x, camera.position.x);
		Assert.True(Find("intromenu").activeSelf && Find("music_space").activeSelf);
		Assert.Equal(1, GOD.firstgame);
		Assert.Equal(3, hypemanscript.levelunlocked);
		Assert.Equal(250, coinscore.coinscore_value);
		Assert.Equal("250", Get<UnityEngine.UI.Text>("coinscore").text);
	}
}
