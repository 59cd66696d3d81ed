/*
 * Runs the mission selection screen. Awake starts mission music and locks every mission past the
 * unlocked count. Clicks store the chosen mission in GameController and, after a short click
 * delay, load the level scene; home and Escape return to the main menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MissionSelectionUIController : MonoBehaviour {

	public GameObject[] missionsArray;
	public AudioClip clickClip;

	//Sound Controller scene object
	SoundController soundController;

	void Awake () {
		
		//Get Sound Controller from Scene
		soundController = FindObjectOfType<SoundController> ();
		if (soundController != null) {
			//Play Mission Music
			soundController.PlayMissionMusic();
		}
		
		int unlockedMissions = Singleton<GameController>.Instance.getUnlockedMissions ();
		
		
		for (int i = 0; i < missionsArray.Length; i++) {
			
			// With 3 unlocked, indices 0–2 hide their lock overlay and enable the parent button;
			// the rest show the overlay and disable the button.
			if (i < unlockedMissions) {
				
				missionsArray[i].SetActive(false);
				
				missionsArray [i].transform.parent.GetComponent<Button> ().interactable = true;
				
			} else {
				missionsArray[i].SetActive(true);
				
				missionsArray [i].transform.parent.GetComponent<Button> ().interactable = false;
				
			}
			
			
			
		}

		
		IntegrationManager.Instance.ShowBanner ();
		
		print ("uk : Mission Selection");
	}
	
	/// <summary>
	/// Id 1 loads Store, 2 LevelSelection, 3 MainMenu, and each then unloads assets the old scene
	/// left unreferenced.
	/// </summary>
	IEnumerator waitforSound(int id){


		if (Constants.isSoundOn () && Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick ();
		}
		
		yield return new WaitForSeconds (0.05f);


		if (id == 1) {
			Application.LoadLevel ("Store");
			Resources.UnloadUnusedAssets ();
		} else if (id == 2) {
			Application.LoadLevel ("LevelSelection");
			Resources.UnloadUnusedAssets ();
		} else if (id == 3) {
			
			Application.LoadLevel("MainMenu");
			Resources.UnloadUnusedAssets();
		}

		
		
	}
	
	
	public void homePressed () {
		
		StartCoroutine (waitforSound (3));
	}
	
	public void MissionClicked ( int missionNumber ) {
		
		// Mission numbers count from 1, so mission 3 passes when 3 are unlocked; SceneController
		// later reads SelectedLevel - 1 as the array index.
		if(missionNumber > Singleton<GameController>.Instance.getUnlockedMissions() )
			return;

		Singleton<GameController>.Instance.SelectedLevel = missionNumber;

		StartCoroutine (waitforSound (2));
	}
 

	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)){
			Application.LoadLevel("MainMenu");
			Resources.UnloadUnusedAssets();
		}
	}
}
