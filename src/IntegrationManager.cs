using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Heyzap;
using FyberPlugin;
using SA.Common.Pattern;
using SA.Analytics.Google;

public class IntegrationManager : MonoBehaviour 

	{
	/* adding popups to these integration toolkit*/
	public bool NeedPopup;
	public GameObject CanvasObj;
	public GameObject PopUpObj;

/*Platform base*/
	[System.Serializable]
	public class myPlatform
		{
		public enum typeOfPlatform{ Google,  Windows, IOS };
		public typeOfPlatform PlatformType;
		[HideInInspector]public string Name = "Google Mobile Ads";

		[Space(10)][Tooltip("Please enter the Banner ads ID ~AldeVia")]
		public string AdmobBannerID = string.Empty;
		[Space(10)][Tooltip("Please enter the Admob interstitial ads ID ~AldeVia")]
		public string AdmobInterstetialID = string.Empty;
		[Space(10)][Tooltip("Please enter the Admob rewarded video ads ID ~AldeVia")]
		public string AdmobRewardedVideoID = string.Empty;
		
		public string getBannerID(){
		return AdmobBannerID;}
		public string getInterstitialID(){
		return AdmobInterstetialID;}
		public string getRewardedID(){
		return AdmobRewardedVideoID;
		}
	
		}
			
/*in app purchases*/
	[System.Serializable]
	public class InAppsManager
		{
		public Consumable[] Consumable;
		public NonConsumable[] NonConsumable;
		}
	[System.Serializable]
	public class Consumable
		{
		public string BundleID;
		public int Cash;
		public int Coins;
		}
	[System.Serializable]
	public class NonConsumable
		{
		public string BundleID;
		public string PlayerPrefs;
		}

/*local notifications*/
	[System.Serializable]
	public class NotificationManager
		{
		public string Description;
		public int Seconds;
		public bool isRewarded;
		public enum rType{Cash,Gold,Coins};
		public rType TypeOfReward;
		public int ValueRewards;
		}
	
/*has extra ads*/
	public bool hasUnityAds;
	public bool hasGoogleMobileAds;
	public bool hasHeyzappAds;
	public bool hasChartboostAds;
	public bool hasLocalNotification;
	public bool hasAnalytics;
	public bool hasInappPurchases;

/*store*/
	static bool ObjCreated = false;
	StoreUIController refStoreUi;


/*instances*/
	protected static IntegrationManager _instance = null;
	
	public static IntegrationManager Instance
	{
		get
		{
		if( _instance == null )
			{
			_instance = (IntegrationManager) FindObjectOfType(typeof(IntegrationManager));
			}
		
		return _instance;
		}
	}
		
	void Awake ()
		{
		if (!IntegrationManager.ObjCreated) 
			{
			DontDestroyOnLoad (this.gameObject);
			IntegrationManager.ObjCreated = true;
			} 
		else 
			{
			Destroy (this.gameObject);
			}
			
		} 
	

	void Start()
		{

		refStoreUi = FindObjectOfType(typeof(StoreUIController)) as StoreUIController;


		if (hasAnalytics == true) 
			{
			StartGoogleAnalytics ();
			}

#region Admob
		if (hasGoogleMobileAds == true) 
			{StartAdmob ();}
#endregion

#region Unity Ads
		if (hasUnityAds == true) 
			{StartUnityAds ();}
#endregion



#region Heyzap
		if (hasHeyzappAds == true) 
			{StartHeyzApp ();}
#endregion	

#region In app purchases and local notifications
		
		if (hasLocalNotification == true) {LoadLaunchNotification ();}


		if (hasInappPurchases == true)
				{
				UM_InAppPurchaseManager.Client.OnBillingConnectFinishedAction += OnConnectFinished;
				UM_InAppPurchaseManager.Client.Connect ();
				UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
				}

#endregion

#region Chartboost
		
		if(hasChartboostAds == true)
				{
				StartChartboost ();
				Chartboost.didInitialize += didInitialize;
				Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
				Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
				Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
				Chartboost.didClickRewardedVideo += didClickRewardedVideo;
				Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
				Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
				Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
				Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
				}
		
#endregion

#region Google Services

	if (hasServices == true) 
			{
			if(Singleton<UM_GameServiceManager>.Instance.ConnectionSate != UM_ConnectionState.CONNECTED) 
				{Singleton<UM_GameServiceManager>.Instance.Connect();}
			}

#endregion
		
		}

	
	void InterstetialClosed()
		{
		UM_AdManager.LoadInterstitialAd ();
		}
	void InterstitialsLoadfail()
		{
		isAdAvailable = false;
		UM_AdManager.LoadInterstitialAd ();
		}
	void InterstitialsLoaded()
		{
		isAdAvailable = true;
		}

	public bool isAdAvailable;

#region Admob methods
public GameObject AwardPanel;

	[Header("\t***Google Ads Settings***")]
	public myPlatform[] Settings;

	public void StartAdmob()
		{
		for (int i=0; i<Settings.Length; i++) 
			{
			if (Settings [i].PlatformType == myPlatform.typeOfPlatform.Google) 
				{
				GoogleMobileAdSettings.Instance.Android_BannersUnitId = Settings [i].getBannerID();
				GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId = Settings [i].getInterstitialID();
				GoogleMobileAdSettings.Instance.Android_RewardedVideoAdUnitId = Settings [i].getRewardedID();
				}
			else if (Settings [i].PlatformType == myPlatform.typeOfPlatform.IOS) {
				GoogleMobileAdSettings.Instance.IOS_BannersUnitId = Settings [i].getBannerID();
				GoogleMobileAdSettings.Instance.IOS_InterstisialsUnitId = Settings [i].getInterstitialID();
				GoogleMobileAdSettings.Instance.IOS_RewardedVideoAdUnitId = Settings [i].getRewardedID();
			}
			else if (Settings [i].PlatformType == myPlatform.typeOfPlatform.Windows) {
				GoogleMobileAdSettings.Instance.WP8_BannersUnitId = Settings [i].getBannerID();
				GoogleMobileAdSettings.Instance.WP8_InterstisialsUnitId = Settings [i].getInterstitialID();
				GoogleMobileAdSettings.Instance.WP8_RewardedVideoAdUnitId = Settings [i].getRewardedID();
			}

			}
		
		UM_AdManager.ResetActions();
		UM_AdManager.Init();
		UM_AdManager.StartInterstitialAd();
		UM_AdManager.LoadInterstitialAd();
		banner = UM_AdManager.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
		
		UM_AdManager.OnInterstitialLoaded += InterstitialsLoaded;
		UM_AdManager.OnInterstitialLoadFail += InterstitialsLoadfail;
		UM_AdManager.OnInterstitialClosed += InterstetialClosed;
		}
	private int banner;
	public void ShowBanner()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}
		UM_AdManager.ShowBanner (banner);
		}

	public void HideBanner()
		{
		UM_AdManager.HideBanner (banner);
		}

	public void ShowAdmobInterstetials()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}

		UM_AdManager.ShowInterstitialAd ();
		}
	public void ShowAdmobRewardedVideo()
		{
		}

