/*
 * Shows a popup whose title, message, button text and action are filled by setPopUp, plays sounds
 * only when the "Sounds" pref equals "True", and destroys itself when its button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUp : MonoBehaviour {

	public Text title;
	public Text msg;
	public Text buttonText;
	public AudioClip clicked;
	public AudioClip popupSound;
	
	public string action;
	
	// Use this for initialization
	void Start () {
	
		Sound (popupSound);
		
	}
	
	void Sound(AudioClip aud){
		 if (PlayerPrefs.GetString ("Sounds").Equals ("True")) {
			GetComponent<AudioSource>().PlayOneShot(aud);
		}
	}
	
	
	public void setPopUp(string label, string des, string btnText, string act) {
	
		action = act;
		title.text = label;
		msg.text = des;
		buttonText.text = btnText;
		
	}
	
	public void PopUpAction () {

		Sound(clicked);

		// Whatever the action, the popup closes afterwards.
		if (action.Equals ("ok")) {
			
		}
		
		closePopUp();
		
	}
	
	public void closePopUp() {
		Destroy(gameObject);
	}
}
