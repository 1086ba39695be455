/*
 * Checks the game's links to outside services: shop back ends and what each purchase grants,
 * achievements and the leaderboard, gameplay recording, and the ad controller. Play goes through
 * Session's commands, and the service classes expose public fields that tests set beforehand
 * (paying, reachable, owned, listings, result) and read afterwards (owned, scores, metadata,
 * shown). Back ends built directly are followed through Events, which records in order what each
 * one tells its listeners. The ad controller fetches its platform order over HTTP, so Serve
 * answers one request on a free local port and Ads points the game at it before loading Main.
 */
extern alias CS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GooglePlayGames;
using SYMETRO.WP8Store;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Purchases, the other shop back ends, achievements, leaderboard, recording and ads, through their stand-ins.
public class ServiceTests : Session
{
	/// <summary>
	/// These are the three product identifiers the shop loads. It reports them in the order coins,
	/// moneyman, level.
	/// </summary>
	const string coins = "com.lantavan.hypeman.inapp.coins", level = "com.lantavan.hypeman.inapp.level", moneyman = "com.lantavan.hypeman.inapp.moneyman";

	[Fact]
	public void TheGoogleShopSetsUpWithTheThreeProductsAndWritesTheirPrices()
	{
		Menu();
		// Loading Main sets up the Google back end as the single shop instance, on its own object,
		// and the in-app controller holds the same one.
		var shop = Assert.IsType<CS::GooglePlayShop>(CS::InAppShop.instance);
		Assert.Equal("_SHOPBACKEND", shop.gameObject.name);
		Assert.Same(shop, Get<CS::Inappcontroller>("inappcontroller").shop);
		Assert.True(shop.settedUp && shop.CanMakePayments() && !shop.Waiting);
		Assert.Equal(new[] { coins, moneyman, level }, shop.LoadedProducts.Select(p => p.ProductIdentifier));
		Assert.Equal(("0,99 €", "1,99 €", "2,99 €", "1,99 €"), (Text("price01text"), Text("price02text"), Text("price03text"), Text("pricemenutext")));
		Assert.Equal(0, Transmit.noshop);
		// Opening the shop with nothing owned leaves restoring off and its button hidden.
		Run("click banner3", "wait 0.1");
		Assert.Equal(0, Transmit.canrestore);
		Assert.False(Find("restorepurchase").activeSelf);
	}

	[Fact]
	public void AnUnpaidPurchaseGrantsNothing()
	{
		Saved(("coins", 5), ("levelunlocked", 2));
		Menu();
		// Without paying set, both purchases grant nothing. No in-app code, coins or unlocks
		// change, nothing is owned, and the shop stops waiting.
		Run("click banner3", "wait 0.1", "click buycoinbanner", "click buymoneymanbanner", "wait 0.5");
		Assert.Equal((0, 5, 2, 0), (Transmit.inapp, coinscore.coinscore_value, hypemanscript.levelunlocked, registry.characterunlocked4));
		Assert.Empty(GoogleIAB.owned);
		Assert.False(CS::InAppShop.instance.Waiting);
	}

	[Fact]
	public void PaidCoinsDropAHundredAndSixCoinsOfTen()
	{
		Saved(("coins", 5));
		Menu();
		GoogleIAB.paying = true;
		Run("click banner3", "wait 0.1", "click buycoinbanner");
		// The coin purchase stays in progress while coins drop. Four seconds later 1060 have been
		// added, 106 coins of 10, and the shop is closed.
		Assert.Equal(1, Get<inapps>("inappscript").inappinprogress);
		Run("wait 4");
		Assert.Equal(5 + 1060, coinscore.coinscore_value);
		Assert.Equal(0, Get<inapps>("inappscript").inappinprogress);
		Assert.False(Find("shop").activeSelf);
		// Coins are consumed, so nothing stays owned, whereas a bought moneyman stays owned.
		Assert.Empty(GoogleIAB.owned);
	}

