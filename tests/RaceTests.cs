/*
 * Runs races on lvl1 through Play and checks race setup, HUD text, driving physics, pickups, track
 * sections, cameras and sounds. Most tests start from Play.Race, which sets car 1 and loads lvl1,
 * then run commands in order. Many expected values are written as rates times counts of sixtieths
 * of a second, so each factor can be traced. Static values such as Time.timeScale,
 * _hudUI.ShowWrongWay and Input.mouseHeld are set and restored around the steps that need them.
 */
using System.Linq;
using RacingGameKit;
using RacingGameKit.RGKCar;
using UnityEngine;
using Xunit;

public class RaceTests {
	/// <summary>
	/// Each row pairs a mode string with the race type, player count and lap count it must produce.
	/// timeAttack is expected as an Eliminator race with 1 player and 1 lap. carUpgrade 3 must
	/// spawn Player3(Clone), and the first AI prefab must have 350 kW engine power.
	/// </summary>
	[Theory]
	[InlineData("circuit", RaceTypeEnum.Circuit, 6, 3)]
	[InlineData("lapknockout", RaceTypeEnum.LapKnockout, 6, 2)]
	[InlineData("timeAttack", RaceTypeEnum.Eliminator, 1, 1)]
	[InlineData("survival", RaceTypeEnum.Eliminator, 6, 2)]
	public void EachModeSetsUpItsRaceWithTheChosenCar (string mode, RaceTypeEnum type, int players, int laps) {
		Globalvar.gamestates = mode;
		Globalvar.carUpgrade = 3;
		Play.Do("load lvl1", "wait 0.1");
		Race_Manager race = Play.Find<Race_Manager>("_RaceManager");
		Assert.Equal(type, race.RaceType);
		Assert.Equal(players, race.RacePlayers);
		Assert.Equal(laps, race.RaceLaps);
		Assert.Equal("Player3(Clone)", Play.Find("Player").name);
		Assert.Equal(350, race.AIRacerPrefab[0].GetComponent<RGKCar_Setup>().EngineData.EngineMaxPowerKw);
	}

	[Fact]
	public void HudDrawsSpeedTimeDistanceAndCoins () {
		Play.Race();
		// After driving at 100, waiting 5 s and taking one coin, the drawn strings must end with
		// the speed 100, the time 0:05.15, the value 140 and the coin count 10.
		Play.Do("drive 100", "wait 5", "enter Coin1 Player");
		Assert.Contains(GUI.drawn, s => s.EndsWith(" 100"));
		Assert.Contains(GUI.drawn, s => s.EndsWith(" 0:05.15"));
		Assert.Contains(GUI.drawn, s => s.EndsWith(": 140"));
		Assert.Contains(GUI.drawn, s => s.EndsWith(" : 10"));
	}

	[Fact]
	public void NitroSpeedsUpBottomRightDrainsAndRecharges () {
		Play.Race();
		// A finger held at 100,600 for 0.5 s leaves the car still, so nitro is not triggered from
		// there.
		Play.Do("hold 100 600 0.5");
		Assert.Equal(0, Play.Find("Player").rigidbody.velocity.z, 2);
		Play.Press(1100, 100);
		Assert.True(Play.Find("nitroFire").activeSelf);
		Assert.True(Play.Find<GUITexture>("nitro_btn").enabled);
		Play.Do("hold 1100 100 0.5");
		// 25 * 31 / 60 ≈ 12.92 reads as 25 per second over 31 frames: the pressed frame plus 30
		// frames of hold. The tank loses 31/60 s out of a 1.15 s capacity, leaving about 0.551,
		// and the button width is 20 times that, about 11.02.
		Assert.Equal(25 * 31 / 60f, Play.Find("Player").rigidbody.velocity.z, 1);
		float left = RGKCar_Nitro.NitroleftInstance;
		Assert.Equal(1 - 31 / 60f / 1.15f, left, 1);
		Assert.Equal(20 * left, Play.Find<GUITexture>("nitro_btn").pixelInset.width, 1);
		// After 4 s unpressed the tank has regained 0.1, and the button and flame are hidden. A 1
		// s hold then empties the roughly 0.651 tank, so another 0.5 s adds no speed and the flame
		// stays off.
		Play.Do("wait 4");
		Assert.Equal(left + 0.1f, RGKCar_Nitro.NitroleftInstance, 2);
		Assert.False(Play.Find<GUITexture>("nitro_btn").enabled);
		Assert.False(Play.Find("nitroFire").activeSelf);
		Play.Press(1100, 100);
		Assert.True(Play.Find<AudioSource>("Player").isPlaying);
		Play.Do("hold 1100 100 1");
		float dry = Play.Find("Player").rigidbody.velocity.z;
		Play.Do("hold 1100 100 0.5");
		Assert.Equal(dry, Play.Find("Player").rigidbody.velocity.z);
		Assert.False(Play.Find("nitroFire").activeSelf);
	}

