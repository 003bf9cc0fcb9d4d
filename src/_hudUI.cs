using UnityEngine;
using System.Collections.Generic;
using RacingGameKit;

public class _hudUI : MonoBehaviour
{
    public GUISkin hudGUI;
    public GUISkin hudGUI1;
    public GUISkin hudGUI2;
    public float btnXpos = 10f, btnYpos = 10f, hieght = 100f, width = 100f;
	public string name = string.Empty;
	 /// <summary>
	 /// These assignments write only to the parameters, so the fields keep their values.
	 /// </summary>
	 public _hudUI(float x, float y, float w, float h, string names){
		
		 x = btnXpos;
		 y = btnYpos;
		 w = width;
		 h = hieght;
		 names = name;
		 
		}
    /// <summary>
    /// Static so other scripts can read the distance shown on the HUD.
    /// </summary>
    public static int roundedDistance = 0;//pos

    //Maintain Variables
    Race_Manager _RaceManager;
    List<Racer_Detail> RacerList;
    Racer_Detail PlayerDetails;
	

    bool PlayerChecked = false;
    //End Maintain Variables
    // Use this for initialization
    RaceUIMobileSample _instance;
    public float PlayerSpeed;
    double  distancee ;
    public static bool ShowWrongWay = false;
    public static float Timer_dallelix; //timer
    public static bool ShowAir = false; //airborn?
	
	
    void Start()
    {
        // Statics outlive a scene load, so each race resets them here.
        CarCollider.openGates = true;
        ShowAir = false;
        ShowWrongWay = false;
        distancee=0;
        currencyPickUp.coins = 0;
        PlayerChecked = false;

        _RaceManager = transform.GetComponent(typeof(Race_Manager)) as Race_Manager;
       
        _instance = transform.GetComponent("RaceUIMobileSample") as RaceUIMobileSample;//for playerspeed
        RacerList = _RaceManager.RegisteredRacers;
 
    }
    // Update is called once per frame
    void Update()
    {


        //Maintain
        //Do the above only once as the list will never destory
        if (!PlayerChecked)
        {
            // The loop does not break, so if more than one racer is a player, the last one wins.
            for (int i = 0; i < RacerList.Count; i++)
            {
                if (RacerList[i].IsPlayer == true)
                {
                    PlayerDetails = RacerList[i];
                    PlayerChecked = true;
                }
            }
        }
        
        //End Maintain

    }
    /// <summary>
    /// OnGUI can run several times per frame, and each call adds to distancee, so distance grows
    /// with the number of GUI events as well as with time.
    /// </summary>
    void OnGUI()
    {
        
        GUI.skin = hudGUI; // skin for gui
        // Font size scales with screen width: 1050 pixels wide gives size 30.
        GUI.skin.label.fontSize = Screen.width / 35;
        GUI.Label(new Rect(Screen.width / 1.74f, Screen.height / 250, 199.98f, 36.19f), "" + string.Format("{0:0}", _instance.PlayerSpeed));//player speed
        cameraView.vehSpeed = _instance.PlayerSpeed;

        GUI.Label(new Rect(Screen.width / 1.4f, Screen.height / 250, 199.98f, 36.19f), "" + _instance.FormatTime(_RaceManager.TimeTotal, false, 2));//format time 
        // Race time divided by 70, rounded to two places: 140 seconds gives 2.
        Timer_dallelix = (float)System.Math.Round(_RaceManager.TimeTotal / 70d, 2);
        // No distance builds up while going the wrong way or while the game is paused at timeScale
        // 0.
        if (!ShowWrongWay && Time.timeScale != 0)
        {
            // Each step grows with total race time, so the same speed adds more distance later in
            // the race. At speed 100 and 265 seconds, each call adds 1.
            distancee += _instance.PlayerSpeed * _RaceManager.TimeTotal / 26500;
        }

        roundedDistance = (int)System.Math.Round(distancee, 0);
        GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 270, 199.98f, 36.19f),": " +roundedDistance);
        GUI.skin = hudGUI2;
        GUI.skin.label.fontSize = Screen.width/35;
        GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 14, 199.98f, 36.19f), " : " + currencyPickUp.coins);
        }
    }
