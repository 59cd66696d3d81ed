using UnityEngine;

/// <summary>
/// The helicopter: the target of the level and whether it sprays water.
/// </summary>
public class HeliController : MonoBehaviour {

	public GameObject target;

	public bool isFireOn;
}
