/*
 * Backs the exit panel: Yes quits the application, No plays a click if sound is on and hides the
 * panel, and the remaining buttons open store pages in the system browser.
 */
using UnityEngine;

public class QuitUIController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	//Yes button pressed. Exit the game
	public void YesPressed () {

		// Application.Quit has no effect inside the Unity editor.
		Application.Quit ();
	}
	
	//No Button Pressed. Hide the exit Panel
	public void NoPressed () {

		if(Constants.isSoundOn() && Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick();
		}

		gameObject.SetActive (false);
		// Runs after the panel is hidden so assets only it referenced can be freed.
		Resources.UnloadUnusedAssets ();
	}

	 public void MoreGamesPressed(){

	 
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	 public void RateUsPressed(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame");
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
}
