/*
 * Exercises the integration manager's ads, rewarded videos, purchases, notifications, analytics,
 * sharing and play services through SDK classes whose calls print what they do. Manager flags are
 * changed in the setUp callback of Game.Start, which runs before the first frame, so they take
 * effect before the services start. Some SDK classes expose settings, such as
 * Advertisement.nextResult or UM_InAppPurchaseManager.Client.Pay, that decide the outcome of later
 * calls.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServiceTests {

	[Fact]
	public void AdsStartAsTheirFlagsSay () {
		// Heyzap and Chartboost are switched off before the first frame, so only Unity Ads starts
		// and neither of the others reports an interstitial.
		Game.Start (manager => manager.hasHeyzappAds = manager.hasChartboostAds = false);
		Assert.Contains ("Initialize Unity Ads using Game ID test-game", Game.Printed);
		Assert.False (Heyzap.HZInterstitialAd.IsAvailable ());
		Assert.False (Chartboost.hasInterstitial (CBLocation.Default));
	}

	[Fact]
	public void InterstitialsGoToHeyzapThenChartboostThenAdMobOnceLoaded () {
		Game.Start ();
		// Successive calls move between providers: Heyzap first, then Chartboost; the third call
		// goes to AdMob only after ShowAdmobInterstetials has run.
		Assert.Contains ("Heyzap shows an interstitial", Game.Run ("click IntegrationManager SpecialStaticAdsCalling"));
		Assert.Contains ("Chartboost shows an interstitial", Game.Run ("click IntegrationManager SpecialStaticAdsCalling"));
		Game.Run ("click IntegrationManager ShowAdmobInterstetials");
		Assert.Contains ("Google Mobile Ads shows interstitial test-interstitial", Game.Run ("click IntegrationManager SpecialStaticAdsCalling"));
		Assert.Contains ("Unity Ads shows a video", Game.Run ("click IntegrationManager ShowHeyzApp_SkipableVideo_Or_Interstitial"));
	}

	[Fact]
	public void UnityRewardedVideoRewardsOnlyWhenFinished () {
		Game.Start (manager => manager.hasHeyzappAds = false);
		// Each round first closes the current popup so that Title is read from the new one; with
		// Heyzap off, a finished video pays 50.
		Game.Run ("click MyPopup PopUpAction", "click Menu WatchVideo");
		Assert.Equal ("Get your reward", Game.Text ("Title"));
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalCoins"));
		// Skipped and failed videos only change the popup title, so the coins stay at 50 until a
		// finished 30-coin video brings them to 80.
		Advertisement.nextResult = ShowResult.Skipped;
		Game.Run ("click MyPopup PopUpAction", "click Menu WatchVideo");
		Assert.Equal ("Video Skipped", Game.Text ("Title"));
		Advertisement.nextResult = ShowResult.Failed;
		Game.Run ("click MyPopup PopUpAction", "click Menu WatchVideo");
		Assert.Equal ("Video Failed", Game.Text ("Title"));
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalCoins"));
		Advertisement.nextResult = ShowResult.Finished;
		IntegrationManager.Instance.ShowUnityAds_RewardedVideo ("CoinsReward", 30);
		Assert.Equal (80, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void HeyzapAndChartboostRewardedVideosPayOnce () {
		Game.Start ();
		Assert.Contains ("Get your reward", Game.Run ("click IntegrationManager ShowHeyzApp_RewardsVideo", "show"));
		Game.Run ("click IntegrationManager HeyzappFetch");
		IntegrationManager.Instance.ShowHeyzApp_RewardsVideo ("CoinsReward", 20);
		Assert.Equal (20, PlayerPrefs.GetInt ("TotalCoins"));
		// The restart clears the earlier 20 coins, so with Heyzap and Unity Ads off the video goes
		// to Chartboost and the balance is 50, not 70.
		Game.Start (manager => manager.hasHeyzappAds = manager.hasUnityAds = false);
		Assert.Contains ("didDisplayRewardedVideo: Default", Game.Run ("click Menu WatchVideo"));
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.True (Game.Shown ("AwardPanel"));
		IntegrationManager.Instance.ShowChartBoost_RewardedVideo ("CoinsReward", 30);
		Assert.Equal (80, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void BoughtAdsShowNoAdsAndNoAdsButton () {
		Game.Start (manager => PlayerPrefs.SetInt ("AddsBought", 1));
		Assert.DoesNotContain ("shows banner", Game.Printed);
		Assert.False (Game.Shown ("RemoveAds"));
		string printed = Game.Run ("click Menu CrossPressed", "click Menu settingPressed", "click Menu storePressed", "click IntegrationManager SpecialAdsCalling", "click IntegrationManager ShowUnity_SkipableVideo");
		Assert.DoesNotContain ("shows", printed);
		Assert.True (Game.Shown ("ExitUI"));
	}

	[Fact]
	public void PurchasesStayUnpaidUnlessATestPays () {
		Game.Start ();
		// No purchase has been paid, so each one reports "not paid", opens no popup and leaves
		// AddsBought at 0.
		string printed = Game.Run ("click MyPopup PopUpAction", "click Menu buyAddsPressed remove_ads", "click IntegrationManager Purchase_Consumable coins", "click IntegrationManager TestPurchase");
		Assert.Contains ("Purchase of remove_ads: not paid", printed);
		Assert.Contains ("Purchase of coins: not paid", printed);
		Assert.Contains ("Purchase of android.test.Purchased: not paid", printed);
		Assert.False (Game.Shown ("MyPopup"));
		Assert.Equal (0, PlayerPrefs.GetInt ("AddsBought"));
		Assert.Equal ("", IntegrationManager.Instance.getLocalizePrice ("remove_ads"));
		// Pay marks remove_ads as paid, so the next purchase succeeds and sets AddsBought to 1; a
		// later purchase of the same item reports that it was already bought.
		UM_InAppPurchaseManager.Client.Pay ("remove_ads");
		Game.Run ("click Menu buyAddsPressed remove_ads");
		Assert.Equal (1, PlayerPrefs.GetInt ("AddsBought"));
		Assert.Equal ("Purchase success", Game.Text ("Title"));
		Game.Run ("click MyPopup PopUpAction", "click MyPopup PopUpAction", "click Menu buyAddsPressed remove_ads");
		Assert.Equal ("Already purchased", Game.Text ("Title"));
	}

	[Fact]
	public void PurchasesWithoutBillingShowAnError () {
		Game.Start (manager => manager.hasInappPurchases = false);
		Game.Run ("click Menu buyAddsPressed remove_ads");
		Assert.Equal ("Error", Game.Text ("Title"));
		Assert.Equal ("Inapp manager not initiated (Inapp)", Game.Text ("Message"));
	}

	[Fact]
	public void NotificationsAreScheduledOnPauseAndCancelledOnResume () {
		Game.Start ();
		// Pausing schedules one notification and resuming cancels it, which leaves the list empty.
		Assert.Contains ("Notification in 86400 s: Fire Helicopter: The fire is back", Game.Run ("click IntegrationManager OnApplicationPause true"));
		Assert.Single (Singleton<UM_NotificationController>.Instance.scheduled);
		Game.Run ("click IntegrationManager OnApplicationPause false");
		Assert.Empty (Singleton<UM_NotificationController>.Instance.scheduled);
	}

	[Fact]
	public void LaunchFromANotificationShowsItsId () {
		Game.Start (manager => {
			manager.hasInappPurchases = false;
			// The launch id is set in setUp, so it is already in place when the start code reads
			// it.
			Singleton<AndroidNotificationManager>.Instance.launchNotificationId = 7;
		});
		Assert.Equal ("App was laucnhed with notification id: 7 (Local Notifications)", Game.Text ("Message"));
	}

	[Fact]
	public void AnalyticsHitsArePrinted () {
		Game.Start ();
		Assert.Contains ("Analytics UA-TEST-1 screen hit: Shop", Game.Run ("click IntegrationManager UpdateAnalytics Shop"));
	}

	[Fact]
	public void SharingGoesWhereItsTypeSays () {
		Game.Start ();
		IntegrationManager manager = IntegrationManager.Instance;
		manager.ShareType = IntegrationManager.typeOfSharing.Twitter_text;
		Assert.Contains ("Shared on Twitter: I put out the fire!", Game.Run ("click IntegrationManager Share"));
		manager.ShareType = IntegrationManager.typeOfSharing.Native_ScreenShot;
		// The screenshot share needs a frame to run, so the command waits 0.02 s; once CanShare is
		// false, nothing is shared.
		Assert.Contains ("Shared on the share sheet: Fire Helicopter: I put out the fire! with a 1280x720 image", Game.Run ("click IntegrationManager Share", "wait 0.02"));
		manager.CanShare = false;
		Assert.DoesNotContain ("Shared", Game.Run ("click IntegrationManager Share", "wait 0.02"));
	}

	[Fact]
	public void PlayServicesConnectAtStart () {
		Game.Start ();
		Assert.Equal (UM_ConnectionState.CONNECTED, Singleton<UM_GameServiceManager>.Instance.ConnectionSate);
	}

	[Fact]
	public void SingletonIsKeptAcrossScenesAndRunsItsActionAfterTheCoroutine () {
		Game.Start ();
		GameController controller = Singleton<GameController>.Instance;
		Assert.Equal ("-SingletonManager", controller.gameObject.name);
		bool done = false;
		// The action waits for the one-second coroutine: it is not done at 0.9 s but is done at
		// 1.1 s, and the same instance is still in place after the switch to Missions.
		controller.ExecuteAfterCoroutine (Wait (), () => done = true);
		Game.Run ("click Menu Play", "wait 0.9");
		Assert.False (done);
		Game.Run ("wait 0.2");
		Assert.True (done);
		Assert.Same (controller, Singleton<GameController>.Instance);
	}

	static System.Collections.IEnumerator Wait () {
		yield return new WaitForSeconds (1);
	}
}
