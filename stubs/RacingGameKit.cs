// Stand-in for the Racing Game Kit plug-in: the race manager, race camera, racer registry, car
// setup, touch drive manager and mobile race UI that the game's scripts call. No car physics and
// no AI: the manager spawns and lists the racers and counts race time from its Start, the camera
// steps through its views, the touch drive's reset button stops the player's car, and the UI
// formats times.
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace RacingGameKit {
	public enum RaceTypeEnum { Circuit, LapKnockout, Eliminator }

	public class Racer_Detail {
		public bool IsPlayer;
	}

	public class Race_Manager : MonoBehaviour {
		public RaceTypeEnum RaceType;
		public int RacePlayers = 6;
		public int RaceLaps = 3;
		public GameObject HumanRacerPrefab;
		public GameObject[] AIRacerPrefab = new GameObject[0];
		public List<Racer_Detail> RegisteredRacers = new List<Racer_Detail>();
		public float TimeTotal;
		public int RaceActiveLap = 1;

		void Start () {
			Spawn(HumanRacerPrefab, true);
			foreach (GameObject racer in AIRacerPrefab) Spawn(racer, false);
		}

		void Update () {
			TimeTotal += Time.deltaTime;
		}

		void Spawn (GameObject prefab, bool isPlayer) {
			Instantiate(prefab, prefab.transform.position, prefab.transform.rotation);
			RegisteredRacers.Add(new Racer_Detail { IsPlayer = isPlayer });
		}
	}

	public class CameraSettings {
		public float Distance = 6.07f;
		public float Height = 2;
	}

	public class Race_Camera : MonoBehaviour {
		public CameraSettings GameCameraSettings = new CameraSettings();
		public int CameraViews = 3;
		public int ActiveView;

		public void ChangeCamera () {
			ActiveView = (ActiveView + 1) % CameraViews;
		}
	}

	public class Racer_Register : MonoBehaviour {
	}

	namespace RGKCar {
		public class EngineSettings {
			public float EngineMaxPowerKw;
		}

		public class RGKCar_Setup : MonoBehaviour {
			public EngineSettings EngineData = new EngineSettings();
		}
	}

	namespace TouchDrive {
		public class TouchButton {
			public bool _IsPressed;
		}

		public class TouchDriveManager : MonoBehaviour {
			public TouchButton ResetButton = new TouchButton();

			void Update () {
				GameObject car = GameObject.FindGameObjectWithTag("Player");
				if (ResetButton._IsPressed && car) car.rigidbody.velocity = Vector3.zero;
			}
		}
	}
}

public class RaceUIMobileSample : MonoBehaviour {
	public float PlayerSpeed;
	public static bool StartRace_Dallelix;

	/// <summary>Minutes:seconds with the given decimals, or hours:minutes:seconds.</summary>
	public string FormatTime (float Seconds, bool ShowHours, int Decimals) {
		int minutes = (int)(Seconds / 60);
		string rest = (Seconds - minutes * 60).ToString(Decimals > 0 ? "00." + new string('0', Decimals) : "00", CultureInfo.InvariantCulture);
		return ShowHours ? minutes / 60 + ":" + (minutes % 60).ToString("00") + ":" + rest : minutes + ":" + rest;
	}
}