#endregion

#region Unity Methods

	[Tooltip("Please enter the Unity ID according to your plateform ~AldeVia")]
	public string UnityAds_AndroidID = string.Empty;
	public string UnityAds_iOSID = string.Empty;
	public string UnityAds_zoneID = string.Empty;
	
	[Header("\t***Unity Ads Settings***")][Space(10)]
	public bool UnityTestAds = false;
	
	public void StartUnityAds()
		{
		string gameId = null;
		
#if UNITY_IOS
		gameId = UnityAds_iOSID;
#else
		gameId = UnityAds_AndroidID;
#endif
		
		if (string.IsNullOrEmpty(gameId))
			{
			Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
			}
		else if (!Advertisement.isSupported)
			{
			Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
			} 
		else if (Advertisement.isInitialized)
			{
			Debug.Log("Unity Ads is already initialized.");
			} 
		else 
			{
			Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId,
			                        UnityTestAds ? "enabled" : "disabled" ));
			
			if(UnityTestAds == true)
				{
				Advertisement.Initialize (gameId, UnityTestAds);
				}
			else
				{
				Advertisement.Initialize (gameId);
				}
			
			
			}
		}

	public bool hasUnityAds_SkippableVideo()
		{
		return Advertisement.IsReady();
		}
	public bool hasUnityAds_RewardedVideo()
		{
	return Advertisement.IsReady(UnityAds_zoneID);
		}

	public void ShowUnity_SkipableVideo()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}

		if (Advertisement.IsReady())
			{
			Advertisement.Show();
			}
		
		}

	private int _value = 0;
	private string _reward;

	public void ShowUnityAds_RewardedVideo(string typeOfReward, int valueOfReward)
		{
		if (Advertisement.IsReady(UnityAds_zoneID))
			{
			_value = valueOfReward;
			_reward = typeOfReward;
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show(UnityAds_zoneID, options);
			}
		}

	public void ShowUnityAds_RewardedVideo()
	{
		if (Advertisement.IsReady(UnityAds_zoneID))
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show(UnityAds_zoneID, options);
		}
	}

	void HandleShowResult(ShowResult result)
		{
		switch (result)
			{
		case ShowResult.Finished:
			       
		       Debug.Log("Video completed. User rewarded credits.");
				if (_reward == "CoinsReward") {
					AwardPanel.SetActive (true);
					int currentCoins = PlayerPrefs.GetInt ("TotalCoins", 0);
					PlayerPrefs.SetInt ("TotalCoins", currentCoins + _value);
					refStoreUi.UpdateUI ();
				}

				if (NeedPopup == true) {
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);
					pd.GetComponent<PopUp> ().setPopUp ("Get your reward", "You have completed the video, collect your reward of (Unity)", "Collect", "ok");
				}
				break;

		case ShowResult.Skipped:
		       Debug.LogWarning("Video was skipped.");
				if (NeedPopup == true) {
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);
					pd.GetComponent<PopUp> ().setPopUp ("Video Skipped", "You have skipped the video, try again (Unity) ", "OK", "ok");
				}
				break;

		case ShowResult.Failed:
		       Debug.LogError("Video failed to show.");
				
				if (NeedPopup == true) {
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);
					pd.GetComponent<PopUp> ().setPopUp ("Video Failed", "Check you internet connection (Unity)", "OK", "ok");

				}
		break;
		
			}

		}

