/*
 * Holds an inspector array of pickup objects; its Start and Update are empty.
 */
using UnityEngine;

public class pickUpManager : MonoBehaviour {
	public GameObject[] pickUps;
	private GameObject pickUpinstance;
	void Start () {
	}
	
	void Update () {
 		 
	}
}
