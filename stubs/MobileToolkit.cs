// Stand-ins written for this project for the mobile toolkit's services: Google Mobile Ads (GoogleMobileAdSettings,
// UM_AdManager), billing (UM_InAppPurchaseManager, AndroidInAppPurchaseManager), local notifications, Google Play
// services, sharing and Google Analytics (SA.Analytics.Google). Ads fill and print what they show; billing connects but a
// purchase is never paid unless a test's own call to Pay says so, and no price is known; notifications, shares and
// analytics hits are printed; sign-in connects. GoogleMobileAds, GoogleMobileAds.Api, FyberPlugin and SA.Common.Pattern
// are imported by the game and nothing in them is used.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds { }
namespace GoogleMobileAds.Api { }
namespace FyberPlugin { }
namespace SA.Common.Pattern { }

public enum GADBannerSize { SMART_BANNER }

public class GoogleMobileAdSettings {
	static GoogleMobileAdSettings instance;
	public string Android_BannersUnitId, Android_InterstisialsUnitId, Android_RewardedVideoAdUnitId;
	public string IOS_BannersUnitId, IOS_InterstisialsUnitId, IOS_RewardedVideoAdUnitId;
	public string WP8_BannersUnitId, WP8_InterstisialsUnitId, WP8_RewardedVideoAdUnitId;

	public static GoogleMobileAdSettings Instance { get { return instance ?? (instance = new GoogleMobileAdSettings ()); } }
}

public static class UM_AdManager {
	public static event Action OnInterstitialLoaded;
	public static event Action OnInterstitialLoadFail;
	public static event Action OnInterstitialClosed;
	static int banners;

	public static void ResetActions () {
		OnInterstitialLoaded = null;
		OnInterstitialLoadFail = null;
		OnInterstitialClosed = null;
	}

	public static void Init () {
	}

	public static void StartInterstitialAd () {
	}

	/// <summary>
	/// Unlike the toolkit, where a load finishes later or fails, this stub raises
	/// OnInterstitialLoaded at once, inside the call, and never raises OnInterstitialLoadFail.
	/// </summary>
	public static void LoadInterstitialAd () {
		if (OnInterstitialLoaded != null) {
			OnInterstitialLoaded ();
		}
	}

	/// <summary>
	/// Here the close event fires inside the show call, with no ad on screen and no check that one
	/// was loaded.
	/// </summary>
	public static void ShowInterstitialAd () {
		Debug.Log ("Google Mobile Ads shows interstitial " + GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId);
		if (OnInterstitialClosed != null) {
			OnInterstitialClosed ();
		}
	}

	public static int CreateAdBanner (TextAnchor anchor, GADBannerSize size) {
		return ++banners;
	}

	public static void ShowBanner (int id) {
		Debug.Log ("Google Mobile Ads shows banner " + id + " (" + GoogleMobileAdSettings.Instance.Android_BannersUnitId + ")");
	}

	public static void HideBanner (int id) {
		Debug.Log ("Google Mobile Ads hides banner " + id);
	}
}

public class UM_BillingConnectionResult {
	public bool isSuccess;
}

public class UM_InAppProduct {
	public string id;
}

public class UM_PurchaseResult {
	public bool isSuccess;
	public UM_InAppProduct product;
}

public class UM_InAppPurchaseManager {
	static UM_InAppPurchaseManager client;
	HashSet<string> paid = new HashSet<string> ();
	HashSet<string> purchased = new HashSet<string> ();

	public static UM_InAppPurchaseManager Client { get { return client ?? (client = new UM_InAppPurchaseManager ()); } }

	public event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
	public event Action<UM_PurchaseResult> OnPurchaseFinished;

	public bool IsConnected { get; private set; }

	/// <summary>
	/// Billing connects at once in this stub, and the finished event is raised inside the call with
	/// success.
	/// </summary>
	public void Connect () {
		IsConnected = true;
		if (OnBillingConnectFinishedAction != null) {
			OnBillingConnectFinishedAction (new UM_BillingConnectionResult { isSuccess = true });
		}
	}

