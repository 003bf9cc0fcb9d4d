/*
 * Sizes the "Loading" object's GUITexture to cover the screen and hides it, and advances
 * Globalvar.levelno once per scene start while Globalvar.win is set. A mouse release over a
 * con_btn-tagged collider shows that texture and loads scene levelno.
 */
using UnityEngine;

public class selectLevel : MonoBehaviour {

	public GUITexture l1;

	public float selectedLevel;
	GameObject loadingscreen;

	// Use this for initialization
	void Start () {
		loadingscreen = GameObject.Find ("Loading");
		loadingscreen.guiTexture.pixelInset = new Rect ((Screen.width / 2) * -1 , (Screen.height / 2) * -1, Screen.width, Screen.height);
		loadingscreen.guiTexture.enabled = false;

		if (Globalvar.win) {
			Globalvar.levelno++;	
		}

	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray,out hit))
			{
				if(hit.collider.gameObject.tag == "con_btn")
				{
					loadingscreen.guiTexture.enabled = true;
					
					Application.LoadLevel(Globalvar.levelno);
				}
			}
		}
	
	}
}