	[Fact]
	public void BrakePushesTheCarBackAndShowsItsIcon () {
		Play.Race();
		// Driving at 36 gives 10 along z (36 / 3.6). The brake's 13 frames (the press plus 12 of
		// the 0.2 s hold) at 50 per second remove 10.83, leaving about -0.83, a backward push. The
		// icon shows while pressed and hides on release.
		Play.Do("drive 36");
		Play.Press(100, 100);
		Assert.True(Play.Find<GUITexture>("break_bar").enabled);
		Play.Do("hold 100 100 0.2");
		Assert.Equal(10 - 50 * 13 / 60f, Play.Find("Player").rigidbody.velocity.z, 1);
		Assert.False(Play.Find<GUITexture>("break_bar").enabled);
	}

	[Fact]
	public void StayingAgainstASideDrainsHealthFlashesFireAndFailsOnce () {
		Play.Race();
		// The expected values count each stay as one frame of contact. Fire shows on the first and
		// is hidden after twelve, by which time the sound has run 11/60 s. Twelve frames against
		// 15 s of health leave 1 - 12/60/15 ≈ 0.9867. Staying again for 14.5 s keeps lvl1; 0.5 s
		// more loads levelFailed with crashNow set.
		Play.Do("stay Player side");
		Assert.True(Play.Find<Renderer>("fire").enabled);
		for (int i = 0; i < 11; i++) Play.Do("stay Player side");
		Assert.False(Play.Find<Renderer>("fire").enabled);
		Assert.Equal(11 / 60f, Play.Find<AudioSource>("Player").time, 3);
		Play.Do("exit Player side", "wait 1");
		float health = RGKCar_health.HealthLeftInstance;
		Assert.Equal(1 - 12 / 60f / 15, health, 3);
		Play.Do("stay Player side", "wait 14.5");
		Assert.Equal("lvl1", Application.loadedLevelName);
		Play.Do("wait 0.5");
		Assert.Equal("levelFailed", Application.loadedLevelName);
		Assert.True(PathChanger.crashNow);
	}

