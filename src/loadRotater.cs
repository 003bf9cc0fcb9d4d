/*
 * Animates a loading screen. It spins the object every frame, fades bg in from transparent after a
 * one-second delay, and from one second on appends a dot to the text every half second.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {
	public GameObject bg;
	public TextMesh loadingTxt;
	void Awake () {
		loadingTxt.text = "Loading.";
		iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
		InvokeRepeating("loadingprogress",1,.5f);
	}
	
	void Update () {
		transform.Rotate(Vector3.back*3); 
	}
	
	void loadingprogress () {
		loadingTxt.text = loadingTxt.text + ".";
		// "Loading." is 8 characters long, so the text grows to three dots, 10 characters, and
		// resets on the next tick when it would reach 11.
		if(loadingTxt.text.Length>10){
			loadingTxt.text = "Loading.";
		}
	}
}
