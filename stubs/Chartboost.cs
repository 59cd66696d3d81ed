// Stand-in for the Chartboost SDK (ChartboostSDK), written for this project: it behaves as the SDK's test mode does.
// Once created with an app id every request fills, every show prints a line, and a rewarded video that may be displayed
// is displayed, completed and closed.
using System;
using UnityEngine;

namespace ChartboostSDK {

	public enum CBImpressionError { Internal, NoAdFound }

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();

		public override string ToString () {
			return "Default";
		}
	}

	public static class Chartboost {
		public static event Action<bool> didInitialize;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;
		static bool created;

		public static void Create () {
		}

		public static void CreateWithAppId (string appId, string appSignature) {
			created = true;
			if (didInitialize != null) {
				didInitialize (true);
			}
		}

		public static void setAutoCacheAds (bool autoCacheAds) {
		}

		public static void cacheInterstitial (CBLocation location) {
		}

		public static bool hasInterstitial (CBLocation location) {
			return created;
		}

		public static void showInterstitial (CBLocation location) {
			Debug.Log ("Chartboost shows an interstitial at " + location);
		}

		public static bool hasRewardedVideo (CBLocation location) {
			return created;
		}

		public static void showRewardedVideo (CBLocation location) {
			if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo (location)) {
				return;
			}
			Debug.Log ("Chartboost shows a rewarded video at " + location);
			if (didDisplayRewardedVideo != null) {
				didDisplayRewardedVideo (location);
			}
			if (didCompleteRewardedVideo != null) {
				didCompleteRewardedVideo (location, 1);
			}
			if (didCloseRewardedVideo != null) {
				didCloseRewardedVideo (location);
			}
		}

		public static void showMoreApps (CBLocation location) {
			Debug.Log ("Chartboost shows more apps at " + location);
		}
	}
}
