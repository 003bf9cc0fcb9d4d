/*
 * Works as a trigger pickup: a Player or AI entering hides the nitro object, spawns the effects
 * prefab turned 180 degrees from this object's yaw, and runs respawn to bring nitro back. Only a
 * Player also hears NitroSound and starts a refill coroutine, for health on the object named
 * CyvizaHealthPlace and for nitro on any other.
 */
using UnityEngine;
using System.Collections;

public class boost_level : MonoBehaviour {
	public GameObject effects;
	GameObject effectsInst;


	public GameObject nitro;
	GameObject nitroInstance;

	public AudioClip NitroSound;

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider obj) {
	
		if(obj.collider.gameObject.tag == "Player")
		{
			StartCoroutine(respawn(nitro));
			print(this.name+" : nameeee");
			nitro.SetActive(false);
			audio.clip=NitroSound;
			audio.Play();
			effectsInst =		Instantiate(effects,this.transform.position,Quaternion.Euler(new Vector3(0,this.transform.localEulerAngles.y-180,0))) as GameObject;

			// Only the object named "CyvizaHealthPlace" refills health; every other pickup
			// refills nitro.
			if(this.name =="CyvizaHealthPlace"){StartCoroutine("fillHealth");}
			else{StartCoroutine("fillNitro");}
		}

		if(obj.collider.gameObject.tag == "AI")
		{	
			nitro.SetActive(false);
			effectsInst = Instantiate(effects,this.transform.position,Quaternion.Euler(new Vector3(0,this.transform.localEulerAngles.y-180,0))) as GameObject;
			StartCoroutine(respawn(nitro));
		}

	
	}

	IEnumerator fillHealth(){
		if (RGKCar_health.HealthLeftInstance < RGKCar_health.HealthLevel) {
			Debug.Log(RGKCar_health.HealthLeftInstance +"inside"+RGKCar_health.HealthLevel );
			// The add runs once, not per frame: at 60 fps Time.deltaTime is about 0.0167, giving
			// roughly 0.13 health, while fillNitro's factor of 80 gives about 1.33 nitro.
			RGKCar_health.HealthLeftInstance += Time.deltaTime *8;
		}
		yield return new WaitForSeconds(1);
		
		StopCoroutine("fillHealth");
	}
		
	IEnumerator fillNitro(){
		if (RGKCar_Nitro.NitroleftInstance < RGKCar_Nitro.NitroLevel) {
			RGKCar_Nitro.NitroleftInstance +=Time.deltaTime*80;		
		}
		yield return new WaitForSeconds(2);
		Debug.Log("increae ::"+RGKCar_Nitro.NitroleftInstance);
		Debug.Log("stopped");
		
		StopCoroutine("fillNitro");
	}

		
	IEnumerator respawn(GameObject cc){
		
		// Disabling the collider for half a second keeps the pickup from triggering again before
		// nitro reappears.
		collider.enabled =	false;
		yield return new WaitForSeconds(0.5f);
		cc.SetActive(true);
		collider.enabled =	true;
		StopCoroutine("respawn");
	}


}
