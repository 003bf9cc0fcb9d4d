/*
 * Plays GateSound on this object's AudioSource whenever a collider named "side" enters the
 * trigger.
 */
using UnityEngine;

public class opengate : MonoBehaviour {
	
	
	public AudioClip GateSound;
	
	void Start () 
	{
		
	}
	
	void Update () {
	
	}
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.name=="side") {
			GetComponent<AudioSource>().clip=GateSound;
			GetComponent<AudioSource>().Play();
			
		}	
		
	}
	
}
