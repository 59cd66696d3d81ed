/*
 * Runs one level. Awake registers itself with GameController, picks the level data from
 * SelectedLevel, sets the time limit and aims the helicopter at the level target. Start waits 2 s
 * to hide loading, then startGame runs 3 s later, starting the countdown, the timer label and the
 * tutorials. Water hits raise the rescued percentage until 100 completes the level; a timeout or a
 * call from RandomForce ends it with GameOver.
 */
using UnityEngine;
using System.Collections;




/// <summary>
/// Scene controller. This is the main script for the game. All the flow of the game is controlled by this script.
/// </summary>
public class SceneController : MonoBehaviour {

	public float totalTime = 5 * 60;
	public float startTime;
	public float elapsedTime;
	public float remainingTime;
	
	bool isGameOver = false;
	
	bool isGameStarted = false;

    bool isGameCompleted = false;

	public float rescued;

	public UILabel lbl;

	public GameObject cameraSwitcher;

	public GameObject firstCam;

	public UIController uiController;

	public LevelMetaGamePlay[] levelMetas;
	public LevelMetaGamePlay currentLevelsMeta;

	HeliController heliCont;

    void Awake() {


        Singleton<GameController>.Instance.sceneContoller = this;

		
		if (levelMetas.Length > 0) {

			// SelectedLevel counts from 1, so level 1 uses levelMetas[0].
			currentLevelsMeta = levelMetas [Singleton<GameController>.Instance.SelectedLevel - 1];


			currentLevelsMeta.gameObject.SetActive (true);
			// levelTime is in minutes: 3 gives 180 seconds.
			totalTime = 60 * currentLevelsMeta.levelTime;
		}





		heliCont = FindObjectOfType<HeliController> ();
		heliCont.target = currentLevelsMeta.target.gameObject;


		StartCoroutine (loadInitialScene ());


	}
    // Use this for initialization
    void Start () {
		
		Invoke ("waitForLoading", 2);


		IntegrationManager.Instance.UpdateAnalytics("Game Play");


		
	}

	IEnumerator loadInitialScene() {


		firstCam.transform.position = currentLevelsMeta.firstcamTransform.position;
		firstCam.transform.eulerAngles = currentLevelsMeta.firstcamTransform.eulerAngles;

		yield return new WaitForSeconds (0.1f);

	}

	void waitForLoading () {

		uiController.hideLoading ();

		
		
		Invoke ("startGame", 3);

	}
	
	public void startGame() {
		
		startTime = Time.time;
		
		
		
		isGameStarted = true;

		cameraSwitcher.SendMessage ("DoFade");

		// Refreshes the timer label every 0.5 s until GameOver cancels it.
		InvokeRepeating ("showTime", 0, 0.5f);

		uiController.showControls ();

		Invoke ("showTut", 2);
	}

	/// <summary>
	/// Shows the first tutorial not yet marked done and freezes time; tutorial2pressed restores
	/// timeScale.
	/// </summary>
	void showTut () {
		if (PlayerPrefs.GetInt ("tut1", 0) == 0) {

			uiController.ShowTutorial(1);
			Time.timeScale = 0;

		}else if (PlayerPrefs.GetInt ("tut2", 0) == 0) {
			
			uiController.ShowTutorial(2);
			Time.timeScale = 0;
			
		} else {
			
			uiController.HideTut ();
			
		}
	}

	public void incrementRescued () {

        if (isGameCompleted || isGameOver)
            return;

		// Each hit adds 0.02, rounded to two decimals to stop float drift, so 5000 hits reach 100.
		rescued = (float)System.Math.Round (rescued + 0.02, 2); 


		
		// The checks repeat on every later hit, so at 96 Reduce is called with 1, 2 and 3 each
		// time.
		if (rescued >= 50.00) {
			
			currentLevelsMeta.Reduce(1);
		}
		if (rescued >= 80.00) {
			currentLevelsMeta.Reduce(2);
		}
		if (rescued >= 95.00) {
			currentLevelsMeta.Reduce(3);
		}
		
		// Convert rounds rather than truncates, so 49.98 displays as 50.
		uiController.setRescuedVal(System.Convert.ToInt16(rescued));

		if (rescued >= 100.00) {

            isGameCompleted = true;

			uiController.ShowLevelCompleteUI();

			IntegrationManager.Instance.UpdateAnalytics("LevelStatus", "Completed", string.Empty, Singleton<GameController>.Instance.SelectedLevel);


		}
		
	}


	public void showTime () {
		uiController.setTime (getTimeString(remainingTime));
	}

    public void hideGameOverControls()
    {
        uiController.HideGameOverControls();
    }

	public void GameOver () {

		CancelInvoke ("showTime");

		isGameOver = true;
		
		uiController.ShowGameOverUI ();
		IntegrationManager.Instance.UpdateAnalytics("LevelStatus", "Failed", string.Empty, Singleton<GameController>.Instance.SelectedLevel);
	}
	// Update is called once per frame
	void Update () {





		// Once the game is over or complete, remainingTime stops changing.
		if (!isGameStarted || isGameOver || isGameCompleted) {

			return;
		}

		if (isGameStarted) {
			elapsedTime = Time.time - startTime;


			remainingTime = totalTime -elapsedTime;


			
			// GameOver sets isGameOver, so the guard above stops this from running again.
			if(remainingTime <= 0.00) {
				
				uiController.setTime(getTimeString(0));
				GameOver();
				
			}
			
		}



	}
	
	
	/// <summary>
	/// Examples: 125 gives "02:05", 45 gives " 00 : 45", 7 gives " 00:07"; a leading 0 is always
	/// prefixed, so 600 gives "010:00".
	/// </summary>
	string getTimeString(float t) {
		
		int TotalTime = Mathf.FloorToInt(t);
		
		string strtoreport = string.Empty;
		
		if (TotalTime / 60 > 0) {
			strtoreport = "0" + TotalTime / 60 + ":" + TotalTime % 60;
			if (TotalTime % 60 < 10) {
				strtoreport = "0" + TotalTime / 60 + ":0" + TotalTime % 60;
			}
			
		} else {
			
			strtoreport = " 00 : " + TotalTime;
			if (TotalTime<10){
				strtoreport = " 00:0" + TotalTime;
				
			}
		}
		
		return strtoreport;
		
	}
	
	
}
