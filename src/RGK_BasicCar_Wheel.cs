using UnityEngine;

[AddComponentMenu("Racing Game Kit/Basic Car/RGK Basic Car Wheel")]
public class RGK_BasicCar_Wheel : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	GameObject SlipPrefab;
	void Start()
	{
		SlipPrefab = GameObject.Find("_Skidmarks");	
	}
	/// <summary>
	/// Accumulated spin in degrees. It grows by rpm * 6 per second (360 degrees / 60 seconds), so
	/// 100 rpm adds 600 degrees a second.
	/// </summary>
	float RotationValue;
	
	// Update is called once per frame
	void Update ()
	{
		// Define an object to view the hit info of
		RaycastHit hit;
		
		// Define a Ray that shoots downward from the center of the wheel
		Vector3 wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		
		// If the ray hits something within the suspension distance AND the radius of the wheel
		if(Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			// Visually position the wheel at the point it hit PLUS an arbitrary distance distance equal to the radius of the wheel
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		// If the ray doesn't hit anything, keep the wheel at a default position equal to the max suspension length
		else
			transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		

		// Spin about x comes first, then the collider's steer angle, so steered wheels turn
		// visually. This uses last frame's spin total, which is advanced below.
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);
		
		// Rotate the wheel	using the wheel collider's ground speed
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;

		

		WheelHit CorrespondingGroundHit;
		CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);
	}
}
