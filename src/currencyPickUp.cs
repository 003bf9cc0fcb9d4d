/*
 * Handles a coin pickup on Player contact while the currency object is active. It hides that
 * object for 10 seconds, plays POINTS, and adds 10 to the static coins unless the wrong-way flag
 * is shown or time is paused.
 */
using UnityEngine;
using System.Collections;

public class currencyPickUp : MonoBehaviour {
	public GameObject currency;
	private GameObject currencyInstance;
	public static int coins;
	public static float Totalcoins;
	public AudioClip POINTS;

    void Start () {
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag == "Player"){
			try{
			if(currency.activeSelf == true){
				// The respawn coroutine runs on this component, so the coin reappears even though
				// the currency object itself is deactivated.
				StartCoroutine (respawn (currency));
				currency.SetActive(false);
			
					if(!_hudUI.ShowWrongWay && Time.timeScale!=0)
					{
					coins += 10;
					}
					audio.clip = POINTS;
					audio.Play ();
					// Sets the extra text flag when coins are 200 past a multiple of 300, such as
					// 200, 500 or 800; any other total clears it.
					if(coins%300==200){
						PathChanger.DisplayAdditionalText=true;
						
					}
					else{
						PathChanger.DisplayAdditionalText=false;
					}
		}
		}
			catch (UnassignedReferenceException){}
	}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so a slowed timeScale lengthens the 10-second respawn.
	/// </summary>
	IEnumerator respawn (GameObject cc){
				yield return new WaitForSeconds (10.0f);
				cc.SetActive(true);
		StopCoroutine ("respawn");
	}
}
