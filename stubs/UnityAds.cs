// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), written for this project: it behaves as the SDK's test
// mode does. Every request fills, every show prints a line, and a video finishes unless a test's own call sets
// nextResult to Skipped or Failed for the next show.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static ShowResult? nextResult;

		public static bool isSupported { get { return true; } }

		public static bool isInitialized { get; private set; }

		public static void Initialize (string appId, bool testMode = false) {
			isInitialized = true;
		}

		public static bool IsReady (string zoneId = null) {
			return isInitialized;
		}

		public static void Show (string zoneId = null, ShowOptions options = null) {
			ShowResult result = nextResult ?? ShowResult.Finished;
			nextResult = null;
			Debug.Log ("Unity Ads shows " + (zoneId ?? "a video") + ": " + result);
			if (options != null) {
				options.resultCallback (result);
			}
		}
	}
}
