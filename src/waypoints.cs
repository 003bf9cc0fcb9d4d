using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks the objects it is attached to.
/// </summary>
public class waypoints : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
