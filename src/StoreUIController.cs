using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the coins the player has.
/// </summary>
public class StoreUIController : MonoBehaviour {

	public Text coinsText;

	void Start () {
		UpdateUI ();
	}

	public void UpdateUI () {
		coinsText.text = PlayerPrefs.GetInt ("TotalCoins", 0).ToString ();
	}
}
