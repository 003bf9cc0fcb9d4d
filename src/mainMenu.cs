/*
 * Lays out and animates the title menu. Awake scales the Play button, arrow and title GUITextures
 * by screen width over a 649-pixel reference. Start derives target x positions from the same
 * factor and tweens the elements in with iTween. Update tests each left-button release against the
 * Play button's screen rect and loads scene 1 on a hit.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {
	public GUITexture  arrow;
	public GUITexture  PlayBtn ;
	public GUITexture  title;
	public GUITexture  title2;
	public GUITexture  title3d;
	public GUITexture  bg;
	public GUITexture  break1;
	public GUITexture  break2;
	Vector3 _playPos;
	Vector3 _titlePos;
	Vector3 _titlePos2;
	Vector3 _arrowPos;
	Vector3 _title3dPos;
	float TexWidth,titleWidth,titleWidth2,title3dWidth,arrowWidth;
	
	float initialScreenWidth,initialScreenHieght,widthOffset,hightOffset;
	
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep ;
		initialScreenWidth = 649.000f;	
		initialScreenHieght = 649.000f;
		// Both factors divide Screen.width: on a 1298-pixel-wide screen each is 2, so a 100 by 50
		// inset becomes 200 by 100.
		widthOffset = Screen.width /	initialScreenWidth;
		hightOffset = Screen.width /	initialScreenHieght;
		
		Debug.Log ("afhkjahf " + widthOffset);
		
		PlayBtn.pixelInset = new Rect(PlayBtn.transform.position.x,PlayBtn.transform.position.y,PlayBtn.pixelInset.width * widthOffset,PlayBtn.pixelInset.height*hightOffset);
		title.pixelInset = new Rect(title.transform.position.x,title.transform.position.y,title.pixelInset.width * widthOffset,title.pixelInset.height*hightOffset);
		title2.pixelInset = new Rect(title2.transform.position.x,title2.transform.position.y,title2.pixelInset.width * widthOffset,title2.pixelInset.height*hightOffset);
		arrow.pixelInset = new Rect(arrow.transform.position.x,arrow.transform.position.y,arrow.pixelInset.width * widthOffset,arrow.pixelInset.height*hightOffset);
		title3d.pixelInset = new Rect(title3d.transform.position.x,title3d.transform.position.y,title3d.pixelInset.width * widthOffset,title3d.pixelInset.height*hightOffset);
	}

	void Start () 
	{
		_titlePos2 = new Vector2 (0.06f, 0.76f);
		
		TexWidth= Screen.width - PlayBtn.texture.width; 
		titleWidth = Screen.width - title.texture.width;
		arrowWidth=Screen.width - arrow.texture.width;
		titleWidth2 = Screen.width - title2.texture.width;
		title3dWidth = Screen.width - title3d.texture.width;
		
		// Screen width minus texture width, divided by the scale factor and then by screen width,
		// gives a viewport x; with a 1298-wide screen, a 200-pixel texture and factor 2 that is
		// 1098 / 2 / 1298 ≈ 0.42, and the Play tween adds 0.25.
		_playPos.x =  TexWidth/widthOffset / Screen.width;
		_titlePos.x = titleWidth/widthOffset / Screen.width;
		_titlePos.y = 0.06f;
		_arrowPos.x = arrowWidth/widthOffset / Screen.width;

		// The inset starts at minus half the screen on each axis, so the full-screen rect is
		// centred on the transform.
		bg.pixelInset = new Rect((Screen.width/2)*-1,(Screen.height/2)*-1,Screen.width,Screen.height);
		break1.pixelInset = new Rect ((Screen.width/2)*-1,(Screen.height/2)*-1, 398, 611);

		iTween.ScaleTo(title3d.gameObject, iTween.Hash("x", 0.01, "y", 0.01, "time",0.2, "delay", 0.2, "easetype", "easeInStrong"));

		iTween.MoveTo(PlayBtn.gameObject, iTween.Hash("x", _playPos.x + 0.25f, "time", 0.5, "delay", 1.5, "easetype", "easeInStrong"));
		// The title's target x is 0.06, read from _titlePos.y.
		iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.y, "time", 0.5, "delay", 0.5, "easetype", "easeInStrong"));
		iTween.MoveTo(title2.gameObject, iTween.Hash("x", _titlePos2.x, "y", _titlePos2.y,"time",0.5,"delay",0.5,"easetype","easeInStrong"));
		
			
	}
	


	void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Mouse0)) 
		{
			Mouseclicked (Input.mousePosition);
		}
	}

	
	void Mouseclicked(Vector3 pos)
	{
		if (PlayBtn.GetScreenRect().Contains (pos)) 
		{
			Application.LoadLevel(1);
		}
	}
	
	
}
