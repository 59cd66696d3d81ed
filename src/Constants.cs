using UnityEngine;

/// <summary>
/// Sound and music settings kept in PlayerPrefs: 0, or no value yet, is on and 1 is off.
/// </summary>
public static class Constants {

	public static bool isSoundOn () {
		return PlayerPrefs.GetInt ("sound", 0) == 0;
	}

	public static bool isMusicOn () {
		return PlayerPrefs.GetInt ("music", 0) == 0;
	}

	public static void setSound (int value) {
		PlayerPrefs.SetInt ("sound", value);
	}

	public static void setMusic (int value) {
		PlayerPrefs.SetInt ("music", value);
	}
}
