/*
 * Scales the footerMain GUI texture at start by Screen.width/1280 while keeping its aspect ratio;
 * buttoncalculations fills the fields in order, and each step reads the results of the ones before
 * it.
 */
using UnityEngine;

public class objallignment : MonoBehaviour {
	
	float xval;
	
	float xdashval;
	
	float ydashval;
	
	float zval;
	
	GUITexture footerMain;
	
	void  Start () {
		
		print("this is executed");
		
		footerMain=GameObject.Find("footerMain").guiTexture;
		
		buttoncalculations(footerMain.gameObject.guiTexture.pixelInset.width,footerMain.gameObject.guiTexture.pixelInset.height,1280,480);
		
		// Width works out to Screen.width*w/1280 and height to Screen.width*h/1280, so a 200x50
		// inset on a 640-wide screen becomes 100x25.
		footerMain.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
	}
	
	void  Update () {
	}
	
	void  xfun ( float buttonwidth ,   float buttonheight  ){
		
		xval=buttonwidth/buttonheight;
	}
	
	void  xdashfun ( float buttonwidth ,   float pageres ,   float minscreen  ){
		
		xdashval=buttonwidth*minscreen/pageres;
	}
	
	void  ydashfun ( float minscreen ,   float xdashval  ){
		
		ydashval=minscreen/xdashval;
	}
	
	void  zfun (  ){
		
		zval=xval*ydashval;
	}
	
	void  buttoncalculations ( float buttonwidth ,   float buttonheight ,   float pageres ,   float minscreen  ){
		
		xfun(buttonwidth,buttonheight);
		
		xdashfun(buttonwidth,pageres,minscreen);
		
		// This must follow xdashfun because it is passed the xdashval that xdashfun just set.
		ydashfun(minscreen,xdashval);
		
		zfun();
	}
}
