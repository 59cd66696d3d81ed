/*
 * Drives the in-game HUD. Start finds the helicopter and hides the start controls until
 * SceneController.startGame shows them. Fire buttons toggle the controller's isFireOn and the
 * water sound, and Update accumulates sprayed quantity while firing. The class also steps through
 * the two tutorial panels, sets the time and rescue labels, and instantiates the pause, game-over
 * and level-complete prefabs under this transform.
 */
using UnityEngine;

/// <summary>
/// UI controller.This script controls the ui in the game. It controls the showing of the ui elements, helicopter the game time etc.
/// </summary>


public class UIController : MonoBehaviour {



	HeliController controller;
	float totalSprayedQuantity = 0.00f;




	public UILabel gameTime;



	public UILabel rescuedPercentage;


	public GameObject[] startControlls;

    public GameObject[] gameOverHideControls;
    
    
    public GameObject loading;

	public AudioClip water;

	public GameObject tut1;
	public GameObject tut2;

	public GameObject tutorialRoot;
	public GameObject easyTouch;
	// Use this for initialization
	void Start () {



		controller = FindObjectOfType<HeliController> ();
	
		HideControls ();




		
		int AddBought = PlayerPrefs.GetInt("AddsBought", 0);
		if (AddBought == 0) {
		}
		
		
	}

	public void ShowTutorial (int id) {
		
		// Disables touch input while a tutorial is open.
		easyTouch.SetActive (false);
		
		tutorialRoot.SetActive (true);
		
		if (id == 1) {
			tut1.SetActive (true);
			
		} else {
			tut2.SetActive (true);
		}
		
	}
	
	/// <summary>
	/// Marks tutorial 1 done so showTut skips it next time, and goes straight to tutorial 2.
	/// </summary>
	public void tutorial1pressed () {
		tut1.SetActive (false);
		PlayerPrefs.SetInt ("tut1", 1);
		
		tut2.SetActive (true);
		
	}
	
	
	public void tutorial2pressed () {
		
		tut2.SetActive (false);
		PlayerPrefs.SetInt ("tut2", 1);
		// Undoes the timeScale 0 set by showTut.
		Time.timeScale = 1;
		
		easyTouch.SetActive (true);
		
		HideTut ();
	}
	
	public void HideTut () {
		
		// Destroys rather than deactivates the root, so the tutorial objects are gone for the rest
		// of the scene.
		Destroy (tutorialRoot);
		
	}


	// Update is called once per frame
	void Update () {


	    if(controller.isFireOn){
             
            
            // The amount grows per frame, so its rate follows frame rate: 60 fps adds 1.2 per
            // second.
            totalSprayedQuantity = totalSprayedQuantity + 0.02f;
            
            
        }


	}

	public void FirePessed() {


		if (Constants.isSoundOn ()) {

			GetComponent<AudioSource>().Play();
		}

		controller.isFireOn = true;
	}

	public void FireReleased() {


		if (Constants.isSoundOn ()) {
			GetComponent<AudioSource>().Pause();
		
		}
		controller.isFireOn = false;
	}

	public void showLoading () {
		loading.SetActive (true);
	}

	public void hideLoading () {
		loading.SetActive (false);
	}




    public void showControls()
    {
        for (int i = 0; i < startControlls.Length; i++)
        {
            startControlls[i].SetActive(true);
        }
    }


	public void HideControls() {
		for (int i = 0; i < startControlls.Length; i++) {
			startControlls[i].SetActive(false);
		}
	}

    public void HideGameOverControls()
    {
        for (int i = 0; i < gameOverHideControls.Length; i++)
        {
            gameOverHideControls[i].SetActive(false);
        }
    }

    public void setRescuedVal(int rVal)
    {
        // For example, 42 becomes "42 %".
        rescuedPercentage.text = rVal.ToString() + " %";
    }

    public void setTime(string t)
    {
        gameTime.text = t;
    }

    public void ShowPauseUI()
    {


		int AddBought = PlayerPrefs.GetInt("AddsBought", 0);
		if (AddBought == 0) {
		}


        // Time is frozen before the pause prefab loads.
        Time.timeScale = 0.0f;
        // The prefab must sit in a Resources folder; parenting it and resetting local position and
        // scale places it at this object's origin.
        GameObject go = Instantiate(Resources.Load("PauseUI")) as GameObject;
        go.transform.parent = transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
    }




    public void ShowGameOverUI()
    {

		int AddBought = PlayerPrefs.GetInt("AddsBought", 0);
		if (AddBought == 0) {
		}
        GameObject go = Instantiate(Resources.Load("GameOver")) as GameObject;
        go.transform.parent = transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
    }

	public void ShowLevelCompleteUI() {
		int AddBought = PlayerPrefs.GetInt("AddsBought", 0);
		if (AddBought == 0) {
					
							IntegrationManager.Instance.ShowBanner ();
		
		
		}

	

	    // Loaded and placed the same way as the pause and game-over prefabs.
	    GameObject go = Instantiate(Resources.Load("LevelComplete")) as GameObject;
		go.transform.parent = transform;
		go.transform.localPosition = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
	}

}
