/*
 * Configures the race manager on this object at Awake from global settings. Globalvar.gamestates
 * chooses the race type and, for most modes, the player and lap counts. Globalvar.carUpgrade
 * chooses which Resources prefab becomes the human racer. Every AI racer prefab then gets
 * enginepower as its engine maximum. A state string or upgrade number not listed leaves the
 * manager's existing values in place.
 */
using UnityEngine;
using RacingGameKit;
using RacingGameKit.RGKCar;

public class gamechange : MonoBehaviour {
	RacingGameKit.Race_Manager raceManager;
	public static int TotalDistance_dallelix=0;

 
	public float enginepower=350f;
	GameObject player;
	
     void Awake () {
		
		raceManager = (RacingGameKit.Race_Manager)gameObject.transform.GetComponent("Race_Manager");
		// The circuit case changes only the type and keeps the manager's own players and laps.
		// Both timeAttack and survival map to Eliminator: timeAttack uses one racer and one lap,
		// survival six racers and two laps.
		switch(Globalvar.gamestates){
			
			case "circuit":
				raceManager.RaceType = RacingGameKit.RaceTypeEnum.Circuit;
			break;
			case "lapknockout":
				raceManager.RaceType = RacingGameKit.RaceTypeEnum.LapKnockout;
					raceManager.RacePlayers =6;
				raceManager.RaceLaps=2;
				break;
			case "timeAttack":
				raceManager.RaceType  = RacingGameKit.RaceTypeEnum.Eliminator;
				raceManager.RacePlayers =1;
				raceManager.RaceLaps=1;
				break;
			case "survival":
				raceManager.RaceType  = RacingGameKit.RaceTypeEnum.Eliminator;
				raceManager.RacePlayers =6;
				raceManager.RaceLaps=2;
				break;
		}
		
		
		// Values 1 to 12 load the prefab named Player plus that number, so 7 loads Player7.
		// Resources.Load returns null when no such asset exists, and that null is then assigned as
		// the human prefab.
		switch(Globalvar.carUpgrade){
		case 1:	
			
			
			player = Resources.Load("Player1")as GameObject;
			
			 raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 2:
			player = Resources.Load("Player2")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 3:
			player = Resources.Load("Player3")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 4:
			player = Resources.Load("Player4")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 5:
			player = Resources.Load("Player5")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 6:
			player = Resources.Load("Player6")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 7:
			player = Resources.Load("Player7")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 8:
			player = Resources.Load("Player8")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 9:
			player = Resources.Load("Player9")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 10:
			player = Resources.Load("Player10")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
		case 11:
			player = Resources.Load("Player11")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;
			
		case 12:
			player = Resources.Load("Player12")as GameObject;
			
			  raceManager.HumanRacerPrefab = player;
			 
			
			break;


}
 
		// Sets every AI entry to the same enginepower, 350 by default. An entry without an
		// RGKCar_Setup component gives a null racerSetup and throws here.
		foreach (GameObject playerObject in raceManager.AIRacerPrefab){
			RacingGameKit.RGKCar.RGKCar_Setup racerSetup = (RacingGameKit.RGKCar.RGKCar_Setup)playerObject.GetComponent(typeof(RacingGameKit.RGKCar.RGKCar_Setup));
			racerSetup.EngineData.EngineMaxPowerKw = enginepower;
		}
	}
}
