/*
 * Holds game-wide settings and state as static fields, so they persist across scene loads and any
 * script can read or set them directly.
 */
using UnityEngine;

public static class Globalvar  {
	
	public static string level=string.Empty;
	public static int levelno=4;
	public static string gamestates=string.Empty;	
	public static int currency;
	public static bool win;
	public static float camDist=3.5f;
	public static GameObject car;
	public static int bonus;
	public static int carUpgrade=1;
	public static int stars;
	public static bool autoBoost;
	public static bool hideHud=false;
	enum gamestate {
		circuit ,lapknock ,timeattack};
}
