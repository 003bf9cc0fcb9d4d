using UnityEngine;

public class objectRotation : MonoBehaviour {
	public float X_axsis   = 0.0f;
	public float Y_axsis   = 0.0f;
	public float Z_axsis   = 2.0f;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	// Rotates by these degrees every frame, so speed depends on frame rate.
	transform.Rotate (X_axsis,Y_axsis,Z_axsis);		

	}
}