	[Fact]
	public void APaidLevelUnlocksTheNextLevelAndClosesTheShop()
	{
		Saved(("levelunlocked", 2));
		Menu();
		GoogleIAB.paying = true;
		Run("click banner3", "wait 0.1", "click buylevelbanner", "wait 0.1");
		// From 2 unlocked the purchase gives 3, both in memory and in prefs, shows the unlock
		// message and closes the shop 0.5 seconds later.
		Assert.Equal((3, 3), (hypemanscript.levelunlocked, Saved("levelunlocked")));
		Assert.Equal("mesosphere \n unlocked", Text("ach_text_obj"));
		Run("wait 0.5");
		Assert.False(Find("shop").activeSelf);
	}

	[Fact]
	public void PaidMoneymanIsUnlockedChosenAndSaved()
	{
		Menu();
		GoogleIAB.paying = true;
		// The moneyman is unlocked and also made the chosen character, and both are saved.
		Run("click banner3", "wait 0.1", "click buymoneymanbanner", "wait 0.1");
		Assert.Equal((1, 4, 1, 4), (registry.characterunlocked4, registry.character, Saved("characterunlocked4"), Saved("characterchoice")));
		Assert.Equal("moneyman \n unlocked", Text("ach_text_obj"));
		Assert.Single(GoogleIAB.owned);
	}

