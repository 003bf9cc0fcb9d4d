/*
 * Runs the mode-select screen. Each frame the four mode objects ease toward slots in positions,
 * and a mostly horizontal swipe rotates that slot array so they shift one place. A mouse release
 * over a collider nearer than z -7.5 picks by name: each mode writes Globalvar.gamestates and
 * loads scene 2, and home_btn loads scene 0. While the button is held, glow shows over
 * buttons-tagged colliders.
 */
using UnityEngine;

public class selectMode : MonoBehaviour {
	
	public GUITexture Levl1;
	public GUITexture Levl2;

	public GUITexture bg;
	
	public bool swiper;
	public float swiperCount;

	public GUITexture circuitMode;
	public GUITexture lapKnockout;
	public GUITexture timeAttack;

	public static string gameState;

	public GameObject Knockout;

	public GameObject career;

	public GameObject time;

	public GameObject survival;

	public GUISkin button;

	public Texture2D left;

	public Texture2D right;
	
	public Transform[] positions = new Transform[4];
	
	private bool touchflag;

	public GameObject glow;

	RaycastHit hit;
	Ray ray;
	bool touched;
	//swipe
	[SerializeField] public float speedBtn = 2.0f;
	private Vector2 firstPressPos ;
	private Vector2 secondPressPos ;
	private Vector2 currentSwipe;
	private Transform temp;
	
	// Use this for initialization
	void Start () {
		bg.pixelInset = new Rect ((Screen.width / 2) * -1, (Screen.height / 2) * -1, Screen.width, Screen.height);
		
		glow.renderer.enabled= false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Swipe runs before the click test, so a release that ends a swipe is also raycast as a
		// click.
		setPosition ();
		Swipe ();
		
		if (Input.GetKey (KeyCode.Mouse0)) {
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders with z below -7.5 count, so colliders at or behind that depth ignore
			// presses.
			if(Physics.Raycast(ray,out hit) && hit.collider.transform.position.z < -7.5f){
				if(hit.collider.tag == "buttons") {					
					touched = true;
					glow.renderer.enabled= true;
				}
			} else{	glow.renderer.enabled= false;}
		}

				
		
		if (Input.GetMouseButtonUp (0)) 
		{
			Debug.Log("clickde");
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray,out hit))
			{
				if(hit.collider.transform.position.z < -7.5f){
					switch (hit.collider.name)	{				
					case "career": 
								Debug.Log("circuit");
								Globalvar.gamestates = "circuit";
								Application.LoadLevel(2);
								break;
					
													
					case "knockout": 
								if (hit.collider.transform.position.z < 3f)
								{
									Globalvar.gamestates = "lapknockout";
									Application.LoadLevel(2);
								}
								break;
					case "survial":
								Globalvar.gamestates = "survival";
								Application.LoadLevel(2);
								break;
					case "time":
								Globalvar.gamestates = "timeAttack";
								Application.LoadLevel(2);
						break;
					case "home_btn":
								Application.LoadLevel(0);
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Lerp with factor Time.deltaTime * speedBtn closes a fixed share of the remaining gap each
	/// frame: at 60 fps and speed 2 that share is about 3.3 percent, so motion eases out.
	/// </summary>
	void setPosition(){
		Knockout.transform.position = Vector3.Lerp(Knockout.transform.position,positions[1].position, Time.deltaTime * speedBtn);
		career.transform.position = Vector3.Lerp(career.transform.position,positions[0].position, Time.deltaTime * speedBtn);
		
		time.transform.position = Vector3.Lerp(time.transform.position,positions[2].position, Time.deltaTime * speedBtn);
		
		survival.transform.position = Vector3.Lerp(survival.transform.position,positions[3].position, Time.deltaTime * speedBtn);
		
	}
	/// <summary>
	/// Shows the two level textures and hides the three mode textures; hide2screen does the
	/// reverse.
	/// </summary>
	void hide1screen(){
		Levl1.enabled = true;
		Levl2.enabled = true;
		circuitMode.enabled = false;
		lapKnockout.enabled = false;
		timeAttack.enabled = false;
	}
	void hide2screen(){
		Levl1.enabled = false;
		Levl2.enabled = false;
		circuitMode.enabled = true;
		lapKnockout.enabled = true;
		timeAttack.enabled = true;
	}
	
	public void Swipe()
	{	
		// firstPress.
		if (Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
		
		// SecondPress.
		if (Input.GetMouseButtonUp(0))
		{
			secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			
			// create a normalized vector of these calculations.
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			// After normalising, y between -0.5 and 0.5 means within about 30 degrees of
			// horizontal: a drag of (100, 40) becomes about (0.93, 0.37), a right swipe. A
			// zero-length press normalises to zero and matches neither direction.
			currentSwipe.Normalize();
			
			//swipe left.
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				swiper = true;
				Debug.Log("left swipe");
				
				// A left swipe moves every slot down one index, so career, which follows
				// positions[0], now heads to the old positions[1] slot, and the old first slot
				// wraps to index 3.
				temp = positions[0];
				positions[0] = positions [1];
				positions[1] = positions [2];
				positions[2] = positions [3];
				positions[3] = temp;
			}
			
			//swipe right.
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				swiper = true;
				
				Debug.Log("right swipe");
				
				temp = positions[3];
				positions[3] = positions [2];
				positions[2] = positions [1];
				positions[1] = positions [0];
				positions[0] = temp;
			}
			
			else {swiper = false;}
		}
	}
	
	
	
}
