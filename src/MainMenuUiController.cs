/*
 * Drives the main menu scene. Awake starts menu music, and Start removes the ad object if a
 * purchase flag is stored, logs the screen to analytics and shows a banner. Button handlers play a
 * click sound, then open a panel, show an ad, or hand a numeric id to the waitforSound coroutine,
 * which waits briefly before loading a scene or opening a store page. The stored AddsBought flag
 * is written by the purchase callback and read at start and by the exit button to suppress ads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Main menu ui controller. This script handles the controlls on main menu scene.
/// </summary>
public class MainMenuUiController : MonoBehaviour {

	public GameObject adssObj;
	public GameObject ExitUI;
	public GameObject SettingsUI;
	public GameObject StoreUI;
	public GameObject RewardPanel;

	SoundController soundController;
	public Text CallBacks;
	public GameObject AwardPanel;
    public GameObject MoreGames;

    void OnEnable(){
		
	}
	
	void OnDisable(){
		
	}
	
		/// <summary>
		/// Only product id 0 is acted on: it persists AddsBought=1, removes the ad object if it
		/// still exists and hides the banner; any other id is ignored.
		/// </summary>
		void PurchaseSuccesCb(int id) {

		if (id == 0) {
            PlayerPrefs.SetInt("AddsBought",1);
            if (adssObj != null) {
                Destroy(adssObj);
            }

            IntegrationManager.Instance.HideBanner();
            IntegrationManager.Instance.SpecialStaticAdsCalling();
		}
	}

	void Awake() {

		//Get Sound Controller from Scene
		soundController = FindObjectOfType<SoundController> ();
		// The sound controller comes from a scene search, so without one the menu simply stays
		// silent.
		if (soundController != null) {
			//Play Main Menu Music
			soundController.PlayMainMenuMusic ();
		}
	}

	// Use this for initialization
	void Start () {
		
		SetInitialPrefs();

        IntegrationManager.Instance.UpdateAnalytics("MainMenu");
        IntegrationManager.Instance.ShowBanner();
    }

    void SetInitialPrefs(){

       // A missing key reads as 0, so on first launch the ad object is kept.
       int AddBought = PlayerPrefs.GetInt("AddsBought", 0);
		if (AddBought == 1) {
			Destroy (adssObj);
		}
	}


	//Playing start/play/continue game sound
	public void Play () {
        // Id 0 makes waitforSound load MissionSelection after the click delay.
        StartCoroutine(waitforSound(0));
	}

    //Callback for fader complete call
    public void PlayFaderCompleteCB()
    {
        Application.LoadLevel("MissionSelection");
    }

	//Rating the game.
	public void ratePressed () {
        StartCoroutine(waitforSound(2));
    }
	
	
	//Settings Clicked 
	public void settingPressed () {
		// The click plays only when the sound setting is on and a controller exists; the panel
		// opens either way.
		if(Constants.isSoundOn() && Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick();
		}
		//Enable Settings UI
		SettingsUI.SetActive(true);
		IntegrationManager.Instance.ShowAdmobInterstetials ();
	}
	
	//Store Clicked
	public void storePressed () {
		if(Constants.isSoundOn() && Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick();
		}
		//Enable Store UI
		StoreUI.SetActive(true);
		
		// GetInt returns 0 for a missing key, so the interstitial shows unless Remove_Ads has been
		// stored as 1.
		if (PlayerPrefs.GetInt ("Remove_Ads") == 1) {
			return;
		}
		
		IntegrationManager.Instance.ShowChartBoost_Interstitial ();
	}

    public void moreGamesPressed() {

		MoreGames.SetActive(true);
	}
	
	public void CrossPressed(){
		
		// Ads are skipped only when AddsBought is 1; the click sound here ignores the sound
		// setting.
		if(PlayerPrefs.GetInt("AddsBought") != 1){
			IntegrationManager.Instance.SpecialAdsCalling ();
		}

		Singleton<GameController>.Instance.soundController.PlayButtonClick ();
		
		//Exit UI
		
		ExitUI.SetActive(true);
		
		
	}

	
	public void buyAddsPressed(string appid){
		
		Singleton<GameController>.Instance.soundController.PlayButtonClick ();
		IntegrationManager.Instance.Purchase_NonConsumable (appid);
	}

	public void showUnityAdRewarded(){
		
	}
	
	public void GetReward(){
		
		AwardPanel.SetActive (false);
		
		
	}
	
	public void WatchVideo(){

        // Providers are tried in a fixed order and the first one with a video ready is used, each
        // asked for 50 of "CoinsReward"; if none is ready, nothing happens.
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            IntegrationManager.Instance.ShowHeyzApp_RewardsVideo( "CoinsReward", 50);
        }
        else if (IntegrationManager.Instance.hasUnityAds_RewardedVideo() == true)
        {
            IntegrationManager.Instance.ShowUnityAds_RewardedVideo( "CoinsReward", 50);
        }

        else if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default) == true)
        {
            IntegrationManager.Instance.ShowChartBoost_RewardedVideo( "CoinsReward", 50);
        }
	}
	
	public void Finished(){
		
		
		
	}
	
	public void RewardBackbtn(){
		
		RewardPanel.SetActive(false);
		
	}
	
	public void Game1Pressed(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gameone"); 
	}
	
	public void Game2Pressed(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gametwo"); 
	}
	
	public void Game3Pressed(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gamethree"); 
	}


	
	/// <summary>
	/// The 0.1 s wait lets the click sound start before the scene changes. Id 0 loads
	/// MissionSelection, id 2 and id 3 open store pages, and id 1 or any other id does nothing
	/// after the sound.
	/// </summary>
	IEnumerator waitforSound(int id){
		
		
		if(Constants.isSoundOn() && Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick();
		}
		
		yield return new WaitForSeconds(0.1f);
		
		if (id == 0) {
			Application.LoadLevel ("MissionSelection");
			IntegrationManager.Instance.SpecialStaticAdsCalling ();
		} else if (id == 1) {
		} else if (id == 2) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.thisgame");
		} else if (id == 3) {
			
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		
		
		
	}
	// Update is called once per frame
	void Update () {
		
		// FindGameObjectWithTag finds only active objects, so Escape hides ExitUI only while a
		// QuitUI-tagged object is showing.
		if (Input.GetKeyDown (KeyCode.Escape)){
			
			GameObject quitUI = GameObject.FindGameObjectWithTag("QuitUI");
			if(quitUI != null){
				//Exit UI
				ExitUI.SetActive(false);
				return;
			}
		}
	}
	
	
}
