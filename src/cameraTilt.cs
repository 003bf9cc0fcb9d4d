using UnityEngine;

/// <summary>
/// Tilts the camera by device acceleration, adding to the quaternion's raw y and x components.
/// </summary>
public class cameraTilt : MonoBehaviour {

	private Quaternion localRotation;
	
	public float speed = 1.0f;

	void Start () 
	{
		localRotation = transform.rotation;
	}

	void Update ()
	{
	  float tempSpeed = Time.deltaTime * speed;
		// The quaternion is edited component by component and not normalised, so large tilts skew
		// the rotation instead of mapping to angles.
		localRotation.y += Input.acceleration.x * tempSpeed;
		localRotation.x += Input.acceleration.y * tempSpeed;

		transform.rotation = localRotation;
	}

}
