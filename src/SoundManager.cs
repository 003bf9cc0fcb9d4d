/*
 * At scene start, plays Menu_snd on a loop through the assigned AudioSource when the level is
 * named menu or stopSoundbgloop is set, then clears that flag.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public AudioSource audio;
    public AudioClip Button_snd;
    public AudioClip Menu_snd;
    public bool stopSoundbgloop = true;
	// Use this for initialization
	void Start () {
        print(Application.loadedLevelName);
        // Because stopSoundbgloop defaults to true, the music starts in any scene unless the flag
        // is unchecked in the inspector.
        if (Application.loadedLevelName == "menu" || stopSoundbgloop)
        {
            stopSoundbgloop = false;
            audio.clip = Menu_snd;
            audio.Play();
            audio.mute =false;
            audio.loop = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
}