#endregion

#region Heyzap Methods
	
	[Space(10)][Header("\t***Heyzapp Ads Settings***")]
	[TextArea]public string HeyzappID = string.Empty;
	
	public void StartHeyzApp ()
		{
		if (HeyzappID != string.Empty)
			{
			HeyzapAds.Start (HeyzappID, HeyzapAds.FLAG_NO_OPTIONS);
			HeyzappFetch ();
			}

		}
	
	public void HeyzappFetch()
		{
		HZInterstitialAd.Fetch ();
		HZIncentivizedAd.Fetch ();
		}
	public void ShowHeyzApp_SkipableVideo_Or_Interstitial()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}

		if (HZInterstitialAd.IsAvailable()) 
			{
			HZInterstitialAd.Show();
			}
		else
			{
			HZInterstitialAd.Fetch();
			Advertisement.Show();
			}
		}
	public void ShowHeyzApp_RewardsVideo(string typeOfReward, int valueOfReward)
		{
		if (HZIncentivizedAd.IsAvailable ())
			{
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag)
				{
				if ( adState.Equals( "incentivized_result_complete" ) )
					{
					if (typeOfReward.Equals ("CoinsReward")) 
						{
						AwardPanel.SetActive (true);
							int currentCoins = PlayerPrefs.GetInt ("TotalCoins", 0);
							PlayerPrefs.SetInt ("TotalCoins", currentCoins + valueOfReward);
							refStoreUi.UpdateUI ();

						}
					}
				};
			
			HZIncentivizedAd.SetDisplayListener ( listener );
			HZIncentivizedAd.Show ();
			}
		
		else 
			{

			ShowUnityAds_RewardedVideo();
			print ("Show unity Rewarded Video Instead of heyzap");
			
			}

		HZIncentivizedAd.Fetch ();
		}

	public void ShowHeyzApp_RewardsVideo()
	{
		if (HZIncentivizedAd.IsAvailable ())
		{
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag)
			{
				if ( adState.Equals( "incentivized_result_complete" ) )
				{
					if (NeedPopup == true) {
						GameObject pd;
						pd = Instantiate (PopUpObj) as GameObject;
						pd.name = "MyPopup";

						pd.transform.SetParent (CanvasObj.transform, false);
						pd.GetComponent<PopUp> ().setPopUp ("Get your reward", "You have completed the video, collect your reward of (Heyzap)", "Collect", "ok");
					}
				}

				if( adState.Equals("incentivized_result_incomplete") )
				{
					if (NeedPopup == true) {
						GameObject pd;
						pd = Instantiate (PopUpObj) as GameObject;
						pd.name = "MyPopup";

						pd.transform.SetParent (CanvasObj.transform, false);
						pd.GetComponent<PopUp> ().setPopUp ("Video incompleted", "Check you internet connection (heyzapp)", "OK", "ok");
					}
				}
			};

			HZIncentivizedAd.SetDisplayListener ( listener );
			HZIncentivizedAd.Show ();
		}
		else 

		{
			if (NeedPopup == true) {
				GameObject pd;
				pd = Instantiate (PopUpObj) as GameObject;
				pd.name = "MyPopup";

				pd.transform.SetParent (CanvasObj.transform, false);
				pd.GetComponent<PopUp> ().setPopUp ("Video Unavailable", "Check you internet connection (heyzapp)", "OK", "ok");

			}
			ShowUnityAds_RewardedVideo();
			print ("Show unity Rewarded Video Instead of heyzap");

		}

		HZIncentivizedAd.Fetch ();
	}


	public void SpecialAdsCalling()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}
		

		if (HZInterstitialAd.IsAvailable()) 
			{
				HZInterstitialAd.Show();
			}

		else if (Chartboost.hasInterstitial(CBLocation.Default) == true)
			{ 
				Chartboost.cacheInterstitial (CBLocation.Default);
				Chartboost.showInterstitial (CBLocation.Default);
			}	

		else if(hasUnityAds_SkippableVideo() == true) 
			{ShowUnity_SkipableVideo();}

		}

	public void SpecialStaticAdsCalling()
	{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}
		
			
			if (HZInterstitialAd.IsAvailable()) {
				HZInterstitialAd.Show();
			}
			
			else if (isAdAvailable == true) 
			{ 
				ShowAdmobInterstetials ();
			}	
			
			else
			{ 
				Chartboost.cacheInterstitial (CBLocation.Default);
				Chartboost.showInterstitial (CBLocation.Default);
			}	
			
	}
		
