/*
 * Builds a continuing track by moving pre-placed sections. When the car's chassis enters this
 * trigger, it picks a section number from a range set by the HUD timer and moves section TurnN to
 * the current anchor point. It then makes that section's trigger and anchor pN current for the
 * next pass. Current section, trigger and anchor live in static fields shared by every
 * PathChanger. It also shows one random obstacle in each of the new section's obstacle groups.
 */
using UnityEngine;
using System.Collections;
public class PathChanger : MonoBehaviour {
	
    GameObject curve0 ;
	GameObject curve1 ;
	GameObject curve2 ;
	GameObject p2;
    int nextCurveNum;
	int keptFallingPath;
    public static GameObject newCurve;
	public static GameObject pathHidded;
	public static GameObject mainRef_dallelix =null;

	public static GameObject CurrentCurveTrigger ;
	public static int newCurveName;
	public static int LastCurveNum;
	Transform tempObj;public static Vector3 tempPos;
	public static string pathTrig;
	public static int Pnum;
	GameObject ChildFallingPath1;
	GameObject ChildFallingPath2;

	public static bool crashNow;
	public static GameObject Main_pathChanger;
	public static bool DisplayAdditionalText;
	GameObject tempobj;
	int maxPath = 3;
	int minPath = 1;
    void Start () {
		DisplayAdditionalText=false;
		crashNow=false;
        curve0 = GameObject.Find("Turn0");
		curve1 = GameObject.Find("Turn1");
		curve2 = GameObject.Find("Turn2");
		p2= GameObject.Find("P2");
		mainRef_dallelix=GameObject.Find("p0");
		newCurve=GameObject.Find("Turn0");
		CurrentCurveTrigger =GameObject.Find("PathTrigger0");

	   nextCurveNum= 0;
	   keptFallingPath=0;
	   LastCurveNum=0;

    }
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.name=="ChasisCollider"){
				// Higher timer values give higher section numbers: a timer of 0.5 reaches the
				// second branch, giving sections 4 to 8, and at 2 or above any of 0 to 18 can
				// come. Random.Range with ints excludes its upper bound, so maxPath+1 makes
				// maxPath itself possible.
				if (_hudUI.Timer_dallelix <0.2f) {
				maxPath=3;
				minPath =0;
				}
				else if (_hudUI.Timer_dallelix <0.6f) {
				maxPath=8;minPath =4;
				}
				else if (_hudUI.Timer_dallelix <1.2f) {
				maxPath=12;minPath =9;
				}
				else if (_hudUI.Timer_dallelix <2f) {
				maxPath=18;minPath =13;
				} else  {maxPath =18;minPath =0;}
				print(currencyPickUp.coins%2+"timer "+_hudUI.Timer_dallelix);
				nextCurveNum= Random.Range(minPath,maxPath+1);
				// Either 1 or 2: the falling path that stays.
				keptFallingPath =Random.Range(1,3);
                // Section objects are named TurnN, so skipping the four-letter prefix gives the
                // number of the section placed last: Turn12 gives 12.
                newCurveName= int.Parse( newCurve.name.Substring(4, newCurve.name.Length-4));
				// Trigger names need at least 12 characters here; for PathTriggerA5 the branch
				// below takes the text from index 11, A5, and uses anchor pA5.
				pathTrig =this.transform.name.Substring(0,12);
				if(pathTrig =="PathTriggerA"){
				print((this.transform.name.Substring(11, this.transform.name.Length-11))+" : aa");
				mainRef_dallelix=GameObject.Find("p"+this.transform.name.Substring(11, this.transform.name.Length-11));
				}
				if(this.transform.name=="PathTrigger77"){
				mainRef_dallelix=GameObject.Find("p77");
				}
				// Avoids reusing the section just placed; with maxPath 8, a pick of 8 becomes 9 and
				// then 7.
				if(nextCurveNum == newCurveName)
				{
					nextCurveNum=nextCurveNum+1;
					if(nextCurveNum>=maxPath+1){
						nextCurveNum=nextCurveNum-2;
					}
				}
				print("Coming obj is "+nextCurveNum);
				newCurve=GameObject.Find("Turn"+nextCurveNum);
				
				
				// The anchor is lifted one level before the new section moves, so moving a parent
				// cannot drag it along. It then goes under the parent of the trigger that is still
				// current, which must happen before that trigger is replaced below.
				mainRef_dallelix.transform.parent= mainRef_dallelix.transform.parent.parent;
				newCurve.transform.position = mainRef_dallelix.transform.position;
				mainRef_dallelix.transform.parent= CurrentCurveTrigger.transform.parent;
				
				
				// From here on the new section's trigger and anchor pN are current, so the next
				// entry places a section at pN.
				CurrentCurveTrigger =GameObject.Find("PathTrigger"+nextCurveNum);
				mainRef_dallelix=GameObject.Find("p"+nextCurveNum);
				
			
				
				// A section may have up to four obstacle groups; absent ones give null and are
				// skipped.
				GameObject g1 = GameObject.Find("Obstacles"+nextCurveNum+"_1");
				GameObject g2 = GameObject.Find("Obstacles"+nextCurveNum+"_2");
				GameObject g3 = GameObject.Find("Obstacles"+nextCurveNum+"_3");
				GameObject g4 = GameObject.Find("Obstacles"+nextCurveNum+"_4");
				//deactivating the falling pcath
				if(ChildFallingPath1){
					if(keptFallingPath==1){
						ChildFallingPath2.gameObject.SetActive(false);
						pathHidded = ChildFallingPath2;
					}else{ 
					
						ChildFallingPath1.gameObject.SetActive(false);
						pathHidded =ChildFallingPath1;
				}}
				
				//obstacle1
				if(g1){
					// GetComponentsInChildren lists the group's own transform first, so indices 1
					// to 4 are its children. One is picked, all four are hidden, then the pick is
					// shown; each group needs at least four child transforms.
					int r = Random.Range(1,5);
					Transform[] childs = g1.gameObject.GetComponentsInChildren<Transform>();
					 tempObj = childs[r];
				print(tempObj+" :1: ts "+r);
					childs[1].gameObject.renderer.enabled =false;
					childs[2].gameObject.renderer.enabled =false;
					childs[3].gameObject.renderer.enabled =false;
					childs[4].gameObject.renderer.enabled =false;
					tempObj.gameObject.renderer.enabled =true;
						//set true the obstacle
				}
				//obstacle2
				if(g2){
					int r = Random.Range(1,5);
					Transform[] childs = g2.gameObject.GetComponentsInChildren<Transform>();
					 tempObj = childs[r];
					 print(tempObj+" :1: ts "+r);
					childs[1].gameObject.renderer.enabled =false;
					childs[2].gameObject.renderer.enabled =false;
					childs[3].gameObject.renderer.enabled =false;
					childs[4].gameObject.renderer.enabled =false;
					tempObj.gameObject.renderer.enabled =true;
						//set true the obstacle
				}
				
				//obstacle3
				if(g3){
					int r = Random.Range(1,5);
					Transform[] childs = g3.gameObject.GetComponentsInChildren<Transform>();
					 tempObj = childs[r];
					childs[1].gameObject.renderer.enabled =false;
					childs[2].gameObject.renderer.enabled =false;
					childs[3].gameObject.renderer.enabled =false;
					childs[4].gameObject.renderer.enabled =false;
					tempObj.gameObject.renderer.enabled =true;
						//set true the obstacle
				}
				//obstacle4
					if(g4){
					int r = Random.Range(1,5);
					Transform[] childs = g4.gameObject.GetComponentsInChildren<Transform>();
					 tempObj = childs[r];
					print(tempObj+" :1: ts "+r);
					childs[1].gameObject.renderer.enabled =false;
					childs[2].gameObject.renderer.enabled =false;
					childs[3].gameObject.renderer.enabled =false;
					childs[4].gameObject.renderer.enabled =false;
					tempObj.gameObject.renderer.enabled =true;
						//set true the obstacle
				}
			}
			
   }
   
 
/// <summary>
/// After 50.5 seconds, activates whatever obstacle tempObj holds at that moment, which is the last
/// one picked.
/// </summary>
IEnumerator resetObstacle()
{
         yield return new WaitForSeconds(50.5f);
         tempObj.gameObject.SetActive(true);
}
  IEnumerator ActiveBridge(GameObject obj)
{
         yield return new WaitForSeconds(50.5f);
       obj.gameObject.SetActive(true);
}

/// <summary>
/// Translating by down times -10 moves the shared path changer 10 units up in its local space.
/// </summary>
IEnumerator keepActive()
{
         yield return new WaitForSeconds(0.5f);
		Main_pathChanger.gameObject.transform.Translate(Vector3.down*(-10));
    
}
	

}
