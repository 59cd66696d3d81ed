/*
 * Each physics step, pushes the body up or down at two wheel positions according to how
 * differently the two wheel colliders' suspensions are compressed.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {

	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;
	
	void FixedUpdate () {
		WheelHit hit;
		float travelL = 1.0f;
		float travelR = 1.0f;
		
		bool groundedL= WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		bool groundedR= WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		// Example: travelL 0.2 and travelR 0.6 give -2000, so the left side gets +2000 along its
		// up axis and the right side -2000.
		float antiRollForce = (travelL - travelR) * AntiRoll;
		
		if (groundedL)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce,
			                                      WheelL.transform.position); 
		if (groundedR)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce,
			                                      WheelR.transform.position);
	}
}
