using UnityEngine;

/// <summary>
/// Sound controller. Each menu scene holds one: it plays the scene's looped music while music is on and the button
/// click while sound is on.
/// </summary>
public class SoundController : MonoBehaviour {

	public AudioClip mainMenuMusic;
	public AudioClip missionMusic;
	public AudioClip buttonClick;

	void Awake () {
		Singleton<GameController>.Instance.soundController = this;
	}

	public void PlayMainMenuMusic () {
		PlayMusic (mainMenuMusic);
	}

	public void PlayMissionMusic () {
		PlayMusic (missionMusic);
	}

	void PlayMusic (AudioClip music) {
		if (Constants.isMusicOn ()) {
			AudioSource source = GetComponent<AudioSource> ();
			source.clip = music;
			source.loop = true;
			source.Play ();
		}
	}

	public void StopMusic () {
		GetComponent<AudioSource> ().Stop ();
	}

	public void PlayButtonClick () {
		if (Constants.isSoundOn ()) {
			GetComponent<AudioSource> ().PlayOneShot (buttonClick);
		}
	}
}
