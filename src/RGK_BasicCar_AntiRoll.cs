/*
 * Resists body roll across one axle by comparing how far each wheel's suspension is extended and
 * pushing the two grounded wheels in opposite directions.
 */
using UnityEngine;

[AddComponentMenu("Racing Game Kit/Basic Car/RGK Basic Car Anti Roll")]
public class RGK_BasicCar_AntiRoll : MonoBehaviour
{
	public WheelCollider WheelLeft;
	public WheelCollider WheelRight;
	public float AntiRoll = 5000f;
	
	void FixedUpdate ()
	{
		if(enabled == true )
		{
			WheelHit CorrespondingGroundHit = new WheelHit();
			// A wheel that is off the ground counts as fully extended (1.0). At 0 the suspension
			// is fully compressed.
			float travelL = 1.0f;
			float travelR = 1.0f;
			
			bool groundedLeft = WheelLeft.GetGroundHit(out CorrespondingGroundHit);
			if (groundedLeft)
				travelL = (-WheelLeft.transform.InverseTransformPoint(CorrespondingGroundHit.point).y - WheelLeft.radius) / WheelLeft.suspensionDistance;

			bool groundedRight = WheelRight.GetGroundHit(out CorrespondingGroundHit);
			if (groundedRight)
				travelR = (-WheelRight.transform.InverseTransformPoint(CorrespondingGroundHit.point).y - WheelRight.radius) / WheelRight.suspensionDistance;
			
			// With travelL 0.8 and travelR 0.3 this is 2500, so the more extended left side is
			// pushed down and the compressed right side is pushed up.
			float antiRollForce = (travelL - travelR) * AntiRoll;
			
			if (groundedLeft)
				rigidbody.AddForceAtPosition(WheelLeft.transform.up * -antiRollForce, WheelLeft.transform.position); 
			if (groundedRight)
				rigidbody.AddForceAtPosition(WheelRight.transform.up * antiRollForce, WheelRight.transform.position); 
		}
	}
}