	[Fact]
	public void AnOwnedMoneymanIsGrantedAgainAsRestoredHalfASecondAfterSetup()
	{
		// The owned purchase exists before Main loads, so setup finds it.
		GoogleIAB.owned.Add(new GooglePurchase { productId = moneyman, purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		var restored = new List<(string, bool)>();
		game.LoadScene("Main");
		// The listener is attached right after loading, before the restore fires, so it catches
		// the event.
		CS::InAppShop.instance.productPurchased += (sku, restore) => restored.Add((sku, restore));
		// Nothing is granted at 0.4 seconds. By 0.6 the moneyman arrives with the restore flag
		// true.
		Run("wait 0.4");
		Assert.Equal(0, registry.characterunlocked4);
		Run("wait 0.2");
		Assert.Equal(new[] { (moneyman, true) }, restored);
		Assert.Equal(1, registry.characterunlocked4);
	}

	// What a shop back end tells its listeners, in order.
	static List<string> Events(CS::AbstractShop shop)
	{
		// Each listener appends one line. Ready lists id=price pairs in the shop's order, and
		// purchased leaves out the restore flag.
		var events = new List<string>();
		shop.shopReady += items => events.Add("ready " + string.Join(" ", items.Select(i => i.ProductIdentifier + "=" + i.Price)));
		shop.productConsumed += sku => events.Add("consumed " + sku);
		shop.productPurchased += (sku, restore) => events.Add("purchased " + sku);
		shop.purchaseFailed += error => events.Add("failed");
		return events;
	}

	[Fact]
	public void TheEditorShopIsReadyAfterTwoSecondsAndAPurchaseLandsAfterFive()
	{
		Menu();
		var shop = new GameObject("editorshop").AddComponent<CS::EditorShop>();
		List<string> events = Events(shop);
		// The second array names the consumable products, so a is reported as consumed and b as
		// purchased.
		shop.StartSetup(new[] { "a", "b" }, new[] { "a" });
		// Setup completes between 1.9 and 2.1 seconds.
		Run("wait 1.9");
		Assert.Empty(events);
		Run("wait 0.2");
		Assert.Equal(new[] { "ready a=1.59€ b=1.59€" }, events);
		// Both purchases are queued at once and the shop waits. After 5.1 seconds both have
		// landed, a first.
		shop.PurchaseProduct("a");
		shop.PurchaseProduct("b");
		Assert.True(shop.Waiting);
		Run("wait 5.1");
		Assert.Equal(new[] { "ready a=1.59€ b=1.59€", "consumed a", "purchased b" }, events);
	}

	[Fact]
	public void TheWindowsPhoneShopGrantsActiveLicencesAndFailsUnpaidPurchases()
	{
		// Listings and licences are set before the shop starts, and b already has an active
		// licence.
		Store.listings["a"] = new ProductListing { Name = "A", ProductId = "a", FormattedPrice = "1 €" };
		Store.listings["b"] = new ProductListing { Name = "B", ProductId = "b", FormattedPrice = "2 €" };
		Store.licences.Add("b");
		Menu();
		var shop = new GameObject("wp8shop").AddComponent<CS::WP8Shop>();
		List<string> events = Events(shop);
		// This back end sets up at once. It grants the licensed b before ready, fails the first,
		// unpaid purchase of a, and consumes a once paying is set.
		shop.StartSetup(new[] { "a", "b" }, new[] { "a" });
		shop.PurchaseProduct("a");
		Store.paying = true;
		shop.PurchaseProduct("a");
		Assert.Equal(new[] { "purchased b", "ready a=1 € b=2 €", "failed", "consumed a" }, events);
		Assert.False(shop.Waiting);
	}

	[Fact]
	public void AnUnreachableWindowsPhoneStoreMakesTheShopUnavailable()
	{
		// With the store unreachable, setup leaves the shop neither available nor set up.
		Store.reachable = false;
		Menu();
		var shop = new GameObject("wp8shop").AddComponent<CS::WP8Shop>();
		shop.StartSetup(new[] { "a" }, new string[0]);
		Assert.False(shop.shopAvailable || shop.settedUp);
	}

	[Fact]
	public void TheInAppExampleMapsEachPurchaseToItsCode()
	{
		Menu();
		var example = new GameObject("example").AddComponent<CS::InAppExample>();
		// Select is lazy, so each purchase runs only as ToArray enumerates, and Transmit.inapp is
		// read right after its own purchase. Moneyman gives 3, coins 1 and level 2.
		var codes = new[] { "moneyman", "coins", "level" }.Select(p =>
		{
			example.HandleproductPurchased("com.lantavan.hypeman.iapp." + p, false);
			return Transmit.inapp;
		});
		Assert.Equal(new[] { 3, 1, 2 }, codes.ToArray());
	}

	[Fact]
	public void RealAchievementsReachPlayGamesThroughTheSocialManager()
	{
		Menu();
		// Each achievement code is set and given a frame, and the script clears it back to 0 once
		// reported.
		Transmit.realachievement = 1;
		Run("wait 0.1");
		Transmit.realachievement = 10;
		Run("wait 0.1");
		Assert.Equal(0, Transmit.realachievement);
		Assert.True(Social.localUser.authenticated);
		// Codes 1 and 10 reach two achievement ids, each at 100 progress.
		Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_FIRST_STAR", "YOUR_ACHIEVEMENT_ID_BEAT_THE_BIRDMAN" }, PlayGamesPlatform.achievements.Keys);
		Assert.All(PlayGamesPlatform.achievements.Values, progress => Assert.Equal(100, progress));
	}

	[Fact]
	public void TheHiscoresBannerAndTheLeaderboardButtonShowTheLeaderboard()
	{
		Menu();
		Run("click banner4", "wait 0.1");
		// The hiscores banner shows the leaderboard once and leaves the button flag at 0. The
		// leaderboard button then shows it a second time.
		Assert.Equal((1, 0), (PlayGamesPlatform.leaderboardShown, Transmit.leaderboardbutton));
		Run("click leaderboardbutton");
		Assert.Equal(2, PlayGamesPlatform.leaderboardShown);
	}

	[Fact]
	public void EachRunsScoreReachesTheLeaderboardOnceAndTheHighScoreButtonShowsIt()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		// A four-second run dies with score 4, submitted once. The video revive resets realscore
		// and counts a second submission.
		Run("click banner2", "wait 4", "touch hypeman spike", "wait 0.1");
		Assert.Equal((4, 1), (Transmit.realscore, Transmit.scoresubmitted));
		Run("wait 3", "click buttonscript", "wait 1.7");
		Assert.Equal((0, 2), (Transmit.realscore, Transmit.scoresubmitted));
		// The second death submits the revived run's score, so the leaderboard receives 4 and then
		// that score, both on the same leaderboard id.
		Run("wait 2", "touch hypeman spiketop", "wait 0.1", "click highscorebutton", "wait 0.1");
		Assert.Equal(new long[] { 4, Player.scorescore }, PlayGamesPlatform.scores.Select(s => s.value));
		Assert.All(PlayGamesPlatform.scores, s => Assert.Equal("YOUR_LEADERBOARD_ID_HIGHSCORE", s.leaderboardID));
		Assert.Equal(1, PlayGamesPlatform.leaderboardShown);
	}

	[Fact]
	public void RecordingStartsWithTheRunPausesForTheGodResumesOnReviveAndStopsAtGameOver()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		// With no saved setting, recording is on.
		Assert.Equal(1, Transmit.recordingyes);
		Run("click banner2", "wait 0.1");
		Assert.True(Everyplay.IsRecording());
		// Recording pauses 3.1 seconds after the death and resumes on the video revive. 2.8
		// seconds after the second death it has stopped, with one recording made in all.
		Run("touch hypeman spike", "wait 3.1");
		Assert.True(Everyplay.IsPaused());
		Run("click buttonscript", "wait 0.1");
		Assert.True(Everyplay.IsRecording());
		Run("wait 1.7", "touch hypeman spike", "wait 2.8");
		Assert.False(Everyplay.IsRecording() || Everyplay.IsPaused());
		Assert.Equal(1, Everyplay.recordings);
	}

