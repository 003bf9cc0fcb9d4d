/*
 * Runs the vehicle shop. Start loads each car's lock state from PlayerPrefs into the static
 * carstatus array. Update raycasts mouse presses to scroll the car row, buy the shown car from
 * Globalvar.currency or start a race with it, then matches the lock sign, buy button and play
 * buttons to that car every frame. OnGUI draws its name, the balance and its price. shownVehicle
 * is the shared cursor, and clickable, cleared on each scroll and restored by clikablee, spaces
 * out scroll presses.
 */
using UnityEngine;
using System.Collections;

public class upgrade : MonoBehaviour {
	public static int CurrentVehicle = 1;
		public GUISkin hudGUI;
		public GameObject presentVehicle;
		public GameObject NextVehicle;
		Transform[] ts;
		public GameObject next_btn;
		public GameObject prev_btn;
		public static string[] carstatus = new string[10];
		/// <summary>
		/// Needs one price per car in car order, indexed by shownVehicle - 1; OnGUI shows it only
		/// from the second car on.
		/// </summary>
		public int[] coastofVehicle;
		public GameObject buy_btn;
		public AudioSource audio;
		public AudioClip buttonSound;
		GameObject currencyCost;
		GameObject lockedSign;
		GameObject buyButton;
		RaycastHit hit = new RaycastHit();
		Ray ray = new Ray();
		
		/// <summary>
		/// 1-based index of the shown car; carstatus, coastofVehicle and vehicleNames use
		/// shownVehicle-1.
		/// </summary>
		int shownVehicle = 1;
		public string[] vehicleNames;
		public GUISkin hudGUI2;
		bool clickable = true;

		public GameObject playBtn1;
		public GameObject playBtn2;
		public GameObject playBtn3;

	void Start () {

		// The ad call is skipped when no ad manager instance exists.
		if (OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd (GameState.MENU);
		}

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		audio.PlayOneShot (buttonSound);
	// The balance is set to 50000 on every Start.
	Globalvar.currency = 50000;
		currencyCost = GameObject.Find ("currency_cost");
		lockedSign = GameObject.Find ("Locked");
		buyButton = GameObject.Find ("buy_btn");
			presentVehicle = GameObject.Find("AllVehicles");
		clickable = true;
			
			ts = presentVehicle.gameObject.transform.GetComponentsInChildren<Transform>();
			prev_btn = GameObject.Find("prev_veh");
			next_btn = GameObject.Find("Next_veh");
		Globalvar.carUpgrade = 1;
		// The first car is always unlocked; for cars 2 to 9, any stored value other than
		// "unlocked" leaves the car locked.
		carstatus [0] = "unlocked";
				carstatus [1] = PlayerPrefs.GetString (GameEnums.Vehicles2Unlockedd);
				carstatus [2] = PlayerPrefs.GetString (GameEnums.Vehicles3Unlockedd);
				carstatus [3] = PlayerPrefs.GetString (GameEnums.Vehicles4Unlockedd);
				carstatus [4] = PlayerPrefs.GetString (GameEnums.Vehicles5Unlockedd);
				carstatus [5] = PlayerPrefs.GetString (GameEnums.Vehicles6Unlockedd);
				carstatus [6] = PlayerPrefs.GetString (GameEnums.Vehicles7Unlockedd);
				carstatus [7] = PlayerPrefs.GetString (GameEnums.Vehicles8Unlockedd);
				carstatus [8] = PlayerPrefs.GetString (GameEnums.Vehicles9Unlockedd);
		
		
		// When the all-unlock flag is "true", cars 2 to 9 are unlocked in memory and each of their
		// keys is saved as "unlocked".
		if (PlayerPrefs.GetString(GameEnums.AllVehiclesUnlock) == "true") {
			carstatus [1] = "unlocked";
			carstatus [2] = "unlocked";
			carstatus [3] = "unlocked";
			carstatus [4] = "unlocked";
			carstatus [5] = "unlocked";
			carstatus [6] = "unlocked";
			carstatus [7] = "unlocked";
			carstatus [8] = "unlocked";
			
			PlayerPrefs.SetString (GameEnums.Vehicles2Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles3Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles4Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles5Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles6Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles7Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles8Unlockedd, "unlocked");
			PlayerPrefs.SetString (GameEnums.Vehicles9Unlockedd, "unlocked");
		}
		
		// Once cars 2 to 9 are all unlocked, the flag is saved as well, so later Starts take the
		// branch above.
		if (carstatus [1] == "unlocked" && carstatus [2] == "unlocked" && carstatus [3] == "unlocked" && carstatus [4] == "unlocked" &&
			carstatus [5] == "unlocked" && carstatus [6] == "unlocked" && carstatus [7] == "unlocked" && carstatus [8] == "unlocked") {
			PlayerPrefs.SetString (GameEnums.AllVehiclesUnlock, "true");
		}
	
	}
	/// <summary>
	/// Re-enables scrolling 0.8 seconds after a Next or Prev press, which is longer than the
	/// 0.5-second row tween, so further presses are ignored until the row has settled.
	/// </summary>
	IEnumerator clikablee(){
		
		yield return new WaitForSeconds(0.8f);
		clickable = true;
			
	}
		

