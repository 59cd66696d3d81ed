using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// onOffSprite index 0 is the "on" image and 1 is "off". The music and sound prefs use 0 for on and
/// 1 for off.
/// </summary>
public class OptionsUIController : MonoBehaviour {

	//Array of sprites to be used for sound and music on/off
	public Sprite[] onOffSprite;
	
	//Image for OnOff Music
	public Image Music;
	
	//Image for OnOff Sound
	public Image Sound;

	// Use this for initialization
	void Awake () {
	}
	
	/// <summary>
	/// Start runs once per component, so the sprites are read from prefs only the first time. Later
	/// openings rely on the click handlers having kept the sprites current.
	/// </summary>
	void Start () {
		
		//Set Music and Sound Image according to their Prefs
		setBtns ();
		
		if (Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick ();
		}
	}
	
	
	//Setting sound/music button sprites according to the Sound and Music Settings in Prefs
	void setBtns() {
		
		
		// A missing key is written as 0, which counts as on, so a first launch shows the "on"
		// sprite.
		if (!PlayerPrefs.HasKey ("music")) {  
			
			//If pref does not exist, then set default (Music on)
			PlayerPrefs.SetInt ("music", 0);
			Music.sprite = onOffSprite[0];
		} else {
			
			
			//Otherwise, Set Music Button Image according to music set in prefs
			if (!Constants.isMusicOn ()) {
				Music.sprite = onOffSprite [1];
			} else {
				Music.sprite = onOffSprite [0];
			}
		}
		
		
		//Do all the same for Sound
		if (!PlayerPrefs.HasKey ("sound")) {
			PlayerPrefs.SetInt ("sound", 0);
			Sound.sprite = onOffSprite[0];
		} else {
			if (!Constants.isSoundOn ()) {
				Sound.sprite = onOffSprite [1];
			} else {
				Sound.sprite = onOffSprite [0];
				
			}
		}
		
		
	}
	
	
	//Music Button Pressed
	public void MusicClicked () {
		
		if (Constants.isMusicOn()) {
			Music.sprite = onOffSprite[1]; //off
			//set music pref to off
			Constants.setMusic(1);
			//Play/Stop music depending on whether music was playing
			
			if(Singleton<GameController>.Instance.soundController != null) {
				Singleton<GameController>.Instance.soundController.StopMusic();
			}
		} else {
			Music.sprite = onOffSprite[0]; //on
			//set music pref to on
			Constants.setMusic(0);
			
			if(Singleton<GameController>.Instance.soundController != null) {
				// Turning music back on always starts the main menu track, whatever scene is open.
				Singleton<GameController>.Instance.soundController.PlayMainMenuMusic();
			}
		}
		
		
		
	}
	
	//Sound Button Pressed
	public void SoundClicked () {
		
		//Set Sound Button Image 
		if (Constants.isSoundOn()) {
			Sound.sprite = onOffSprite[1]; //off
			Constants.setSound(1);
		} else {
			Sound.sprite = onOffSprite[0]; //on
			Constants.setSound(0);
			
		}
		
	}

	
	public void BackPressed () {
		
		//Play Button Click Sound
		if(Singleton<GameController>.Instance.soundController != null) {
			Singleton<GameController>.Instance.soundController.PlayButtonClick();
		}
		
		// The panel is hidden rather than destroyed, so it can be reopened with SetActive(true).
		gameObject.SetActive (false);
		
		Resources.UnloadUnusedAssets ();

	}
}