#endregion

#region Google Analytics

	[Space(10)][Header("\t***Google Analytics Settings***")]
	[Tooltip("Please enter the Google Analytics Tracking ID ~AldeVia")]
public string AnalyticsID = string.Empty;

	public void StartGoogleAnalytics()
		{
		Manager.SetTrackingId (AnalyticsID);
		Manager.StartTracking();
		}
		
		/*screen name*/
	public void UpdateAnalytics( string ScreenName )
		{
		Manager.Client.SendScreenHit( ScreenName );
		}
	
		/*category name, action name, label name, value*/
	public void UpdateAnalytics( string Cat, string Act, string Label, int value = 1 )
		{
		
		Manager.Client.SendEventHit( Cat,  Act,  Label, value, false);
		}

#endregion

#region In App methods

	[Header("\t***In-App Purchases Settings***")][Space(10)]
	private int inapp;

	private void OnConnectFinished(UM_BillingConnectionResult result) 
	{
		if (result.isSuccess) {

			if (NeedPopup == true) {
				GameObject pd;
				pd = Instantiate (PopUpObj) as GameObject;
				pd.name = "MyPopup";

				pd.transform.SetParent (CanvasObj.transform, false);
				pd.GetComponent<PopUp> ().setPopUp ("Billing Initiated Success", "Successful to purchased (inapp)", "OK", "ok");
			}
		} else 
			{
			
			if (NeedPopup == true) {
				GameObject pd;
				pd = Instantiate (PopUpObj) as GameObject;
				pd.name = "MyPopup";

				pd.transform.SetParent (CanvasObj.transform, false);
				pd.GetComponent<PopUp> ().setPopUp ("Billing Initiated Failed", "Failed to purchased (inapp)", "OK", "ok");
			}
		}
	}

	private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) 
		{
		UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction;
		if(result.isSuccess) 
			{
				if (result.product.id == "remove_ads") 
					{
					
					PlayerPrefs.SetInt("AddsBought", 1);
					}

				if (NeedPopup == true) {
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);

				string log = "You have Successful purchased this Item";
					pd.GetComponent<PopUp> ().setPopUp ("Purchase success", log, "OK", "ok");

				}
			}
		}

	public void TestPurchase()
		{
		if(UM_InAppPurchaseManager.Client.IsConnected == true)
			{
			UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
			AndroidInAppPurchaseManager.Instance.Purchase ("android.test.Purchased");
	
			} 
		else
			{
			if (NeedPopup == true) {
				GameObject pd;
				pd = Instantiate (PopUpObj) as GameObject;
				pd.name = "MyPopup";

				pd.transform.SetParent (CanvasObj.transform, false);
			string log = "Inapp manager not initiated (Inapp)";
				pd.GetComponent<PopUp> ().setPopUp ("Error", log, "OK", "ok");
			}
		}
		}

	public void Purchase_NonConsumable(string InAppID)
		{
		if(UM_InAppPurchaseManager.Client.IsConnected == true)
			{
			if(UM_InAppPurchaseManager.Client.IsProductPurchased (InAppID) == true)
				{
				
				if (NeedPopup == true) {
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);
				string log = "You have already purchased this product: "+ InAppID+" (Inapp)";
					pd.GetComponent<PopUp> ().setPopUp ("Already purchased", log, "OK", "ok");

				}
				}
			else
				{
				UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
				UM_InAppPurchaseManager.Client.Purchase(InAppID);
				}
			}
		else
			{
			if (NeedPopup == true) 
				{
					GameObject pd;
					pd = Instantiate (PopUpObj) as GameObject;
					pd.name = "MyPopup";

					pd.transform.SetParent (CanvasObj.transform, false);
				string log = "Inapp manager not initiated (Inapp)";
					pd.GetComponent<PopUp> ().setPopUp ("Error", log, "OK", "ok");

				}

			}

		}

	public void Purchase_Consumable(string InAppID)
		{
		if(UM_InAppPurchaseManager.Client.IsConnected == true)
			{
				UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
				UM_InAppPurchaseManager.Client.Purchase(InAppID);
		
			}
		else
			{
			if (NeedPopup == true) {
				GameObject pd;
				pd = Instantiate (PopUpObj) as GameObject;
				pd.name = "MyPopup";

				pd.transform.SetParent (CanvasObj.transform, false);
			string log = "Inapp manager not initiated (Inapp)";
				pd.GetComponent<PopUp> ().setPopUp ("Error", log, "OK", "ok");

			}

			}
		}

	public string getLocalizePrice(string ProductID)
		{
		return AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails(ProductID).LocalizedPrice;
		}

		