	void Update () {
			if (Input.GetMouseButtonDown (0)) 
			{
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				if(Physics.Raycast (ray,out hit))
				{
					// Tapping the shown car's own model, named "vehicle" plus its number, starts a
					// race the same way as play_btn, but only when that car is unlocked.
					if(hit.transform.name == "vehicle"+shownVehicle && carstatus[shownVehicle-1] == "unlocked"){
						Globalvar.carUpgrade = shownVehicle;
						Loading.loadNow = false;
						Loading.levelName = "lvl2";
						Application.LoadLevel("Loading");
					}
					// Buying subtracts the price and unlocks the car in memory; for example, a
					// balance of 50000 with a price of 20000 leaves 30000. Only the car's unlock
					// key is written to PlayerPrefs, not the balance.
					if(hit.transform.name == "buy_btn" && Globalvar.currency >= coastofVehicle[shownVehicle-1]){
						Globalvar.currency = Globalvar.currency - coastofVehicle[shownVehicle-1];
						carstatus [shownVehicle-1] = "unlocked";
						if(shownVehicle == 2)
						PlayerPrefs.SetString (GameEnums.Vehicles2Unlockedd,"unlocked");
						if(shownVehicle == 3)
						PlayerPrefs.SetString (GameEnums.Vehicles3Unlockedd,"unlocked");
						if(shownVehicle == 4)
						PlayerPrefs.SetString (GameEnums.Vehicles4Unlockedd,"unlocked");
						if(shownVehicle == 5)
						PlayerPrefs.SetString (GameEnums.Vehicles5Unlockedd,"unlocked");
						if(shownVehicle == 6)
						PlayerPrefs.SetString (GameEnums.Vehicles6Unlockedd,"unlocked");
						if(shownVehicle == 7)
						PlayerPrefs.SetString (GameEnums.Vehicles7Unlockedd,"unlocked");
						if(shownVehicle == 8)
						PlayerPrefs.SetString (GameEnums.Vehicles8Unlockedd,"unlocked");
						if(shownVehicle == 9)
						PlayerPrefs.SetString (GameEnums.Vehicles9Unlockedd,"unlocked");
					}
					
					if(hit.transform.name == "home_btn"){ 
					
						Application.LoadLevel("menu");
						
					}
					if(hit.transform.name == "store_btn"){ 
						
						Application.LoadLevel("Store");
						
					}
					if(hit.transform.name == "play_btn" && carstatus[shownVehicle-1] == "unlocked"){
						Globalvar.carUpgrade = shownVehicle;
						Loading.loadNow = false;
						Loading.levelName = "lvl2";
						Application.LoadLevel("Loading");
					}
					if (hit.transform.name == "Buy_pro")
					{
					}
					
					
					// Next moves the AllVehicles row 12 units left and advances shownVehicle. From
					// car 1 it also shifts the Prev button 12 right, and on reaching car 9 it
					// shifts the Next button itself 12 right.
					if(hit.transform.name == "Next_veh" && clickable){
						audio.PlayOneShot (buttonSound);
						clickable=false;
						StartCoroutine("clikablee");
						if(shownVehicle == 1) {
							iTween.MoveTo(prev_btn.gameObject, iTween.Hash("x", prev_btn.gameObject.transform.position.x + 12 , "time", 0.1,  "delay",0, "easetype", "easeInStrong"));
						}
						if(shownVehicle <= 9)
						{
							iTween.MoveTo(presentVehicle, iTween.Hash("x", presentVehicle.transform.position.x - 12, "time", 0.5 ,  "delay",0, "easetype", "easeInStrong"));
							shownVehicle = shownVehicle + 1;
						}
						if(shownVehicle >= 9) {
							iTween.MoveTo(hit.transform.gameObject, iTween.Hash("x", hit.transform.gameObject.transform.position.x + 12 , "time", 0.5,  "delay",0, "easetype", "easeInStrong"));
						}
						
					}
					
					// Prev mirrors Next: the row moves 12 right and shownVehicle drops by one. The
					// Next button shifts 12 left when leaving car 9, and the Prev button shifts 12
					// left on reaching car 1.
					if(hit.transform.name == "prev_veh" && clickable)
					{
						audio.PlayOneShot (buttonSound);
						clickable=false;
						StartCoroutine("clikablee");
						// ts[0] is the root transform, so ts[shownVehicle] is the shown car's child,
						// provided children are in car order.
						print(ts[shownVehicle].gameObject.transform.position.x+" :: "+shownVehicle);
						if(shownVehicle == 9) {
							iTween.MoveTo(next_btn.gameObject, iTween.Hash("x", next_btn.gameObject.transform.position.x - 12 , "time", 0.1f,  "delay",0, "easetype", "easeInStrong"));
						}
						if(shownVehicle <= 9)
						{
							iTween.MoveTo(presentVehicle, iTween.Hash("x", presentVehicle.transform.position.x + 12, "time", 0.5 ,  "delay",0, "easetype", "easeInStrong"));
							shownVehicle = shownVehicle - 1;
						}
						if(shownVehicle <= 1) {
							iTween.MoveTo(hit.transform.gameObject, iTween.Hash("x", hit.transform.gameObject.transform.position.x - 12 , "time", 0.5,  "delay",0, "easetype", "easeInStrong"));
						}
					}
					
				}
				
				
			}

			// Runs every frame, so the lock sign, buy button and play buttons follow the shown car
			// straight after a scroll or purchase.
			if (carstatus[shownVehicle-1] == "unlocked"){
				lockedSign.SetActive(false);
				buyButton.SetActive(false);
				playBtn1.renderer.enabled=true;
				playBtn2.renderer.enabled=true;
				playBtn3.renderer.enabled=true;
			}
			else 
			{
				lockedSign.SetActive(true);
				buyButton.SetActive(true);
				playBtn1.renderer.enabled=false;
				playBtn2.renderer.enabled=false;
				playBtn3.renderer.enabled=false;
			}
	
		
		
	}

	void OnGUI() {
		
		GUI.skin = hudGUI2;
		// Font sizes follow screen width: on a 1280-pixel-wide screen the name box uses 42 and the
		// currency box 32. These sizes are written into each skin's box style.
		GUI.skin.box.fontSize = Screen.width / 30;
		GUI.Box(new Rect(Screen.width / 1.50f,Screen.height/4.7f,Screen.width / 4,Screen.width/8),vehicleNames[shownVehicle-1]);

		GUI.skin = hudGUI;
		GUI.skin.box.fontSize = Screen.width / 40;
		GUI.Box(new Rect(Screen.width / 5.8f,Screen.height/6.7f,Screen.width / 6,Screen.width/30),string.Empty +Globalvar.currency);
		
		// The price box and the currency_cost object appear only from the second car on; on car 1
		// the object is hidden if it exists.
		if(shownVehicle-1 >= 1)
		{
			currencyCost.transform.gameObject.SetActive(true);
			GUI.Box(new Rect(Screen.width / 2.3f,Screen.height/1.4f,Screen.width / 6,Screen.width/30),string.Empty + coastofVehicle[shownVehicle-1]);
		}
		else if(currencyCost)
		{
			currencyCost.transform.gameObject.SetActive(false);
		}
		
	}
	
}
