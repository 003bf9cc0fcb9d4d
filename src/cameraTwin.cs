/*
 * Drives a level-select screen. The camera eases toward place[index], horizontal drags step index
 * between 0 and 9, and clicking a level collider loads scene 3 only when the camera faces that
 * level. Each frame the lock texture is toggled from index. An options overlay made of the
 * GUITextures under OptionScreen is shown by disabling this camera and hidden again by the back
 * button.
 */
using UnityEngine;
using System.Collections.Generic;

public class cameraTwin : MonoBehaviour
{
    /// <summary>
    /// Selected level, 0 based; Swipe keeps it within 0..9, so place needs at least ten entries,
    /// and lvl_N matches index N-1.
    /// </summary>
    int index;
    public Transform[] place;//camera pos
    public Material[] levels;//for texture
    public float speed;
    Vector2 firstPressPos;
    Vector2 secondPressPos;
    Vector2 currentSwipe;

	public GUITexture locked;
    public GUITexture _lock;
    private float FadeMax;
    public float FadeTime = 2f;
    GameObject buttoncam;
    int lockNumber; //lock step
    GameObject optionScreen;
    GUITexture[] allChildren;
    float screenWidth;
    float screenHight;
    public GUITexture back;// back buttom
    public GUITexture home;// buttom texture
    string lockStatus;

    //returns whether its locked or not
    void lockStatusFn()
    {
        // Only indices 0 to 2 assign a value; higher ones keep the previous one, which is locked
        // because index moves one step at a time and must pass 2.
        switch (index)
        {
            case 0:
                lockStatus = "unlocked";
            break;
            case 1:
                lockStatus = "locked";
            break;
            case 2:
                lockStatus="locked";
            break;
        }
        lockStat();
    }

    void lockStat()
    {
        // This string compare drives only the _lock texture; the level loads in Update do not
        // consult it.
        if (lockStatus == "unlocked")
        {
            _lock.enabled = false;
            Debug.Log(_lock.enabled + "false or true");
        }
        else
        {
            _lock.enabled = true;
            Debug.Log(_lock.enabled + "true or false");
        }
    }

    // many vars
    static Dictionary<string, int> aw;
     

     
    // Use this for initialization
    void Start()
    {
        // Needs a GameObject named OptionScreen with a GUITexture; its children are cached once
        // and hidden until the options collider is hit.
        optionScreen = GameObject.Find("OptionScreen");
        screenHight = optionScreen.guiTexture.pixelInset.height;
        screenWidth = optionScreen.guiTexture.pixelInset.width;
        allChildren = optionScreen.GetComponentsInChildren<GUITexture>();
        foreach (GUITexture child in allChildren)
        {
            child.enabled = false;
        }
		
        locked.enabled = false;
        FadeMax = FadeTime;
        index = 0;
        // Overrides any speed set in the inspector.
        speed = 5.0f;
        locked.enabled = false;


    }
     
    // Update is called once per frame

    void Update()
    {

        // A single release runs Swipe, Mouseclicked and the raycast below in that order, so one
        // release can both step index and hit a button.
        Swipe();
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            Mouseclicked(Input.mousePosition);
        }
        // Eases rather than snaps: at speed 5 and 60 fps the factor is about 0.083, covering
        // roughly 8% of the remaining gap each frame.
        transform.position = Vector3.Lerp(transform.position, place[index].position,   speed * Time.deltaTime);
		
        if(Input.GetMouseButtonUp(0)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {

                switch (hit.collider.name)
                {
                    case "lvl_1":
                        // Each lvl_N loads scene 3 with levelno N+3, and only when index is N-1,
                        // so clicking a level not in view does nothing.
                        if (index == 0)
                        {
                            Globalvar.levelno = 4;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_2":
                        if (index == 1)
                        {
                            Globalvar.levelno = 5;
                            Application.LoadLevel(3);                          
                        }
                        break;
                    case "lvl_3":
                        if (index == 2)
                        {
                            Globalvar.levelno = 6;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_4":
                        if (index == 3)
                        {
                            Globalvar.levelno = 7;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_5":
                        if (index == 4)
                        {
                            Globalvar.levelno = 8;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_6":
                        if (index == 5)
                        {
                            Globalvar.levelno = 9;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_7":
                        if (index == 6)
                        {
                            Globalvar.levelno = 10;
                            Application.LoadLevel(3);			
                        }
                        break;
                    case "lvl_8":
                        if (index == 7)
                        {

                            Globalvar.levelno = 11;
                            Application.LoadLevel(3);
                        }
                        break;
                    case "lvl_9":
                        if (index == 8)
                        {
                            Globalvar.levelno = 12;
                            Application.LoadLevel(3);	
                        }
                        break;
                    case "lvl_10":
                        if (index == 9)
                        {
                            Globalvar.levelno = 13;
                            Application.LoadLevel(3);	
                        }
                        break;
                    // Back is handled by its screen rect in Mouseclicked instead.
                    case "back_btn":
                        break;
                    case "home_btn":
                        Application.LoadLevel(0);
                        break;
                    case "options":
                        Debug.Log("sdfjklsdf");
                        // A disabled camera marks the overlay as open; Mouseclicked checks this to
                        // decide whether back closes the overlay or leaves the scene.
                        this.camera.enabled = false;
                        foreach (GUITexture child in allChildren)
                        {
                            child.enabled = true;
                        }
                        break;
                }
			
			}
			
		}
        // Runs after Swipe so the lock texture reflects any index change made this frame.
        lockStatusFn();
    }
     

    public void Swipe()
    {
        if (Input.GetMouseButtonDown(0))
        {
           firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            Debug.Log("left swipe");
        }
        if (Input.GetMouseButtonUp(0))
        {
                secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                // The press-to-release vector is normalized; a release with no movement becomes
                // zero and changes nothing.
                currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
                currentSwipe.Normalize();

                // Normalized y within ±0.5 keeps drags within 30 degrees of horizontal; for
                // example, a drag of (-100, 40) gives about (-0.93, 0.37) and advances index.
                if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f && index < 9) // swipe right thingy
                {

                    index++;
                }
                
                if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
                {
                    Debug.Log("right swipe"); // swipe left thingy
                    if (index > 0)
                    {
                        index--;
                    }
                }
                
        }
        }
    void Mouseclicked(Vector3 pos) 
    {
		if(back.GetScreenRect().Contains(pos)){
			if(!this.camera.enabled){
				this.camera.enabled = true;
            foreach (GUITexture child in allChildren)
            {
                child.enabled = false;
			
            }
        }
            else{
                Application.LoadLevel(1);
            }
		}
		if(home.GetScreenRect().Contains(pos)){
			Application.LoadLevel(0);
		}
	}
}
