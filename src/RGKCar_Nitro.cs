/*
 * Handles a nitro boost. While the HUD is visible and the mouse button, Left Control or the
 * auto-boost flag is active, a pointer in the bottom-right quarter of the screen adds forward
 * acceleration, drains the nitro store and shows fire, an effect and a one-shot sound. With no
 * input at all, the effects switch off and the store slowly refills up to NitroLevel. Holding
 * input with the pointer elsewhere neither drains nor refills. The store and cap are static, so
 * every car with this component shares them. Start must run first to find the tagged button and
 * the camera.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Teldetix/Effects/Car Nitro")]
public class RGKCar_Nitro : MonoBehaviour
{
	GameObject nitro_btn;
    public static float NitroLevel;
	public float NitroLeft;
	public GameObject fire;
	GameObject _cameraInst;
	RacingGameKit.Race_Camera _camera;

	public Texture2D nitroImage;
	public GUISkin buttons;
	public static float NitroleftInstance;
	public AudioClip Nitro_snd;
	Vector3 pos;
	float xval;
	float xdashval;
	float ydashval;
	float zval;

	collisionDetaction NitroSndd_col;
	public GameObject NitroEffect;
	
    public float NitroBalance=1;
	public float NitroCoiffeciency=25;
	bool PlayOnce = true;
	void Start()
	{
		PlayOnce = true;
		
		nitro_btn = GameObject.FindGameObjectWithTag("nitro_btn");
		nitro_btn.guiTexture.enabled = false;
		Debug.Log(nitro_btn+"defining btn");
		// The static refill cap comes from NitroBalance, so with the default of 1 the store
		// refills to 1.
		NitroLevel = NitroBalance;
		_cameraInst = GameObject.Find("_GameCamera");
		_camera = _cameraInst.transform.GetComponent(typeof(RacingGameKit.Race_Camera)) as RacingGameKit.Race_Camera;
		NitroEffect.SetActive(false);
		NitroleftInstance = NitroLeft;
	}
      public static bool NitroEnable=false;
	  void Update()
	{
		if(!Globalvar.hideHud)
	  {
		if(Input.GetMouseButton (0)||Input.GetKey(KeyCode.LeftControl)||Globalvar.autoBoost) 
      {
		if(Globalvar.autoBoost)
		StartCoroutine("autoboost");
	  		if(Input.mousePosition.x > Screen.width/2)
			{
				if(Input.mousePosition.y <= Screen.height/2)
				{
					if (NitroleftInstance > 0)
      				{
				   		print ("boosting here"+NitroleftInstance); 
			
					   _hudUI.ShowAir = true;
					   // Turns pixel coordinates into 0 to 1 screen fractions, so x = 900 on a
					   // 1200-wide screen gives 0.75.
					   nitro_btn.guiTexture.transform.position=new Vector3(Input.mousePosition.x/Screen.width, Input.mousePosition.y/Screen.height,0);
				       // Acceleration ignores mass. With the defaults it adds 25 units per second
				       // squared.
				       rigidbody.AddForce(rigidbody.transform.forward*NitroCoiffeciency*Mathf.Clamp01(NitroBalance),ForceMode.Acceleration); 
				       // Drains 2/2.3, about 0.87, per second at NitroBalance 1, so a full store
				       // of 1 lasts about 1.15 seconds.
				       NitroleftInstance-= Time.deltaTime/2.3f*Mathf.Clamp01(NitroBalance)*2.0f;
		       
						nitro_btn.guiTexture.enabled = true;
			        	// Force still applies below 0.1, but the visuals turn off there.
			        	if(NitroleftInstance>0.1f){
				        	fire.SetActive(true);
				        NitroEffect.SetActive(true);
						// PlayOnce is set again whenever the store drops under 0.1 or input stops,
						// so each burst replays the sound.
						if( PlayOnce)
						{
							PlayOnce = false;
					 		audio.clip= Nitro_snd;
						    audio.Play ();
						}
						}
						else
						{
						fire.SetActive(false);
						NitroEffect.SetActive(false);
						PlayOnce = true;
						}
			        }
					else 
					{
						_hudUI.ShowAir = false;
					  nitro_btn.guiTexture.enabled = false;
					}
				}
			}
								
		  }
			else
			 {
				  fire.SetActive(false);
				  PlayOnce = true;
				  // Refills at 1/40 per second, about 40 seconds from empty to 1. The last step
				  // can go slightly over the cap.
				  if(NitroleftInstance < NitroLevel)
							{
								_hudUI.ShowAir = false;
								NitroEffect.SetActive(false);
							   nitro_btn.guiTexture.enabled = false;
							   NitroleftInstance+= Time.deltaTime/40;
							}
			 }   

	  }
	  

   }
   void xfun(float buttonwidth,float buttonheight)
   {
	    xval=buttonwidth/buttonheight;
   }
   void xdashfun (float buttonwidth,float pageres,float minscreen)
   {      
	    xdashval = buttonwidth * minscreen/pageres; 
   }
   void ydashfun (float minscreen,float xdashval)
   {
        ydashval = minscreen / xdashval; 
   }
   void zfun()
   {
        zval = xval * ydashval;  
   }
   /// <summary>
   /// Order matters: ydashfun reads xdashval and zfun reads xval and ydashval. The result is
   /// pageres/buttonheight. For example, width 200, height 100, pageres 800 and minscreen 400 give
   /// 2, 100, 4, then 8.
   /// </summary>
   void buttoncalculations (float buttonwidth,float buttonheight,float pageres,float minscreen)
   {
	  xfun (buttonwidth,buttonheight);
        xdashfun (buttonwidth,pageres,minscreen); 
        ydashfun (minscreen,xdashval);
        zfun ();
   }
   
   IEnumerator autoboost()
   {
   	   yield return new WaitForSeconds(2);
       Globalvar.autoBoost= false;
   }
}