#endregion

#region In App Local Notification methods

	[Space(10)][Header("\t***Local Notifications Settings***")]
	[Tooltip("Please create the notification that you want to be in your game.Also it has settings fo rewards after this notification ~AldeVia")]
public NotificationManager[] notificationmanager;
	
	public void LocalNotifications()
		{
		for (int i=0; i<notificationmanager.Length; i++)
		{
				Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification (Application.productName, notificationmanager [i].Description, notificationmanager [i].Seconds);
		}

		}
	
	void LoadLaunchNotification() {
		Singleton<AndroidNotificationManager>.Instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
		Singleton<AndroidNotificationManager>.Instance.LocadAppLaunchNotificationId();
	}


	public void OnApplicationPause(bool pauseStatus)
		{
				if (pauseStatus == true) {
						LocalNotifications();
				} else	{
			Singleton<UM_NotificationController>.Instance.CancelAllLocalNotifications ();
				}

		}

	
	void OnNotificationIdLoaded(int notificationid) {

		if (NeedPopup == true && notificationid >= 1) {
			GameObject pd;
			pd = Instantiate (PopUpObj) as GameObject;
			pd.name = "MyPopup";

			pd.transform.SetParent (CanvasObj.transform, false);
		string log = "App was laucnhed with notification id: " + notificationid.ToString () + " (Local Notifications)";
			pd.GetComponent<PopUp> ().setPopUp ("Notification ", log, "OK", "ok");

		}


	}

