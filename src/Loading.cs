using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public static bool loadNow;
	public static string levelName=string.Empty;
	
	GUITexture loadTexture;
	
	// Use this for initialization
	void Start () {
		// Keeps the screen on during loading.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		if(MTSAdsManager.Instance)
			MTSAdsManager.Instance.ShowAd(GameState.MENU);
		StartCoroutine("loadLevel");
	}
	
	// Update is called once per frame
	void Update () {
		// A progress of 1 means the level is fully available; loadNow becomes true only 0.1
		// seconds after Start.
		if(loadNow==true&&Application.GetStreamProgressForLevel(levelName)==1)
		{
			Application.LoadLevel(levelName);
		}	
		
	}
	IEnumerator loadLevel (){
		yield return new WaitForSeconds(0.1f);
		loadNow=true;
	}
	
	
}