	[Fact]
	public void CrashAtSpeedSlowsTimeSwitchesCameraThenResetsTheCar () {
		Play.Race();
		// A side hit at 150 leaves time normal. After using some nitro and tapping 640,600, a hit
		// at 170 must slow time to 0.2 and switch to crashCamera. 2.5 s later time and camera
		// return, the car is stopped, nitro is above 0.99 and autoBoost is on.
		Play.Do("drive 150", "enter Player side");
		Assert.Equal(1, Time.timeScale);
		Play.Do("hold 1100 100 0.5", "tap 640 600", "drive 170", "enter Player side");
		Assert.Equal(0.2f, Time.timeScale);
		Assert.True(Play.Find<Camera>("crashCamera").enabled);
		Assert.False(Play.Find<Camera>("_GameCamera").enabled);
		Play.Do("wait 2.5");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Find<Camera>("crashCamera").enabled);
		Assert.True(Play.Find<Camera>("_GameCamera").enabled);
		Assert.Equal(0, Play.Find("Player").rigidbody.velocity.magnitude);
		Assert.True(RGKCar_Nitro.NitroleftInstance > 0.99f);
		Assert.True(Globalvar.autoBoost);
	}

	[Fact]
	public void CoinsCountTenComeBackAndTheBonusAddsAHundred () {
		Play.Race();
		// A second entry into Coin1 adds nothing, so coins stay at 10, and the coin mesh stays
		// hidden for 10 s. Coin2 while the wrong-way flag is set and Coin3 at time scale 0 must
		// also add nothing; both flags are restored straight after.
		Play.Do("enter Coin1 Player", "enter Coin1 Player");
		Assert.Equal(10, currencyPickUp.coins);
		Assert.False(Play.Find("coinMesh").activeSelf);
		Play.Do("wait 10");
		Assert.True(Play.Find("coinMesh").activeSelf);
		_hudUI.ShowWrongWay = true;
		Play.Do("enter Coin2 Player");
		_hudUI.ShowWrongWay = false;
		Time.timeScale = 0;
		Play.Do("enter Coin3 Player");
		Time.timeScale = 1;
		Assert.Equal(10, currencyPickUp.coins);
		// Currency is read just before the bonus, so the check holds whatever amount other tests
		// left.
		int currency = Globalvar.currency;
		Play.Do("enter CurrencyBonus Player");
		Assert.Equal(currency + 100, Globalvar.currency);
	}

	[Fact]
	public void PadsRefillNitroAndHealthSpawnerPlacesNitroBarrelExplodes () {
		Play.Race();
		// Entering the boost pad after 0.5 s of nitro use must raise the tank above 1, hide
		// padNitro for under 0.6 s and spawn an effect. An AI car entering disables the pad's
		// collider for under 0.6 s. The health pad adds 8/60 ≈ 0.133 to health lowered by a second
		// against the side.
		Play.Do("hold 1100 100 0.5", "enter BoostPad Player");
		Assert.True(RGKCar_Nitro.NitroleftInstance > 1);
		Assert.False(Play.Find("padNitro").activeSelf);
		Assert.True(GameObject.Find("effect(Clone)"));
		Play.Do("wait 0.6");
		Assert.True(Play.Find("padNitro").activeSelf);
		Play.Do("enter BoostPad AICar(Clone)");
		Assert.False(Play.Find<Collider>("BoostPad").enabled);
		Play.Do("wait 0.6");
		Assert.True(Play.Find<Collider>("BoostPad").enabled);
		Play.Do("stay Player side", "wait 1", "exit Player side");
		float health = RGKCar_health.HealthLeftInstance;
		Play.Do("enter CyvizaHealthPlace Player");
		Assert.Equal(health + 8 / 60f, RGKCar_health.HealthLeftInstance, 3);
		// The spawner's nitro must sit exactly at the spawner's position. A barrel hit parents its
		// explosion to Player, and the barrel is gone within 5.1 s.
		Assert.Equal(Play.Find("NitroSpawner").transform.position, Play.Find("nitro(Clone)").transform.position);
		Play.Do("collide Barrel Player");
		Assert.Equal(Play.Find("Player").transform, GameObject.Find("explosion(Clone)").transform.parent);
		Play.Do("wait 5.1");
		Assert.False(GameObject.Find("Barrel"));
	}

	[Fact]
	public void PathTriggersPlaceTheNextSectionAndResetThePassedOne () {
		Play.Race();
		// GetComponentsInChildren includes Obstacles0_1's own transform at index 0, so [1] is a
		// descendant. It is hidden here to check that passing sections restore it.
		GameObject hidden = Play.Find("Obstacles0_1").GetComponentsInChildren<Transform>()[1].gameObject;
		hidden.SetActive(false);
		// Section numbers follow the first four characters of the name: "Turn0".Substring(4) gives
		// "0", which names end marker p0 and trigger PathTrigger0. Each pass must place a
		// different Turn0 to Turn3 at the passed section's end marker and make it RunningCurve.
		// Each of the new section's four obstacle groups must keep exactly one enabled renderer.
		string passed = "Turn0";
		for (int i = 0; i < 8; i++) {
			Vector3 end = GameObject.Find("p" + passed.Substring(4)).transform.position;
			Play.Do("enter PathTrigger" + passed.Substring(4) + " ChasisCollider");
			GameObject placed = PathChanger.newCurve;
			Assert.NotEqual(passed, placed.name);
			Assert.InRange(int.Parse(placed.name.Substring(4)), 0, 3);
			Assert.Equal(end, placed.transform.position);
			Assert.Equal(placed, resetAllObstacles.RunningCurve);
			for (int g = 1; g <= 4; g++)
				Assert.Single(GameObject.Find("Obstacles" + placed.name.Substring(4) + "_" + g).GetComponentsInChildren<Renderer>(), r => r.enabled);
			passed = placed.name;
		}
		Assert.True(hidden.activeSelf);
		// After 15 s more, the next placed section is expected to be Turn4 to Turn8.
		Play.Do("wait 15");
		Play.Do("enter PathTrigger" + passed.Substring(4) + " ChasisCollider");
		Assert.InRange(int.Parse(PathChanger.newCurve.name.Substring(4)), 4, 8);
	}

	[Fact]
	public void CameraButtonCyclesViewsAndAirShowsAtSpeedOrBoost () {
		Play.Race();
		// The first tap gives view 1 at distance 15 and the second gives view 2. After the third,
		// the distance is 6.07 and the height 2. airEffect shows at 210 but not at 200, and also
		// at 0 while nitro is pressed.
		Race_Camera camera = Play.Find<Race_Camera>("_GameCamera");
		Play.Tap("camButton");
		Assert.Equal(1, camera.ActiveView);
		Assert.Equal(15, camera.GameCameraSettings.Distance);
		Play.Tap("camButton");
		Assert.Equal(2, camera.ActiveView);
		Play.Tap("camButton");
		Assert.Equal(6.07f, camera.GameCameraSettings.Distance);
		Assert.Equal(2, camera.GameCameraSettings.Height);
		Play.Do("drive 200", "wait 0.1");
		Assert.False(Play.Find("airEffect").activeSelf);
		Play.Do("drive 210", "wait 0.1");
		Assert.True(Play.Find("airEffect").activeSelf);
		Play.Do("drive 0", "wait 0.1");
		Play.Press(1100, 100);
		Play.Do("wait 0.1");
		Assert.True(Play.Find("airEffect").activeSelf);
		// Press leaves the finger down, so it is lifted here and not held into later tests.
		Input.mouseHeld = false;
	}

	[Fact]
	public void LapLineShowsLapTwoLapThreeAndFinishForASecond () {
		Play.Race();
		string[] banners = { "lap2", "lap3", "finish" };
		// ElementAtOrDefault(lap - 2) is null for lap 1, so no banner shows; laps 2 to 4 expect
		// lap2, lap3 and finish. Whichever banner shows must be gone 1.1 s later.
		for (int lap = 1; lap <= 4; lap++) {
			Play.Do("lap " + lap, "enter LapTrigger Player");
			foreach (string banner in banners) Assert.Equal(banner == banners.ElementAtOrDefault(lap - 2), Play.Find<GUITexture>(banner).enabled);
			Play.Do("wait 1.1");
			Assert.DoesNotContain(banners, banner => Play.Find<GUITexture>(banner).enabled);
		}
	}

	[Fact]
	public void WheelsSitOnTheGroundSpinWithRpmAndAntiRollLiftsTheGroundedSide () {
		Play.Race();
		GameObject wheel = Play.Find("WheelFL");
		// A wheel of radius 0.4 sits with its centre at 0.4. At 10 km/h, 2.778 m/s over a 2.513 m
		// rim is 1.105 turns a second, or 66.3 rpm. At 6 degrees per second per rpm over 6 frames,
		// the wheel turns about 39.8 degrees.
		Assert.Equal(0.4f, wheel.transform.position.y, 3);
		Play.Do("drive 10", "wait 0.1");
		float rpm = 10 / 3.6f / (2 * (float)System.Math.PI * 0.4f) * 60;
		Assert.Equal(6 * rpm * 6 / 60, wheel.transform.localEulerAngles.x, 1);
		// Placing the car at 4.5, 0.5, 5 must put WheelFR 0.3 below 0.5 and give the body an
		// upward speed.
		Play.Do("place 4.5 0.5 5");
		Assert.Equal(0.5f - 0.3f, Play.Find("WheelFR").transform.position.y, 3);
		Assert.True(Play.Find("Player").rigidbody.velocity.y > 0);
	}

	[Fact]
	public void SceneObjectsScrollSpinSwingTiltAndAdapt () {
		Play.Do("load menu", "wait 0.5");
		Assert.NotEqual(0, Play.Find("Main Camera").transform.eulerAngles.x);
		// After 0.5 s the menu wheel is at 2 × 31 = 62 degrees. The car's yaw is compared by sine,
		// because localEulerAngles lie in [0, 360) and a negative swing reads near 360.
		Assert.Equal(2 * 31, Play.Find("menuWheel").transform.eulerAngles.z, 1);
		float swing = 30 * Mathf.Sin(0.5f * Time.time) * Mathf.Deg2Rad;
		Assert.Equal(Mathf.Sin(swing), Mathf.Sin(Play.Find("menuCar").transform.localEulerAngles.y * Mathf.Deg2Rad), 3);
		Play.Do("tilt 1 0", "wait 0.5");
		Quaternion tilt = Play.Find("Background").transform.rotation;
		Assert.NotEqual(0, tilt.y);
		// After the tilt, the background must turn about y and stay a unit quaternion, so its dot
		// with itself is 1.
		Assert.Equal(1, Quaternion.Dot(tilt, tilt), 3);
		Play.Do("load Store", "tap 600 360");
		float yaw = Play.Find("Main Camera").transform.eulerAngles.y;
		Play.Do("swipe 600 360 700 360");
		// A 100-pixel swipe in the Store must turn the camera by 15 × 10 = 150 degrees, taken
		// modulo 360 to match eulerAngles.
		Assert.Equal((yaw + 15 * 10) % 360, Play.Find("Main Camera").transform.eulerAngles.y, 1);
		Play.Race();
		Assert.True(Play.Find<Renderer>("ArrowPanel").material.mainTextureOffset.x > 0);
		Play.Do("wait 1");
		// After 1 s the rotating track is at 13 × 67 / 60 ≈ 14.5 degrees, checked to whole
		// degrees.
		Assert.Equal(13 * 67 / 60f, Play.Find("RotatingTrack").transform.eulerAngles.z, 0);
		Assert.Equal(new Rect(0, 0, 1280, 80), Play.Find<GUITexture>("footerMain").pixelInset);
		Assert.Equal("Self-Illumin/Diffuse", Play.Find<Renderer>("Billboard").material.shader.name);
		Assert.NotNull(Play.Find("body").GetComponent<EasyflowObject>());
		Assert.NotNull(Play.Find("WheelRR").GetComponent<EasyflowObject>());
	}

	[Fact]
	public void GateTeleporterAndMenuMusicPlayTheirClips () {
		Play.Race();
		Play.Do("enter Gate side", "enter Teleporter Player");
		// Clips are checked by name: gate for the gate, teleport for the teleporter, and menu
		// music on SoundManager, still playing a second later.
		Assert.Equal("gate", Play.Find<AudioSource>("Gate").playing.name);
		Assert.Equal("teleport", Play.Find<AudioSource>("Teleporter").playing.name);
		Play.Do("load menu", "wait 0.1");
		Assert.Equal("menu music", Play.Find<AudioSource>("SoundManager").playing.name);
		Play.Do("wait 1");
		Assert.True(Play.Find<AudioSource>("SoundManager").isPlaying);
	}
}
