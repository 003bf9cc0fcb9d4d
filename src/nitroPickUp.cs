/*
 * At Start, spawns one copy of the nitro prefab at this object's position, keeping only its yaw.
 * Entering the trigger only logs a message.
 */
using UnityEngine;

public class nitroPickUp : MonoBehaviour {
	public GameObject nitro;
	private GameObject nitroInstance;
	void Start () {
		nitroInstance = Instantiate(nitro,transform.position,Quaternion.Euler(0,transform.localEulerAngles.y,0))as GameObject;
	}
	
	void OnTriggerEnter(Collider obj){
		Debug.Log("activated");
		if(obj.collider.gameObject.tag == "Player"){
			}
	}
}
