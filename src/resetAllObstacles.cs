/*
 * Reactivates the obstacles of the current curve when the car's chassis enters the trigger, then
 * moves on to the next curve. The current curve is kept in a static field that starts at Turn0 and
 * is replaced by PathChanger.newCurve after each pass.
 */
using UnityEngine;

public class resetAllObstacles : MonoBehaviour {

	public static GameObject RunningCurve;
	public static int RunningCurveName;
	
	// Use this for initialization
	void Start () {

	
		RunningCurve=GameObject.Find("Turn0");
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter(Collider obj){
		
		if(obj.gameObject.name=="ChasisCollider")
		{
			print("Now curve updated :: "+RunningCurve.name);
			
			// Drops the four-character prefix and parses the rest, so "Turn12" gives 12; a
			// remainder that is not a number throws FormatException.
			RunningCurveName=int.Parse((RunningCurve.name).Substring(4,RunningCurve.name.Length-4));
			
			print ("curve name substring :: "+RunningCurveName);
			
			
			// Each curve has up to four groups, Obstacles12_1 to Obstacles12_4 for curve 12, and
			// any group that is not found is skipped below.
			GameObject thisObstacles_1= GameObject.Find("Obstacles"+RunningCurveName+"_1");
			
			GameObject thisObstacles_2= GameObject.Find("Obstacles"+RunningCurveName+"_2");
			
			GameObject thisObstacles_3= GameObject.Find("Obstacles"+RunningCurveName+"_3");

			GameObject thisObstacles_4= GameObject.Find("Obstacles"+RunningCurveName+"_4");
			
			if (thisObstacles_1) 
			{
				// Passing true includes inactive children, and index 0 is the group root itself,
				// so indexes 1 to 3 are its first three descendants; a group with fewer than three
				// throws.
				Transform[] childrens1 = thisObstacles_1.GetComponentsInChildren<Transform>(true); 
				
				print(childrens1.Length+" :: length");
				
				childrens1[1].gameObject.SetActive(true);
				
				childrens1[2].gameObject.SetActive(true);
				
				childrens1[3].gameObject.SetActive(true);
				
			}
			if (thisObstacles_2) 
			{
				Transform[] childrens2 = thisObstacles_2.GetComponentsInChildren<Transform>(true); 
				
				print(childrens2.Length+" :: 2length");
				
				childrens2[1].gameObject.SetActive(true);
				
				childrens2[2].gameObject.SetActive(true);
				
				childrens2[3].gameObject.SetActive(true);
			}

			if (thisObstacles_3) 
			{
				Transform[] childrens3 = thisObstacles_3.GetComponentsInChildren<Transform>(true); 
				
				print(childrens3.Length+" :: 3length");
				
				childrens3[1].gameObject.SetActive(true);
				
				childrens3[2].gameObject.SetActive(true);
				
				childrens3[3].gameObject.SetActive(true);
			}

			if (thisObstacles_4) 
			{
				Transform[] childrens4 = thisObstacles_4.GetComponentsInChildren<Transform>(true); 
				
				print(childrens4.Length+" :: 4length");
				
				childrens4[1].gameObject.SetActive(true);
				
				childrens4[2].gameObject.SetActive(true);
				
				childrens4[3].gameObject.SetActive(true);
			}

			// This is set after the reset so that the pass just made used the curve the car was
			// leaving.
			RunningCurve=PathChanger.newCurve;
			
			print ((PathChanger.newCurve)+"  Now curve updated  "+RunningCurve);
		}
	}
	
}
