/*
 * Shows a lap banner for one second when the Player crosses this trigger. It reads the race
 * manager's active lap at that moment and enables the lap 2, lap 3 or finish texture. Awake
 * requires a _RaceManager object in the scene.
 */
using UnityEngine;
using System.Collections;

public class lapsDisplay : MonoBehaviour {
	GameObject obj;
	private RacingGameKit.Race_Manager _RaceManager;
	public GUITexture lap2;
	public GUITexture lap3;
	public GUITexture finish;
	
	void Awake () {
		obj = GameObject.Find("_RaceManager");
		_RaceManager = (RacingGameKit.Race_Manager)obj.transform.GetComponent(typeof(RacingGameKit.Race_Manager));
			
	}
	
 
	void Start () {
		lap2.enabled = false;
		lap3.enabled = false;
		finish.enabled = false;
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag == "Player"){
						// The coroutine starts before the banner is chosen but waits one second,
						// so it hides whichever banner the switch enables.
						StartCoroutine("lapCount");
		int lapsDallelix = _RaceManager.RaceActiveLap;
		Debug.Log("lapsa "+ lapsDallelix);
		// An active lap of 2 shows lap2, 3 shows lap3 and 4 shows finish; lap 1 or anything above
		// 4 shows nothing.
		switch(lapsDallelix){
		case 2 :
			lap2.enabled = true;
			lapsDallelix=0;
			break;
		case 3 :
			lap3.enabled = true;
			lapsDallelix=0;
			break;
		case 4 :
			finish.enabled = true;
			lapsDallelix=0;
			break;
		default:
			break;
		}
		}
	}
	
	IEnumerator lapCount(){
			yield return new WaitForSeconds(1);
		lap2.enabled = false;
		lap3.enabled = false;
		finish.enabled = false;

			StopCoroutine ("lapCount");
	}
}
