// Stand-in for NGUI's UILabel, written for this project: a component that holds the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
