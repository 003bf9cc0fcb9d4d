/*
 * Each frame, writes this car's speed into the race manager's RaceUIMobileSample, found once at
 * start, so the HUD can show it.
 */
using UnityEngine;

public class RGKCarUISpeedPush : MonoBehaviour {

	private RaceUIMobileSample RGKActiveUI;

	// Use this for initialization
	void Start () {
		GameObject RacemanagerObj = GameObject.Find("_RaceManager");
        
        if (RacemanagerObj != null)
        {
			RGKActiveUI = RacemanagerObj.GetComponent(typeof(RaceUIMobileSample)) as RaceUIMobileSample;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
        if(RGKActiveUI != null)
        {
			// Multiplies metres per second by 3.6 to get kilometres per hour, so 10 m/s becomes
			// 36.
			RGKActiveUI.PlayerSpeed =  rigidbody.velocity.magnitude * 3.6f;
		}
	}
}
