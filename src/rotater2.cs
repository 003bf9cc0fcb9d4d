/*
 * Sways the object around all three axes each frame, with angle fields setting the amplitude in
 * degrees and speed fields setting the frequency.
 */
using UnityEngine;

public class rotater2 : MonoBehaviour {
	
	public float angleX = 20;
	public float speedX = 0.5f;
	public float angleY = 30;
	public float speedY = 0.5f;
	public float angleZ = 10;
	public float speedZ = 0.5f;
		
	void LateUpdate () 
	{
		transform.localEulerAngles = new Vector3(angleX * Mathf.Cos(speedX * Time.time),angleY * Mathf.Sin(speedY * Time.time),angleZ * Mathf.Cos(speedZ * Time.time));
	}
}
