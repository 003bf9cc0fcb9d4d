/*
 * While the HUD is visible and the pointer is held in the lower-left quarter of the screen, pushes
 * the car backward and shows the break_bar texture at the press point. Releasing the pointer hides
 * the texture; holding it elsewhere leaves the texture as it was.
 */
using UnityEngine;
using RacingGameKit.TouchDrive;

public class reverseCar : MonoBehaviour {
	public GameObject break_btn;
	Vector3 pos;
	// Use this for initialization
	void Start () {
		
		break_btn = GameObject.FindGameObjectWithTag("break_bar");
			break_btn.guiTexture.enabled = false;
		}
	
	// Update is called once per frame
	void Update () {
	
		if(!Globalvar.hideHud){
		if(Input.GetMouseButton(0)){
					if(Input.mousePosition.x <= Screen.width/2){
						if(Input.mousePosition.y <= Screen.height/2){
				// Acceleration mode ignores mass and applies 50 units per second squared opposite
				// the car's facing direction on every frame the press lasts.
				rigidbody.AddForce(rigidbody.transform.forward * -50,ForceMode.Acceleration);
						
				break_btn.guiTexture.enabled = true;	
				// GUITexture positions are 0..1 screen fractions, so a press at (200, 100) on an
				// 800x600 screen maps to (0.25, about 0.17).
				break_btn.guiTexture.transform.position = new Vector3(Input.mousePosition.x /Screen.width,Input.mousePosition.y / Screen.height,0);
						}
                         }
		
		}else{
			break_btn.guiTexture.enabled = false;
		
		}
		}
		}
 
}