#endregion
	
#region Social Sharing

	public enum typeOfSharing{Native_Text, Native_ScreenShot, Facebook_Text, Facebook_ScreenShot, Facebook_Texture, WhatsApp, Twitter_text, Twitter_ScreenShot};
	[Space(10)][Header("\t***Social Sharing Settings***")]
	public bool CanShare = true;
	
	[TextArea]public string Description;
	public Texture2D ShareTexture;
	
	public typeOfSharing ShareType;

	public void Share()
		{
		if (CanShare == true) 
			{

			
				if (ShareType == typeOfSharing.Facebook_Text)
					{
						UM_ShareUtility.FacebookShare(Description);
					}
				else if (ShareType == typeOfSharing.Facebook_ScreenShot)
					{
						StartCoroutine(PostFBScreenshot());
					}
				else if (ShareType == typeOfSharing.Facebook_Texture)
					{
						UM_ShareUtility.FacebookShare(Description, ShareTexture);
					}
				else if (ShareType == typeOfSharing.Native_Text)
					{
						UM_ShareUtility.ShareMedia(Application.productName, Description);
					}
				else if (ShareType == typeOfSharing.Native_ScreenShot)
					{
							StartCoroutine (PostScreenshot ());
					}
				else if (ShareType == typeOfSharing.Twitter_text)
					{
						UM_ShareUtility.TwitterShare(Description);
					}
				else if (ShareType == typeOfSharing.Twitter_ScreenShot)
					{
						StartCoroutine(PostTwitterScreenshot());
					}
				else if (ShareType == typeOfSharing.WhatsApp)
					{
						UM_ShareUtility.WhatsappShare(Description, ShareTexture);
					}

			}
		
		}

	public void Share_Facebook_Text()
		{
		UM_ShareUtility.FacebookShare(Description);
		}
	
	public void Share_Facebook_ScreenShot()
		{
		StartCoroutine(PostFBScreenshot());
		}
	
	public void Share_Facebook_Texture()
		{
		UM_ShareUtility.FacebookShare(Description, ShareTexture);
		}
	
	public void  Share_Native_Text()
		{
		UM_ShareUtility.ShareMedia(Application.productName, Description);
		}
	
	public void Share_Native_ScreenShot()
		{
			StartCoroutine (PostScreenshot ());
		}
	
	public void Share_Twitter_text()
		{
		UM_ShareUtility.TwitterShare(Description);
		}
	
	public void Share_Twitter_ScreenShot()
		{
		StartCoroutine(PostTwitterScreenshot());
		}
	
	public void Share_WhatsApp_Texture()
		{
		UM_ShareUtility.WhatsappShare(Description, ShareTexture);
		}

	private IEnumerator PostScreenshot() {
		yield return new WaitForEndOfFrame ();
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		UM_ShareUtility.ShareMedia(Application.productName, Description, tex);
		Destroy(tex);
	}
	private IEnumerator PostTwitterScreenshot() {
		yield return new WaitForEndOfFrame ();
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		UM_ShareUtility.TwitterShare(Description, tex);
		Destroy(tex);
	}
	private IEnumerator PostFBScreenshot() {
		yield return new WaitForEndOfFrame ();
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		UM_ShareUtility.FacebookShare(Description, tex);
		Destroy(tex);
	}
