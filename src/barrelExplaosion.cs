/*
 * On a collision with a Player-tagged object, spawns the explosion prefab here, parents it to that
 * object, and destroys this object five seconds later.
 */
using UnityEngine;

public class barrelExplaosion : MonoBehaviour {

	public GameObject explosion;
	GameObject explosioInstace;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision obj) {
		if (obj.gameObject.tag == "Player") {
			Debug.Log("explod");
			explosioInstace = Instantiate(explosion,transform.position,Quaternion.identity) as GameObject;
			explosioInstace.transform.parent  = obj.transform;
			Destroy(this.gameObject,5.0f);
		}
		
		
	}
}
