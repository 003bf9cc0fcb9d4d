/*
 * Stages a crash replay when the car enters a side trigger at high speed. It moves a separate
 * crash camera to a tagged spot, swaps it in for the race camera, tweens it toward the car and
 * slows time to 0.2. After a short wait it presses the touch reset button, then restores the race
 * camera, full time scale, nitro and related global flags. Awake must find the named scene objects
 * and the crashpos tag, or later calls hit null references. The static crashed flag is true for
 * the duration of the sequence.
 */
using UnityEngine;
using System.Collections;
namespace RacingGameKit.TouchDrive {
	public class crashDetection : MonoBehaviour {
		GameObject _racemanger;
		RaceUIMobileSample _instance;
		TouchDriveManager touching;
		GameObject _touchManager;
		public static bool crashed = false;
		GameObject crashCam;
		GameObject crashCamInstance;
		GameObject _cameraInst;
		RacingGameKit.Race_Camera _camera;
		GameObject crashpos;		
		void Awake () {
			_cameraInst = GameObject.Find("_GameCamera");
			_camera= (RacingGameKit.Race_Camera)_cameraInst.transform.GetComponent(typeof(RacingGameKit.Race_Camera));
			_racemanger = GameObject.Find("_RaceManager");
			_instance = (RaceUIMobileSample)_racemanger.transform.GetComponent("RaceUIMobileSample");
			_touchManager = GameObject.Find("_RGKTouchDriveManager");
			touching = (TouchDriveManager)_touchManager.transform.GetComponent("TouchDriveManager");
			crashCam = GameObject.Find("crashCamera");
			crashCam.camera.enabled = false ;
			crashed = false;
			crashpos = GameObject.FindGameObjectWithTag ("crashpos");
		}

		void Update(){
		// Keeps the crash camera aimed at this car every frame, including while that camera is
		// disabled.
		crashCam.transform.LookAt(transform);
		}
		
		void OnTriggerEnter(Collider obj){	
			// Only side-tagged triggers count, and only at PlayerSpeed 160 or more; a hit at 159
			// is ignored.
			if(obj.gameObject.tag == "side" && _instance.PlayerSpeed >= 160){
				_placeCrashCam();
				StartCoroutine("stopcar");
				// WaitForSeconds uses scaled time, so at a 0.2 scale the 0.3 s wait in stopcar
				// takes about 1.5 real seconds.
				Time.timeScale = 0.2F;
				crashed=true;
			}
		}
		
		void _placeCrashCam(){
			crashCam.transform.position = crashpos.transform.position;
		crashCam.camera.enabled = true ;
		_camera.camera.enabled =false;
			iTween.MoveTo(crashCam.gameObject,iTween.Hash("x",transform.position.x,"y",transform.position.y,"z",transform.position.z,"time",4,"easetype","easeOutStrong"));
		}
		
		IEnumerator stopcar(){
		yield return new WaitForSeconds(0.3f);	
			StartCoroutine ("restart");
		}
		
		IEnumerator restart(){
			// The reset press is held for 0.1 scaled seconds, about 0.5 real seconds at the slowed
			// time scale, before it is released and normal time is restored.
			touching.ResetButton._IsPressed = true;
			yield return new WaitForSeconds(0.1f);
			touching.ResetButton._IsPressed = false;
			RGKCar_Nitro.NitroleftInstance=1F;
			Globalvar.autoBoost = true;
			crashCam.camera.enabled = false ;
			_camera.camera.enabled =true;
			crashed = false;
			Time.timeScale = 1;
			CarCollider.openGates=true;
			StopCoroutine("restart");
		}
	}
}