#endregion

#region Google Services Settings

	[Space(10)][Header("\t***Google Play Services***")]
	[Tooltip("Is this game has serviice then check it ~AldeVia")]
	public bool hasServices;

	private bool ageGate;

#endregion

#region Chartboost Methods

	[Space(10)][Header("\t***Chartboost***")]
	[Tooltip("Please Enter App ID & App Signature ~AldeVia")]
	public string AppID = string.Empty;
	public string AppSignature = string.Empty;
	
	private bool autocache = true;
	
	void StartChartboost ()
		{
		Chartboost.Create ();
		Chartboost.CreateWithAppId (AppID, AppSignature);
		Chartboost.setAutoCacheAds (true);
		}
	
	void didInitialize(bool status) {
		AddLog(String.Format("didInitialize: {0}", status));
	}


	public void ShowChartBoost_Interstitial()
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}

		Chartboost.cacheInterstitial (CBLocation.Default);
		Chartboost.showInterstitial (CBLocation.Default);
		}
	
	private bool showRewardedVideo = true;

	public void ShowChartBoost_RewardedVideo(string typeOfReward, int valueOfReward)
		{
		if (PlayerPrefs.GetInt ("AddsBought") == 1) {return;}

		_value = valueOfReward;
		_reward = typeOfReward;

				Chartboost.showRewardedVideo (CBLocation.Default);
		}
	
	public void ShowMoreGames()
		{
		Chartboost.showMoreApps (CBLocation.Default);
		}
	
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error) {
		AddLog(String.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}
	
	void didDismissRewardedVideo(CBLocation location) {
		AddLog("didDismissRewardedVideo: " + location);
	}
	
	void didCloseRewardedVideo(CBLocation location) {
		AddLog("didCloseRewardedVideo: " + location);
	}
	
	void didClickRewardedVideo(CBLocation location) {
		AddLog("didClickRewardedVideo: " + location);
	}
	
	void didCacheRewardedVideo(CBLocation location) {
		AddLog("didCacheRewardedVideo: " + location);
	}
	
	bool shouldDisplayRewardedVideo(CBLocation location) {
		AddLog("shouldDisplayRewardedVideo @" + location + " : " + showRewardedVideo);
		return showRewardedVideo;
	}
	
	void didCompleteRewardedVideo(CBLocation location, int reward) {
				if(_reward == "CoinsReward")
					{
					AwardPanel.SetActive(true);
					int currentCoins = PlayerPrefs.GetInt("TotalCoins", 0);
					PlayerPrefs.SetInt("TotalCoins", currentCoins + _value);
					refStoreUi.UpdateUI();

					}
		
		AddLog(String.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
	}
	
	void didDisplayRewardedVideo(CBLocation location) {
		AddLog("didDisplayRewardedVideo: " + location);
	}


#endregion
	
private void AddLog(string text) {
		Debug.Log(text);
		delegateHistory.Insert(0, text + "\n");
		
		int n = delegateHistory.Count;
		if(n > 20)
			delegateHistory.RemoveRange(20, n - 20);
	}
	
	private List<string> delegateHistory = new List<string>();
}
