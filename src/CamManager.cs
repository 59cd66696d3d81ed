using UnityEngine;

/// <summary>
/// Cam manager.This script keeps the camera scripts on the target and switches between follow, orbit and free camera with the C key.
/// </summary>

public class CamManager : MonoBehaviour {

	SmoothFollow cameraScript;

	MouseOrbit orbitScript;

	public int cameraChangeCount = 0;

	public GameObject target;
	public float dist = 10.0f;

	// Use this for initialization
	void Start () {
	
		cameraScript = GetComponent<SmoothFollow> ();
		orbitScript = GetComponent<MouseOrbit> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Reassigned every frame so changes to target or dist apply at once. Height is a third of
		// the distance, so dist 10 gives 3.33.
		cameraScript.target = target.transform;
		cameraScript.distance = dist;
		cameraScript.height = dist / 3;

		orbitScript.target = target.transform;
		orbitScript.distance = dist;

		if (Input.GetKeyDown (KeyCode.C)) {
				
			
			// C cycles 0, 1, 2 and back to 0.
			cameraChangeCount ++;


			if (cameraChangeCount == 3) {
				cameraChangeCount = 0;
			}

		}

		// 0 is follow, 1 is orbit, and 2 disables both so the camera stays where it was. The state
		// is reapplied every frame.
		switch (cameraChangeCount) {
			
			case 0: 
				orbitScript.enabled = false;
				
				cameraScript.enabled = true;
				
				break;
				
			case 1: 
				orbitScript.enabled = true;
				
				cameraScript.enabled = false;
				
				break;
			case 2: 
				orbitScript.enabled = false;
				cameraScript.enabled = false;
				
				break;
		}
	}
}
