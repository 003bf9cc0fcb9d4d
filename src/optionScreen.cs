/*
 * Toggles two static flags, soundbool and musicbool, when their GUITextures are clicked, and shows
 * the Off texture while a flag is true. Because the flags are static they outlive the scene, and
 * Start restores both textures from them. Start also sizes this object's texture to half the
 * screen width and the screen height divided by 1.2.
 */
using UnityEngine;

public class optionScreen : MonoBehaviour {
	
	public GUITexture moregames;
	public GUITexture sound;
	public GUITexture music;
	public GUITexture reset;

	public Texture2D soundOn;
	public Texture2D soundOff;

	public Texture2D musicOn;
	public Texture2D musicOff;
	public static bool musicbool;
	public static bool soundbool=false;

	void Start () 
	{
		guiTexture.pixelInset = new Rect (0, 0,  Screen.width/2,  Screen.height /1.20f);
		sound.texture = soundbool ? soundOff : soundOn;
		music.texture = musicbool ? musicOff : musicOn;
	}
	void Update () {
		if (Input.GetKeyUp (KeyCode.Mouse0)) 
		{
			Mouseclicked (Input.mousePosition);
		}
	}
	
	void Mouseclicked(Vector3 pos)
	{
		if (sound.GetScreenRect().Contains (pos)) {
			Debug.Log ("andar");
			if (soundbool) {
				sound.texture = soundOn;
				soundbool = false;
			}
			else {
				sound.texture = soundOff;
				soundbool = true;
			}
		}	
		if (music.GetScreenRect().Contains (pos)) {
			Debug.Log ("andar");
			if (musicbool) {
				music.texture = musicOn;
				musicbool = false;
			}
			else {
				music.texture = musicOff;
				musicbool = true;
			}
		}

		

	}
}
