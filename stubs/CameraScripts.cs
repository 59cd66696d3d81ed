// Stand-ins written for this project for Unity's standard camera scripts, SmoothFollow and MouseOrbit, and for the camera
// fade that SceneController reaches with cameraSwitcher.SendMessage("DoFade"). They place the camera plainly, without
// damping: SmoothFollow behind and above the target, MouseOrbit around it by the mouse axes.
using System;
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10;
	public float height = 5;

	void LateUpdate () {
		transform.position = target.position + new Vector3 (0, height, -distance);
	}
}

public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance = 10;
	public float xSpeed = 250;
	public float ySpeed = 120;
	float x;
	float y;

	void LateUpdate () {
		x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
		double yaw = x * Math.PI / 180, pitch = y * Math.PI / 180;
		transform.eulerAngles = new Vector3 (y, x, 0);
		transform.position = target.position + new Vector3 ((float)(-distance * Math.Cos (pitch) * Math.Sin (yaw)), (float)(distance * Math.Sin (pitch)), (float)(-distance * Math.Cos (pitch) * Math.Cos (yaw)));
	}
}

// Ends the intro: the intro camera goes off and the game camera on.
public class CameraFade : MonoBehaviour {
	public GameObject introCamera;
	public GameObject gameCamera;

	void DoFade () {
		introCamera.SetActive (false);
		gameCamera.SetActive (true);
	}
}
