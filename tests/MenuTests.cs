/*
 * Drives the menu scenes through Play as a player would, then checks what each screen shows and
 * which level it loads. Each test runs its commands in order and finds objects by name. Some tests
 * set static game state, such as Globalvar fields and PlayerPrefs, directly before or between
 * steps, and that state stays set for later tests. The asserted indices read 0 for menu, 1 for
 * modeSelect, 2 for trackSelect and 3 for garage.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void PlaySlidesInAndATapOnItLoadsModeSelect () {
		Play.Do("load menu");
		// The button's position is read before any wait and compared with its position after 2.5
		// s. It must start at or past the right edge and end fully inside it.
		float offScreen = Play.Find<GUITexture>("PlayBtn").GetScreenRect().x;
		Play.Do("wait 2.5");
		Rect play = Play.Find<GUITexture>("PlayBtn").GetScreenRect();
		Assert.True(offScreen >= Screen.width && play.x + play.width <= Screen.width);
		Play.Tap("PlayBtn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MuteSilencesAndShowsTheOffIconAcrossLevels () {
		// Mute must last across a reload: after going to modeSelect and back, the volume is still
		// 0 and the off icon shows. A second tap restores volume 1, so later tests start unmuted.
		Play.Do("load menu", "wait 0.1");
		Assert.False(Play.Find("sound_off").activeSelf);
		Play.Tap("mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Play.Find("sound_off").activeSelf);
		Play.Do("load modeSelect", "load menu", "wait 0.1");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Play.Find("sound_off").activeSelf);
		Play.Tap("mute");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Play.Find("sound_off").activeSelf);
	}

	[Fact]
	public void ModeSelectTurnsOnSwipesAndStartsTheFrontMode () {
		// The tap at 1000,360 stays on level 1, and the swipes that follow are expected to turn
		// the modes, with the front one below z = -7.5.
		Play.Do("load modeSelect", "wait 0.5", "tap 1000 360");
		Assert.Equal(1, Application.loadedLevel);
		// A right-to-left swipe brings survial to the front and moves career right of x = 4. The
		// reverse swipe brings career forward. One more right-to-left swipe returns to survial,
		// and the centre tap starts it as survival on level 2.
		Play.Do("swipe 900 360 400 360", "wait 2");
		Assert.True(Play.Find("survial").transform.position.z < -7.5f);
		Assert.True(Play.Find("career").transform.position.x > 4);
		Play.Do("swipe 400 360 900 360", "wait 2");
		Assert.True(Play.Find("career").transform.position.z < -7.5f);
		Play.Do("swipe 900 360 400 360", "wait 2");
		Play.Do("tap 640 360");
		Assert.Equal("survival", Globalvar.gamestates);
		Assert.Equal(2, Application.loadedLevel);
		Play.Do("load modeSelect", "wait 0.1");
		Play.Tap("home_btn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TrackSelectSwipesBetweenTracksAndLoadsTheCurrentOne () {
		// The tap at 1200,360 stays on trackSelect with the first track unlocked. Each swipe moves
		// to another track, and both tracks reached afterwards show the lock.
		Play.Do("load trackSelect", "wait 0.1", "tap 1200 360");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Play.Find<GUITexture>("lock").enabled);
		Play.Do("swipe 900 360 400 360", "wait 2");
		Assert.True(Play.Find<GUITexture>("lock").enabled);
		Play.Do("swipe 900 360 400 360", "wait 2", "swipe 400 360 900 360", "wait 2");
		Assert.True(Play.Find<GUITexture>("lock").enabled);
		Play.Tap("options");
		Assert.False(Play.Find<Camera>("Main Camera").enabled);
		Assert.True(Play.Find<GUITexture>("sound").enabled);
		Play.Tap("back");
		Assert.True(Play.Find<Camera>("Main Camera").enabled);
		Assert.False(Play.Find<GUITexture>("sound").enabled);
		Assert.Equal(2, Application.loadedLevel);
		// A centre tap is expected to set levelno 5 and open level 3.
		Play.Do("tap 640 360");
		Assert.Equal(5, Globalvar.levelno);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void OptionsToggleSoundAndMusicIcons () {
		Play.Do("load trackSelect", "wait 0.1");
		Play.Tap("options");
		// Each toggle is checked by its texture name, so two taps must return each icon to its on
		// state.
		Play.Tap("sound");
		Assert.Equal("soundOff", Play.Find<GUITexture>("sound").texture.name);
		Play.Tap("sound");
		Assert.Equal("soundOn", Play.Find<GUITexture>("sound").texture.name);
		Play.Tap("music");
		Assert.Equal("musicOff", Play.Find<GUITexture>("music").texture.name);
		Play.Tap("music");
		Assert.Equal("musicOn", Play.Find<GUITexture>("music").texture.name);
	}

	[Fact]
	public void GaragePagesBuysAndPlaysAnUnlockedCar () {
		Play.Do("load garage", "wait 0.1");
		Play.Tap("Next_veh");
		Play.Do("wait 1");
		// Next_veh slides AllVehicles to x = -12 within a second, checked to 2 decimals. It shows
		// a locked car whose play button is hidden and which a tap cannot start.
		Assert.Equal(-12, Play.Find("AllVehicles").transform.position.x, 2);
		Assert.True(Play.Find("Locked").activeSelf);
		Assert.False(Play.Find<Renderer>("play_btn").enabled);
		Play.Tap("play_btn");
		Assert.Equal(3, Application.loadedLevel);
		// With 4999 the buy leaves the car locked, while 50000 drops to 45000. The price is
		// therefore 5000, and the unlock is stored in PlayerPrefs.
		Globalvar.currency = 4999;
		Play.Tap("buy_btn");
		Assert.True(Play.Find("Locked").activeSelf);
		Globalvar.currency = 50000;
		Play.Tap("buy_btn");
		Assert.Equal(45000, Globalvar.currency);
		Assert.Equal("unlocked", PlayerPrefs.GetString(GameEnums.Vehicles2Unlockedd));
		Assert.False(Play.Find("Locked").activeSelf);
		Play.Tap("prev_veh");
		Play.Do("wait 1");
		Assert.Equal(0, Play.Find("AllVehicles").transform.position.x, 2);
		// Playing the bought second car sets carUpgrade 2 and passes through the Loading scene,
		// which reaches lvl2 within 0.3 s.
		Play.Tap("Next_veh");
		Play.Do("wait 1");
		Play.Tap("play_btn");
		Assert.Equal(2, Globalvar.carUpgrade);
		Assert.Equal("Loading", Application.loadedLevelName);
		Play.Do("wait 0.3");
		Assert.Equal("lvl2", Application.loadedLevelName);
		// With AllVehiclesUnlock set to "true", two pages forward must show no lock, and
		// Vehicles9Unlockedd must read "unlocked" without any purchase.
		PlayerPrefs.SetString(GameEnums.AllVehiclesUnlock, "true");
		Play.Do("load garage", "wait 0.1");
		for (int car = 2; car <= 3; car++) {
			Play.Tap("Next_veh");
			Play.Do("wait 1");
		}
		Assert.False(Play.Find("Locked").activeSelf);
		Assert.Equal("unlocked", PlayerPrefs.GetString(GameEnums.Vehicles9Unlockedd));
	}

	[Fact]
	public void StoreBrowsesBuysEquipsAndSaysWhenMoneyIsShort () {
		// The flag is read before the Store loads and written back afterwards, so it has the same
		// value after the load as before.
		bool hudHidden = Globalvar.hideHud;
		Play.Do("load Store", "wait 0.1");
		Globalvar.hideHud = hudHidden;
		Globalvar.currency = 10000;
		// With 10000, the previous car costs 5000 and is equipped at once. The car before it is
		// not bought from the remaining 5000; instead nomoney shows and hides again within 1.1 s.
		// Two taps on next reach a car offered as EQUIP, whose StoreCar1(Clone) model is in the
		// scene.
		Play.Tap("previous");
		Assert.Equal("BUY", Play.Find<GUIText>("buyText").text);
		Assert.True(Play.Find<GUITexture>("lock").enabled);
		Play.Tap("buy");
		Assert.Equal(5000, Globalvar.currency);
		Assert.Equal(5000, PlayerPrefs.GetInt("currency"));
		Assert.Equal("EQUIPED", Play.Find<GUIText>("buyText").text);
		Assert.False(Play.Find<GUITexture>("lock").enabled);
		Play.Tap("previous");
		Play.Tap("buy");
		Assert.Equal(5000, Globalvar.currency);
		Assert.True(Play.Find<GUIText>("nomoney").enabled);
		Play.Do("wait 1.1");
		Assert.False(Play.Find<GUIText>("nomoney").enabled);
		Play.Tap("next");
		Play.Tap("next");
		Assert.True(GameObject.Find("StoreCar1(Clone)"));
		Assert.Equal("EQUIP", Play.Find<GUIText>("buyText").text);
		Play.Tap("buy");
		Assert.Equal("EQUIPED", Play.Find<GUIText>("buyText").text);
	}

	[Fact]
	public void LoadingAnimatesItsDotsAndLoadsTheNamedLevel () {
		// An empty levelName keeps the Loading scene animating: "Loading." after 0.1 s grows to
		// "Loading..." after another 1.6 s. Setting a name then loads that level within 0.1 s.
		Loading.levelName = string.Empty;
		Play.Do("load Loading", "wait 0.1");
		Assert.Equal("Loading.", Play.Find<TextMesh>("loadingText").text);
		Play.Do("wait 1.6");
		Assert.Equal("Loading...", Play.Find<TextMesh>("loadingText").text);
		Loading.levelName = "lvl2";
		Play.Do("wait 0.1");
		Assert.Equal("lvl2", Application.loadedLevelName);
	}

	[Fact]
	public void RetryShowsTheLoadingOverlayAndLoadsTheLevelOrTheNextAfterAWin () {
		// With levelno 4, retry shows the overlay and loads level 4. In the win case, win is true
		// only while levelFailed loads and is false again before the tap, yet level 5 is expected,
		// so the value seen at load decides. Clearing it also keeps later tests from starting
		// after a win.
		Globalvar.levelno = 4;
		Play.Do("load levelFailed", "wait 0.1");
		GUITexture overlay = Play.Find<GUITexture>("Loading");
		Assert.False(overlay.enabled);
		Play.Tap("con_btn");
		Assert.True(overlay.enabled);
		Assert.Equal(4, Application.loadedLevel);
		Globalvar.win = true;
		Play.Do("load levelFailed", "wait 0.1");
		Globalvar.win = false;
		Play.Tap("con_btn");
		Assert.Equal(5, Application.loadedLevel);
	}
}