	[Fact]
	public void TheRecordingButtonTogglesTheSavedSettingAndIgnoresAQuickSecondPress()
	{
		Menu();
		// The second click straight after the first is ignored, so the setting turns off once,
		// saved as 0 with the off sprite. A click 0.1 seconds later turns it back on.
		Run("click recordingbutton", "click recordingbutton");
		Assert.Equal((0, 0, "recordoff"), (Transmit.recordingyes, Saved("recordingyes"), Sprite("recordingbutton")));
		Run("wait 0.1", "click recordingbutton");
		Assert.Equal((1, 1), (Transmit.recordingyes, Saved("recordingyes")));
	}

	[Fact]
	public void WatchReplayStopsTheRecordingTagsTheScoreAndOpensSharing()
	{
		Saved(("tutorialswitch", 2));
		Menu();
		// Watching the replay stops recording, tags it with the run's score of 4 and opens
		// sharing.
		Run("click banner2", "wait 4", "touch hypeman spike", "wait 3.1", "click watchreplaybutton");
		Assert.False(Everyplay.IsRecording() || Everyplay.IsPaused());
		Assert.Equal(4, Everyplay.metadata["Score"]);
		Assert.True(Everyplay.sharingShown);
	}

	[Fact]
	public void OnAStoryLevelTheRecordingIsTaggedWithTheLevel()
	{
		Saved(("levelunlocked", 2));
		Menu();
		Story(2);
		// On story level 2 the recording's Level tag holds 2.
		Run("click banner1_play", "wait 1", "touch hypeman spiketop", "click watchreplaybutton");
		Assert.Equal(2, Everyplay.metadata["Level"]);
	}

	[Theory]
	[InlineData("restartbutton")]
	[InlineData("replaybutton")]
	public void RestartAndReplayStopAPausedRecordingBeforeReloading(string button)
	{
		Saved(("tutorialswitch", 2));
		Menu();
		// Both buttons must end a recording that is paused, not only one that is running.
		Run("click banner2", "wait 0.1", "touch hypeman spike", "wait 3.1");
		Assert.True(Everyplay.IsPaused());
		Run("click " + button);
		Assert.False(Everyplay.IsPaused() || Everyplay.IsRecording());
	}

