/*
 * Stretches the bg GUITexture over the whole screen, centred on its transform.
 */
using UnityEngine;

public class selectLevel2 : MonoBehaviour {

	public GUITexture bg;
	// Use this for initialization
	void Start () {
		bg.pixelInset = new Rect ((Screen.width / 2) * -1, (Screen.height / 2) * -1, Screen.width, Screen.height);

	}
	
	
}
