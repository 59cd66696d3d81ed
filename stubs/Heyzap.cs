// Stand-in for the Heyzap ads SDK, written for this project: it behaves as the SDK's test mode does. An ad is available
// once the SDK is started and the ad fetched; a show prints a line and uses the ad up until the next fetch. A shown
// incentivized ad is watched to the end.
namespace Heyzap {

	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void Start (string publisherId, int options) {
			started = true;
		}
	}

	public static class HZInterstitialAd {
		static bool fetched;

		public static void Fetch () {
			fetched = HeyzapAds.started;
		}

		public static bool IsAvailable () {
			return fetched;
		}

		public static void Show () {
			if (fetched) {
				fetched = false;
				UnityEngine.Debug.Log ("Heyzap shows an interstitial");
			}
		}
	}

	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener (string state, string tag);

		static bool fetched;
		static AdDisplayListener listener;

		public static void Fetch () {
			fetched = HeyzapAds.started;
		}

		public static bool IsAvailable () {
			return fetched;
		}

		public static void SetDisplayListener (AdDisplayListener displayListener) {
			listener = displayListener;
		}

		public static void Show () {
			if (fetched) {
				fetched = false;
				UnityEngine.Debug.Log ("Heyzap shows an incentivized video");
				if (listener != null) {
					listener ("incentivized_result_complete", "default");
				}
			}
		}
	}
}