	[Theory]
	[InlineData(1, 150)]
	[InlineData(0, -142)]
	public void TheWatchReplayButtonSlidesInOnlyWhileRecordingIsOn(int recording, float x)
	{
		// With recording on, the button slides to x 150 and is shown. With it off, the button
		// stays at -142 and is hidden.
		Saved(("tutorialswitch", 2), ("recordingyes", recording));
		Menu();
		Run("click banner2", "touch hypeman spike", "wait 3");
		Assert.Equal(x, Get<RectTransform>("watchreplaybutton").anchoredPosition.x);
		Assert.Equal(recording == 1, Get<SpriteRenderer>("watchreplaybutton").enabled);
	}

	// A port on this machine that nothing listens on.
	static int FreePort()
	{
		// Port 0 lets the system pick a free port. It is read back and the probe stopped, so
		// nothing holds the port once returned.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	// The ad server's list, served on this machine.
	static string Serve(string body)
	{
		int port = FreePort();
		var listener = new HttpListener();
		// The prefix matches any path under the port, including the one the game asks for.
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		// The task answers only the first request and then stops the listener, so each Serve call
		// serves its body once.
		Task.Run(async () =>
		{
			HttpListenerContext context = await listener.GetContextAsync();
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
			listener.Stop();
		});
		return "http://127.0.0.1:" + port + "/adOrder.php?p=android";
	}

	CS::AdController Ads(string url)
	{
		// The URL is set on the game before loading, and one frame lets the controller fetch and
		// apply the order.
		game.adOrder = url;
		game.LoadScene("Main");
		Run("wait 0.1");
		return Get<CS::AdController>("AdController");
	}

	[Fact]
	public void TheServersListOrdersThePlatformsAndTheFirstWithBannersShowsOne()
	{
		// The served body lists platform ids one per line, in the order to use. The first with
		// banners shows one, and deactivating hides it and empties the list.
		var ads = Ads(Serve("iad\nadmob"));
		Assert.Equal(new[] { "iad", "admob" }, ads.orderedAdPlatforms.Select(p => p.id()));
		ads.showBanner();
		Assert.True(AdMob.bannerShown);
		ads.deactivateAds();
		Assert.False(AdMob.bannerShown);
		Assert.Empty(ads.orderedAdPlatforms);
	}

	[Fact]
	public void WithoutTheServerTheDefaultOrderIsUsed()
	{
		// A free port with no listener makes the fetch fail, so the controller falls back to admob
		// then iad.
		var ads = Ads("http://127.0.0.1:" + FreePort() + "/adOrder.php?p=android");
		Assert.Equal(new[] { "admob", "iad" }, ads.orderedAdPlatforms.Select(p => p.id()));
	}

	[Theory]
	[InlineData(0, 11, false)]
	[InlineData(20, 2, true)]
	public void AnInterstitialShowsOnceEnoughGamesHavePassed(int played, int since, bool shown)
	{
		// Each call counts a played game. With 0 played and 11 since the last ad, nothing shows
		// and the counter goes to 12. With 20 played and 2 since, the ad shows and the counter
		// resets to 1.
		Saved(("played_games", played), ("games_since_last_int_ad", since));
		var ads = Ads(Serve("admob\niad"));
		ads.preloadInterestial();
		ads.showInterestial();
		Assert.Equal(shown ? 1 : 0, AdMob.interstitialsShown);
		Assert.Equal((played + 1, shown ? 1 : since + 1), (PlayerPrefs.GetInt("played_games"), PlayerPrefs.GetInt("games_since_last_int_ad")));
	}

	[Fact]
	public void UnityAdsShowOnceAdshowsIsZero()
	{
		Menu();
		// No Unity ad is shown at first. Once adshows is set to 0, the next frame shows the
		// default zone and sets adshows back to 1.
		var unity = Get<CS::unityxadvertisements>("AdController");
		Run("wait 0.1");
		Assert.Empty(Advertisement.shown);
		unity.adshows = 0;
		Run("wait 0.1");
		Assert.Equal(new[] { "default" }, Advertisement.shown);
		Assert.Equal(1, unity.adshows);
	}
}