	// Only a test calls this: the next purchases of that product are paid.
	public void Pay (string productId) {
		paid.Add (productId);
	}

	public bool IsProductPurchased (string productId) {
		return purchased.Contains (productId);
	}

	public void Purchase (string productId) {
		bool success = paid.Contains (productId);
		if (success) {
			purchased.Add (productId);
		}
		Debug.Log ("Purchase of " + productId + (success ? ": paid" : ": not paid"));
		if (OnPurchaseFinished != null) {
			OnPurchaseFinished (new UM_PurchaseResult { isSuccess = success, product = new UM_InAppProduct { id = productId } });
		}
	}
}

public class GoogleProductTemplate {
	public string LocalizedPrice = string.Empty;
}

public class AndroidInventory {
	public GoogleProductTemplate GetProductDetails (string productId) {
		return new GoogleProductTemplate ();
	}
}

public class AndroidInAppPurchaseManager {
	static AndroidInAppPurchaseManager instance;
	public AndroidInventory Inventory = new AndroidInventory ();

	public static AndroidInAppPurchaseManager Instance { get { return instance ?? (instance = new AndroidInAppPurchaseManager ()); } }

	public static AndroidInAppPurchaseManager Client { get { return Instance; } }

	public void Purchase (string productId) {
		UM_InAppPurchaseManager.Client.Purchase (productId);
	}
}

public class UM_NotificationController : MonoBehaviour {
	public List<string> scheduled = new List<string> ();

	public int ScheduleLocalNotification (string title, string message, int seconds) {
		scheduled.Add (title + ": " + message);
		Debug.Log ("Notification in " + seconds + " s: " + title + ": " + message);
		return scheduled.Count;
	}

	public void CancelAllLocalNotifications () {
		scheduled.Clear ();
		Debug.Log ("Notifications cancelled");
	}
}

public class AndroidNotificationManager : MonoBehaviour {
	// The notification the game was launched from: 0, none, unless a test sets it.
	public int launchNotificationId;

	public event Action<int> OnNotificationIdLoaded;

	public void LocadAppLaunchNotificationId () {
		if (OnNotificationIdLoaded != null) {
			OnNotificationIdLoaded (launchNotificationId);
		}
	}
}

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager : MonoBehaviour {
	public UM_ConnectionState ConnectionSate;

	public void Connect () {
		ConnectionSate = UM_ConnectionState.CONNECTED;
		Debug.Log ("Google Play services connected");
	}
}

public static class UM_ShareUtility {
	public static void FacebookShare (string text, Texture2D texture = null) {
		Shared ("Facebook", text, texture);
	}

	public static void TwitterShare (string text, Texture2D texture = null) {
		Shared ("Twitter", text, texture);
	}

	public static void WhatsappShare (string text, Texture2D texture) {
		Shared ("WhatsApp", text, texture);
	}

	public static void ShareMedia (string caption, string message, Texture2D texture = null) {
		Shared ("the share sheet", caption + ": " + message, texture);
	}

	static void Shared (string where, string text, Texture2D texture) {
		Debug.Log ("Shared on " + where + ": " + text + (texture == null ? "" : " with a " + texture.width + "x" + texture.height + " image"));
	}
}

namespace SA.Analytics.Google {

	public class AnalyticsClient {
		public void SendScreenHit (string screenName) {
			Debug.Log ("Analytics " + Manager.trackingId + " screen hit: " + screenName);
		}

		public void SendEventHit (string category, string action, string label, int value, bool nonInteraction) {
			Debug.Log ("Analytics " + Manager.trackingId + " event hit: " + category + ", " + action + ", " + label + ", " + value);
		}
	}

	public static class Manager {
		internal static string trackingId;
		static AnalyticsClient client;

		public static AnalyticsClient Client { get { return client ?? (client = new AnalyticsClient ()); } }

		public static void SetTrackingId (string id) {
			trackingId = id;
		}

		public static void StartTracking () {
		}
	}
}
