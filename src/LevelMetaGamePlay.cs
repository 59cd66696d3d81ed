using UnityEngine;

/// <summary>
/// Level meta for game play: the level's time in minutes, the helicopter's target, the first camera's place and the fire
/// stages that go out one after another.
/// </summary>
public class LevelMetaGamePlay : MonoBehaviour {

	public float levelTime;

	public Transform target;

	public Transform firstcamTransform;

	public GameObject[] fireStages;

	//Stage 1 is the first fire object
	public void Reduce (int stage) {
		fireStages [stage - 1].SetActive (false);
	}
}
