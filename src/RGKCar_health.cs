/*
 * Tracks the car's remaining health and loads the levelFailed scene once it drops below zero.
 * Start copies the inspector value HealthLeft into the static HealthLeftInstance, which other
 * scripts can read. Update drains it while no boost input is held and collisionDetaction reports
 * damage. It also hides the nitro button when health is below HealthLevel.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using RacingGameKit;
[AddComponentMenu("Teldetix/Effects/Car Nitro")]
public class RGKCar_health : MonoBehaviour {
	GameObject nitro_btn;
	public static float HealthLevel;
	public static float HealthBalance=1;
	public float HealthLeft;
	public float HealthCoiffeciency=25;
	public GameObject fire;
	GameObject _cameraInst;
    Race_Camera _camera;
	public Texture2D nitroImage;
	public GUISkin buttons;

	// Use this for initialization
	void Start () {
		nitro_btn=GameObject.FindGameObjectWithTag("nitro_btn");
		nitro_btn.guiTexture.enabled=false;
		Debug.Log(nitro_btn+"defining btn");
		RGKCar_health.HealthLevel=RGKCar_health.HealthBalance;
		
		_cameraInst = GameObject.Find("_GameCamera");
		_camera = _cameraInst.transform.GetComponent(typeof(Race_Camera)) as Race_Camera;
		HealthLeftInstance=HealthLeft;
	}
	
	// Update is called once per frame
	public static float HealthLeftInstance;
	void Update () {
		 if (!Globalvar.hideHud && HealthLeftInstance< 0) {
			// crashNow lets the scene load be requested only once, even though Update keeps
			// running.
			if(!PathChanger.crashNow){
				PathChanger.crashNow =true;
				Application.LoadLevel("levelFailed");
			}
			}
		if(Input.GetMouseButton(0) ||Input.GetKey(KeyCode.LeftControl)|| Globalvar.autoBoost){
			if(Input.mousePosition.x >Screen.width/2){
				if(Input.mousePosition.y<=Screen.height/2){
				}
			} 
			
			
		}
		else{
			if (collisionDetaction.health_reduce_bool)
			{print(HealthLeftInstance+" :hhh: "+RGKCar_health.HealthLevel);
			// Drains 1/40 per second, so one unit of health lasts 40 seconds.
			HealthLeftInstance=HealthLeftInstance-Time.deltaTime/40;
			}
			if(HealthLeftInstance<RGKCar_health.HealthLevel){
			nitro_btn.guiTexture.enabled=false;
			}
		}
		}
	
	
	IEnumerator autoboost(){
		yield return new WaitForSeconds(2);
		Globalvar.autoBoost=false;
	}
}
