/*
 * Declares a component whose Start does nothing.
 */
using UnityEngine;

public class overrideRigid : MonoBehaviour {
	
	void Start () {
	}
	
 
	}
