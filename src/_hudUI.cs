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
	 public _hudUI(float x, float y, float w, float h, string names){
		
		 btnXpos = x;
		 btnYpos = y;
		 width = w;
		 hieght = h;
		 name = names;
		 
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
    double  distance ;
    public static bool ShowWrongWay = false;
    public static float Timer_dallelix; //timer
    public static bool ShowAir = false; //airborn?
	
	
    void Start()
    {
        // Statics outlive a scene load, so each race resets them here.
        CarCollider.openGates = true;
        ShowAir = false;
        ShowWrongWay = false;
        distance=0;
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
    /// OnGUI runs for several events per frame; distance grows only on the Repaint, once a frame.
    /// </summary>
    void OnGUI()
    {
        
        GUI.skin = hudGUI; // skin for gui
        // Font size scales with screen width: 1050 pixels wide gives size 30.
        GUI.skin.label.fontSize = Screen.width / 35;
        GUI.Label(new Rect(Screen.width / 1.74f, Screen.height / 250, 199.98f, 36.19f), string.Format("{0:0}", _instance.PlayerSpeed));//player speed
        cameraView.vehSpeed = _instance.PlayerSpeed;

        GUI.Label(new Rect(Screen.width / 1.4f, Screen.height / 250, 199.98f, 36.19f), _instance.FormatTime(_RaceManager.TimeTotal, false, 2));//format time 
        // Race time divided by 70, rounded to two places: 140 seconds gives 2.
        Timer_dallelix = (float)System.Math.Round(_RaceManager.TimeTotal / 70d, 2);
        // No distance builds up while going the wrong way or while the game is paused at timeScale
        // 0.
        if (!ShowWrongWay && Time.timeScale != 0 && Event.current.type == EventType.Repaint)
        {
            // Metres travelled this frame: the speed is in km/h.
            distance += _instance.PlayerSpeed / 3.6f * Time.deltaTime;
        }

        roundedDistance = (int)System.Math.Round(distance, 0);
        GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 270, 199.98f, 36.19f),": " +roundedDistance);
        GUI.skin = hudGUI2;
        GUI.skin.label.fontSize = Screen.width/35;
        GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 14, 199.98f, 36.19f), " : " + currencyPickUp.coins);
        }
    }
