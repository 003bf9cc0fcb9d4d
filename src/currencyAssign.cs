/*
 * Each time a Player-tagged collider enters, adds 100 to the global currency. The effect is
 * spawned here only while no earlier spawned instance still exists.
 */
using UnityEngine;

public class currencyAssign : MonoBehaviour {
	public GameObject effect;
	private GameObject effectInstance;
	void OnTriggerEnter(Collider obj){
		if(obj.collider.gameObject.tag == "Player"){
			Globalvar.currency +=100;
			if(effectInstance == null){effectInstance = Instantiate(effect,transform.position,Quaternion.identity)as GameObject;
			}
		}
	}
}
