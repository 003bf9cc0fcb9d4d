/*
 * Keeps the chosen car in a static field and enumerates the game's screen states.
 */
using UnityEngine;

public static class RaceManagerStaticData{
	
	
	public static GameObject SelectedCar;
}

public enum GameState {
	MENU = 1,
	GAME_PLAY = 2,
	LEVEL_COMPLETE = 3,
	LEVEL_FAIL = 4,
	SETTINGS = 5,
	STORE_PAGE = 6,
	LEVEL_SELECTION = 7,
	OTHERS = 8
}
