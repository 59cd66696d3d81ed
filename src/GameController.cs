using UnityEngine;

/// <summary>
/// Game controller. Kept on the singleton object across scenes: it knows the scene and sound controllers of the loaded
/// scene, the level to play and how many missions are unlocked.
/// </summary>
public class GameController : Singleton<GameController> {

	public SceneController sceneContoller;

	public SoundController soundController;

	//Levels count from 1
	public int SelectedLevel = 1;

	public int getUnlockedMissions () {
		return PlayerPrefs.GetInt ("unlockedMissions", 1);
	}
}
