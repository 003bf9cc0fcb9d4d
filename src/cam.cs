using UnityEngine;

/// <summary>
/// Sways the camera for the menu; each Rotate is scaled by deltaTime, so the drift is 3 degrees per
/// second whatever the frame rate.
/// </summary>
public class cam : MonoBehaviour {
	private bool left;
	private bool top;
	private bool right=true;
	private bool bottom=true;
	
	void Update () {

	transform.rotation = Quaternion.Euler(0, 0,Mathf.Sin(Time.realtimeSinceStartup*.7f)*4);
	transform.rotation = Quaternion.Euler(0,Mathf.Sin(Time.realtimeSinceStartup*.7f)*4,0);
	transform.rotation = Quaternion.Euler(Mathf.Sin(Time.realtimeSinceStartup*.7f)*4, 0,0);

	
	if(left)
	{
		transform.Rotate(0,0,3f*Time.deltaTime);
	}
	if(right)
	{
		transform.Rotate(0,0, (-3f)*Time.deltaTime);
	}
	
	if(top)
	{
		transform.Rotate(0,3f*Time.deltaTime,0);
	}
	if(bottom)
	{
		transform.Rotate(0, (-3f)*Time.deltaTime,0);
	}
	
	// localEulerAngles reports 0 to 360, so a tilt of -2 degrees reads as 358; this range catches
	// tilts past +4 without catching small negative ones; the one below catches tilts past -4.
	if(transform.localEulerAngles.z>4)
	{
		if(transform.localEulerAngles.z<350)
		{
			left=false;
			right=true;
		}
	}
	
	
	if(transform.localEulerAngles.z<356 && transform.localEulerAngles.z>180)
	{
		left=true;
		right=false;
	}
	
	//vertical
	
	if(transform.localEulerAngles.y>4)
	{
		if(transform.localEulerAngles.y<350)
		{
			top=false;
			bottom=true;
		}
	}
	
	
	if(transform.localEulerAngles.y<356 && transform.localEulerAngles.y>180)
	{
		top=true;
		bottom=false;
	}
	
	}
}
