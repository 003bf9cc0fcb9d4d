/*
 * Handles camera view switching and an air effect during a race. Start keeps the screen awake,
 * shows a menu ad if the ads manager exists, and caches this camera's Race_Camera into a static
 * field. Update turns AirEffect on or off from a HUD flag or the static vehSpeed, and routes left
 * clicks to MouseClicked. Clicks on camImg step through views using a counter, with backView
 * restoring a closer setting.
 */
using UnityEngine;

public class cameraView : MonoBehaviour {
	public GUITexture camImg;
	public static bool TiltingMode = true;
	public static RacingGameKit.Race_Camera _racecam;
	private int count = 0;
	void Start () {
		// Keeps the screen from dimming during a race.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (OBMENOAdsManager.Instance != null)
        {
            OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
        }
        _racecam = (RacingGameKit.Race_Camera)this.camera.transform.GetComponent(typeof(RacingGameKit.Race_Camera));
		AirEffect.SetActive(false);
	}
 
	GameObject Dallelix_buttonsLeft;
	GameObject Dallelix_buttonsRight;
	GameObject dummyLeft;
	GameObject dummyRight;
	public GameObject AirEffect;
	public static float vehSpeed;
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            MouseClicked(Input.mousePosition);
            Debug.Log("clicked");
        }
        // The effect is on at vehSpeed 210 or above, or whenever _hudUI.ShowAir is set; at 209
        // with no air flag it is off.
        if (_hudUI.ShowAir || vehSpeed >= 210)
        {
            AirEffect.SetActive(true);
        }
        else {
            AirEffect.SetActive(false);
        }

       
	}

    void MouseClicked(Vector3 pos)
    {
        if (camImg.GetScreenRect().Contains(pos))
        {
            // Every click on the image first sets a far distance and height, then the counter
            // decides between ChangeCamera and backView.
            _racecam.GameCameraSettings.Distance = 15;
            _racecam.GameCameraSettings.Height = 5;
            Globalvar.camDist= 3.5f;
            count++;
            Debug.Log("count" + count);
            // With count starting at 0, the first two clicks call ChangeCamera. The third click
            // resets count to 0 and applies the back view, so the views cycle every three clicks.
            if (count <= 2)
            _racecam.ChangeCamera();
            else
            {
                count = 0;
                backView();
                Debug.Log("countIn" + count);
            }
        }
    }

    void backView()
    {
        _racecam.GameCameraSettings.Distance = 6.07f;
        _racecam.GameCameraSettings.Height = 2;
        Globalvar.camDist = 6.07f;
    }
}
