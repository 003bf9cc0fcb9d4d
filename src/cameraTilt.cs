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
		// The quaternion is edited component by component, then normalised so it stays a rotation.
		localRotation.y += Input.acceleration.x * tempSpeed;
		localRotation.x += Input.acceleration.y * tempSpeed;
		float length = Mathf.Sqrt(Quaternion.Dot(localRotation, localRotation));
		localRotation.Set(localRotation.x / length, localRotation.y / length, localRotation.z / length, localRotation.w / length);

		transform.rotation = localRotation;
	}

}
