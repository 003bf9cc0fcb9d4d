// The game's levels, built in code as the engine would load them from its scenes: the objects,
// names, tags, colliders and wired fields that the scripts look up or use, with blank textures and
// clips. Prefabs (cars, effects and the Resources table's Player1 to Player12) are built once and
// held outside the scene.
using System.Linq;
using UnityEngine;
using RacingGameKit;
using RacingGameKit.RGKCar;
using RacingGameKit.TouchDrive;

public static class Levels {
	/// <summary>In build order: 0 to 3 the menus, 4 to 13 the tracks lvl1 to lvl10, then the levels loaded by name.</summary>
	public static readonly string[] Names = new[] { "menu", "modeSelect", "trackSelect", "garage" }
		.Concat(Enumerable.Range(1, 10).Select(i => "lvl" + i)).Concat(new[] { "Store", "Loading", "levelFailed" }).ToArray();

	/// <summary>
	/// Null until the first Build, so it also marks whether Prefabs has run; the prefabs then stay
	/// shared by every later load of the store and the races.
	/// </summary>
	static GameObject[] storeCars;
	static GameObject aiCar, effect, explosion, nitro;

	/// <summary>
	/// Game's loader hook calls this with the level's name; any name not matched below, which
	/// covers lvl1 to lvl10, builds the same race.
	/// </summary>
	public static void Build (string name) {
		if (storeCars == null) Prefabs();
		switch (name) {
			case "menu": Menu(); break;
			case "modeSelect": ModeSelect(); break;
			case "trackSelect": TrackSelect(); break;
			case "garage": Garage(); break;
			case "Store": Store(); break;
			case "Loading": LoadingScreen(); break;
			case "levelFailed": LevelFailed(); break;
			default: Race(); break;
		}
	}

	/// <summary>
	/// The position is local, so x, y and z are relative to the parent when one is given and world
	/// coordinates otherwise; the tag is set before parenting and defaults to "Untagged".
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>Gives the object a renderer.</summary>
	static GameObject Seen (GameObject go) {
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>
	/// Sets only the size and keeps the default centre; it returns the object so calls can be
	/// chained, as in Box(Seen(Obj(...)), ...).
	/// </summary>
	static GameObject Box (GameObject go, float x, float y, float z) {
		go.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A GUITexture at a viewport position with a blank texture of that size centred on it.</summary>
	static GUITexture Gui (string name, float x, float y, int width, int height, GameObject parent = null) {
		// x and y are viewport fractions, so values below 0 or above 1, like title's -0.5 or
		// PlayBtn's 1.2, put the texture off screen.
		GameObject go = Obj(name, x, y, 0, parent);
		// A zero scale removes the scale term from GetScreenRect, leaving the rect to the inset
		// alone: at 0.5, 0.5 and 64×64 on the 1280×720 screen that is 640 - 32, 360 - 32, so (608,
		// 328, 64, 64), and ScreenPoint gives 640, 360.
		go.transform.localScale = Vector3.zero;
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.texture = new Texture2D(width, height) { name = name };
		// Integer division: an odd width such as 511 gives an inset x of -255, so the rect sits
		// half a pixel off centre.
		texture.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return texture;
	}

	static AudioClip Clip (string name) {
		// A length of 1 means a source that Plays it reports isPlaying for one second of game
		// time, unless it loops.
		return new AudioClip { name = name, length = 1 };
	}

	static GameObject MainCamera (string name, float x, float y, float z) {
		// The MainCamera tag is what Camera.main looks for; it takes the first enabled camera so
		// tagged.
		GameObject go = Obj(name, x, y, z, null, "MainCamera");
		go.AddComponent<Camera>();
		return go;
	}

	static void Prefabs () {
		// StoreCar1 to StoreCar4 get these costs in order, so the first car costs 0.
		int[] prices = { 0, 5000, 20000, 60000 };
		storeCars = new GameObject[prices.Length];
		for (int i = 0; i < prices.Length; i++) {
			storeCars[i] = Seen(Engine.Prefab("StoreCar" + (i + 1)));
			storeCars[i].AddComponent<MeshFilter>();
			storeCars[i].AddComponent<carinfo>().carcost = prices[i];
		}
		// Player1 to Player12 are built the same way and differ only in name.
		for (int i = 1; i <= 12; i++) Resources.assets["Player" + i] = PlayerCar("Player" + i);
		aiCar = Box(Seen(Engine.Prefab("AICar")), 1.8f, 1, 4);
		aiCar.tag = "AI";
		// Race_Manager.Spawn instantiates at the prefab's own position, so this is where the AI
		// car appears.
		aiCar.transform.position = new Vector3(3, 0.5f, 10);
		aiCar.AddComponent<Rigidbody>();
		aiCar.AddComponent<RGKCar_Setup>();
		aiCar.AddComponent<overrideRigid>();
		effect = Seen(Engine.Prefab("effect"));
		explosion = Seen(Engine.Prefab("explosion"));
		nitro = Seen(Engine.Prefab("nitro"));
	}

	static GameObject PlayerCar (string name) {
		GameObject car = Box(Engine.Prefab(name), 1.8f, 0.5f, 4);
		car.tag = "Player";
		car.transform.position = new Vector3(0, 0.5f, 5);
		// The body box is 0.5 high and centred 0.75 up, so it spans y 0.5 to 1.0 above the car's
		// origin.
		car.GetComponent<BoxCollider>().center = new Vector3(0, 0.75f, 0);
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		Seen(Obj("body", 0, 0.75f, 0, car)).AddComponent<MeshFilter>();
		Box(Obj("ChasisCollider", 0, 0.75f, 0, car), 1.8f, 0.5f, 4);
		RGKCar_Nitro boost = car.AddComponent<RGKCar_Nitro>();
		boost.fire = Seen(Obj("nitroFire", 0, 0.5f, -2.2f, car));
		// The nitro fire starts hidden.
		boost.fire.SetActive(false);
		boost.NitroEffect = Seen(Obj("nitroEffect", 0, 0.5f, -2.5f, car));
		boost.Nitro_snd = Clip("nitro");
		boost.NitroLeft = 1;
		car.AddComponent<RGKCar_health>().HealthLeft = 1;
		collisionDetaction hits = car.AddComponent<collisionDetaction>();
		hits.fire = Seen(Obj("fire", 0, 1, 0, car));
		hits.collisionSound = Clip("collision");
		car.AddComponent<reverseCar>();
		car.AddComponent<crashDetection>();
		car.AddComponent<RGKCarUISpeedPush>();
		car.AddComponent<Racer_Register>();
		car.AddComponent<CanTeleport>();
		car.AddComponent<EasyFlow_DynamicObjectHandler>();
		string[] corners = { "FL", "FR", "RL", "RR" };
		WheelCollider[] wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++) {
			// i picks the corner: 0 FL at (-0.8, 1.3), 1 FR at (0.8, 1.3), 2 RL at (-0.8, -1.3), 3
			// RR at (0.8, -1.3).
			float x = i % 2 == 0 ? -0.8f : 0.8f, z = i < 2 ? 1.3f : -1.3f;
			wheels[i] = Obj("Collider" + corners[i], x, 0, z, car).AddComponent<WheelCollider>();
			// With the default suspension of 0.3, the ground ray reaches 0.7 below the wheel; a
			// car at y 0.5 reaches y -0.2, inside the first road box, which spans y -1 to 0. The
			// drive command's rpm uses this radius: 36 km/h is 10 m/s, and 10 / (2π·0.4) · 60
			// gives about 239 rpm.
			wheels[i].radius = 0.4f;
			GameObject wheel = Seen(Obj("Wheel" + corners[i], x, 0, z, car));
			wheel.AddComponent<MeshFilter>();
			wheel.AddComponent<RGK_BasicCar_Wheel>().CorrespondingCollider = wheels[i];
		}
		// Two anti-roll bars: the front pair, wheels 0 and 1, and the rear pair, wheels 2 and 3.
		for (int i = 0; i < 4; i += 2) {
			RGK_BasicCar_AntiRoll antiRoll = car.AddComponent<RGK_BasicCar_AntiRoll>();
			antiRoll.WheelLeft = wheels[i];
			antiRoll.WheelRight = wheels[i + 1];
		}
		return car;
	}

	static void Menu () {
		MainCamera("Main Camera", 0, 0, -10).AddComponent<cam>();
		mainMenu menu = Obj("mainMenu").AddComponent<mainMenu>();
		menu.bg = Gui("bg", 0.5f, 0.5f, 1280, 720);
		menu.break1 = Gui("break1", 0.5f, 0.5f, 398, 611);
		menu.title = Gui("title", -0.5f, 0.8f, 512, 96);
		menu.title2 = Gui("title2", -0.5f, 0.65f, 512, 64);
		menu.title3d = Gui("title3d", 0.5f, 0.45f, 256, 128);
		menu.arrow = Gui("arrow", 0.9f, 0.1f, 64, 64);
		menu.PlayBtn = Gui("PlayBtn", 1.2f, 0.2f, 128, 64);
		SoundManager sounds = Obj("SoundManager").AddComponent<SoundManager>();
		sounds.audio = sounds.gameObject.AddComponent<AudioSource>();
		sounds.Menu_snd = Clip("menu music");
		sounds.Button_snd = Clip("button");
		// With orthographic size 5 on 1280×720 the view is 17.78 by 10, so this button at 7.5, 4
		// maps in ScreenPoint to about (7.5/17.78 + 0.5)·1280 ≈ 1180 and (4/10 + 0.5)·720 = 648.
		mute button = Box(Seen(Obj("mute", 7.5f, 4, 0)), 1, 1, 1).AddComponent<mute>();
		button.sound_off_btn = Seen(Obj("sound_off", 0, 0, -0.1f, button.gameObject));
		Obj("Background", 0, 0, 20).AddComponent<cameraTilt>();
		Seen(Obj("menuCar", -4, -2, 5)).AddComponent<rotater2>();
		Seen(Obj("menuWheel", 4, -2, 5)).AddComponent<objectRotation>();
	}

	static void ModeSelect () {
		MainCamera("Main Camera", 0, 0, -20);
		GUITexture background = Gui("background", 0.5f, 0.5f, 1280, 720);
		// The same texture serves as bg for both selectLevel2 and selectMode.
		background.gameObject.AddComponent<selectLevel2>().bg = background;
		selectMode mode = Obj("selectMode").AddComponent<selectMode>();
		mode.bg = background;
		mode.glow = Seen(Obj("glow", 0, 0, -9.5f));
		// The four slots, front first: x and z. Only the front one is nearer than z -7.5.
		float[,] slots = { { 0, -9 }, { 5, -5 }, { 0, 0 }, { -5, -5 } };
		string[] names = { "career", "knockout", "time", "survial" };
		GameObject[] buttons = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			mode.positions[i] = Obj("slot" + i, slots[i, 0], 0, slots[i, 1]).transform;
			// Each button sits on its slot's starting spot and carries the "buttons" tag.
			buttons[i] = Box(Seen(Obj(names[i], slots[i, 0], 0, slots[i, 1], null, "buttons")), 3, 2, 1);
		}
		mode.career = buttons[0];
		mode.Knockout = buttons[1];
		mode.time = buttons[2];
		mode.survival = buttons[3];
		Box(Seen(Obj("home_btn", -7, 4, -9)), 1, 1, 1);
		Obj("swipe").AddComponent<swipeDetection>();
	}

	static void TrackSelect () {
		GameObject camera = MainCamera("Main Camera", 0, 0, -10);
		cameraTwin twin = camera.AddComponent<cameraTwin>();
		twin.place = new Transform[10];
		for (int i = 0; i < 10; i++) {
			// Camera place i sits 10 units in front of track lvl_(i+1), both at x = 10i; from
			// place 1 at x 0, lvl_3 at x 20 lies beyond the 17.78-wide view.
			twin.place[i] = Obj("place" + (i + 1), i * 10, 0, -10).transform;
			Box(Seen(Obj("lvl_" + (i + 1), i * 10, 0, 0)), 8, 5, 1);
		}
		twin.locked = Gui("locked", 0.5f, 0.5f, 128, 128);
		twin._lock = Gui("lock", 0.5f, 0.3f, 64, 64);
		twin.back = Gui("back", 0.05f, 0.92f, 64, 64);
		twin.home = Gui("home", 0.95f, 0.92f, 64, 64);
		// Parented to the camera, so it moves with it as the camera steps between places.
		Box(Seen(Obj("options", 7, -4, 5, camera)), 1.5f, 1, 1);
		// Shows the GUI while the track camera is off.
		Obj("GUI Camera", 0, -100, -10, null, "MainCamera").AddComponent<Camera>();
		GameObject overlay = Obj("OptionScreen");
		overlay.AddComponent<GUITexture>().texture = new Texture2D(640, 600);
		optionScreen options = overlay.AddComponent<optionScreen>();
		// The overlay sits at the origin, so its children's local positions are still viewport
		// fractions.
		options.moregames = Gui("moregames", 0.3f, 0.6f, 96, 96, overlay);
		options.sound = Gui("sound", 0.4f, 0.6f, 96, 96, overlay);
		options.music = Gui("music", 0.5f, 0.6f, 96, 96, overlay);
		options.reset = Gui("reset", 0.6f, 0.6f, 96, 96, overlay);
		options.soundOn = new Texture2D(96, 96) { name = "soundOn" };
		options.soundOff = new Texture2D(96, 96) { name = "soundOff" };
		options.musicOn = new Texture2D(96, 96) { name = "musicOn" };
		options.musicOff = new Texture2D(96, 96) { name = "musicOff" };
	}

	static void Garage () {
		MainCamera("Main Camera", 0, 0, -10);
		upgrade garage = Obj("Garage").AddComponent<upgrade>();
		garage.audio = garage.gameObject.AddComponent<AudioSource>();
		garage.buttonSound = Clip("button");
		// Nine costs, one for each of vehicle1 to vehicle9 below.
		garage.coastofVehicle = new[] { 0, 5000, 10000, 15000, 20000, 25000, 30000, 40000, 60000 };
		garage.vehicleNames = Enumerable.Range(1, 9).Select(i => "Car " + i).ToArray();
		GameObject all = Obj("AllVehicles");
		// The vehicles lie 12 apart along x, vehicle1 at 0 and vehicle9 at 96.
		for (int i = 1; i <= 9; i++) Box(Seen(Obj("vehicle" + i, 12 * (i - 1), 0, 0, all)), 4, 2, 1);
		Box(Seen(Obj("Next_veh", 6, 0, -1)), 1.5f, 1.5f, 1);
		Box(Seen(Obj("prev_veh", -18, 0, -1)), 1.5f, 1.5f, 1);
		Box(Seen(Obj("buy_btn", -3, -3, -1)), 2.5f, 1, 1);
		Seen(Obj("Locked", 0, 1.5f, -1));
		Obj("currency_cost", 0, -2, -1);
		garage.playBtn1 = Box(Seen(Obj("play_btn", 3, -3, -1)), 2.5f, 1, 1);
		// Children of play_btn, drawn 0.1 nearer the camera than it.
		garage.playBtn2 = Seen(Obj("playArrow", -0.5f, 0, -0.1f, garage.playBtn1));
		garage.playBtn3 = Seen(Obj("playLabel", 0.5f, 0, -0.1f, garage.playBtn1));
		Box(Seen(Obj("home_btn", -7.5f, 4, -1)), 1, 1, 1);
		Box(Seen(Obj("store_btn", 7.5f, 4, -1)), 1, 1, 1);
		Obj("AdsManager").AddComponent<OBMENOAdsManager>();
	}

	static void Store () {
		MainCamera("Main Camera", 0, 0, -10).AddComponent<MouseLook>();
		carSelection store = Obj("Store").AddComponent<carSelection>();
		store.cars = storeCars;
		store.spawbPos = Obj("spawnPoint", 0, -1, 0).transform;
		store.carUpgrades = Obj("carUpgrades");
		store.nomoney = Obj("nomoney").AddComponent<GUIText>();
		store.nomoney.text = "Not enough money";
		store._lock = Gui("lock", 0.5f, 0.6f, 64, 64);
		store._buy = Gui("buy", 0.5f, 0.15f, 200, 60);
		Obj("buyText", 0, 0, 0, store._buy.gameObject).AddComponent<GUIText>();
		// Each store button gets its own tag.
		Box(Seen(Obj("next", -7, 0, -1, null, "next_btn")), 1.5f, 1.5f, 1);
		Box(Seen(Obj("previous", 7, 0, -1, null, "pre_btn")), 1.5f, 1.5f, 1);
		Box(Seen(Obj("home", -7.5f, 4, -1, null, "home_btn")), 1, 1, 1);
		Box(Seen(Obj("back", -7.5f, -4, -1, null, "back_btn")), 1, 1, 1);
		Box(Seen(Obj("carInfo", 0, 4, -1)), 3, 1, 1).AddComponent<mouseOver>();
	}

	static void LoadingScreen () {
		MainCamera("Main Camera", 0, 0, -10);
		Obj("Loading").AddComponent<Loading>();
		loadRotater rotater = Seen(Obj("loadingIcon", 5, -3, 0)).AddComponent<loadRotater>();
		rotater.bg = Gui("loadingBg", 0.5f, 0.5f, 1280, 720).gameObject;
		rotater.loadingTxt = Obj("loadingText", 0, -3, 0).AddComponent<TextMesh>();
		Obj("AdsManager").AddComponent<MTSAdsManager>();
	}

	static void LevelFailed () {
		MainCamera("Main Camera", 0, 0, -10);
		GUITexture background = Gui("background", 0.5f, 0.5f, 1280, 720);
		background.gameObject.AddComponent<selectLevel2>().bg = background;
		// A second full-screen texture, named "Loading", on top of the background.
		Gui("Loading", 0.5f, 0.5f, 1280, 720);
		Obj("retry").AddComponent<selectLevel>();
		Box(Seen(Obj("con_btn", 0, -2, 0, null, "con_btn")), 3, 1, 1);
	}

	static void Race () {
		GameObject manager = Obj("_RaceManager");
		// The race gets a single AI prefab; Race_Manager.Start spawns each entry once.
		manager.AddComponent<Race_Manager>().AIRacerPrefab = new[] { aiCar };
		manager.AddComponent<RaceUIMobileSample>();
		manager.AddComponent<gamechange>();
		manager.AddComponent<_hudUI>();
		manager.AddComponent<AiControll>();
		GameObject camera = MainCamera("_GameCamera", 0, 3, -8);
		camera.AddComponent<Race_Camera>();
		cameraView view = camera.AddComponent<cameraView>();
		view.camImg = Gui("camButton", 0.95f, 0.9f, 64, 64);
		view.AirEffect = Seen(Obj("airEffect", 0, 0, 2, camera));
		Obj("_RGKTouchDriveManager").AddComponent<TouchDriveManager>();
		// Not tagged MainCamera, so Camera.main passes over it and finds _GameCamera.
		Obj("crashCamera", 6, 4, -10).AddComponent<Camera>();
		Obj("crashpos", 6, 4, -10, null, "crashpos");
		GUITexture nitroButton = Gui("nitro_btn", 0.85f, 0.2f, 64, 64);
		nitroButton.tag = "nitro_btn";
		nitroButton.gameObject.AddComponent<_boost>();
		Gui("break_bar", 0.15f, 0.2f, 64, 64).tag = "break_bar";
		Obj("_Skidmarks");
		Track();
		// The two walls stand at x ±5.5, just outside the 10-wide road, and run 120 long from z
		// -10 to 110 like the first road box.
		Box(Obj("side", 5.5f, 1, 50, null, "side"), 1, 2, 120);
		Box(Obj("side", -5.5f, 1, 50, null, "side"), 1, 2, 120);
		for (int i = 1; i <= 3; i++) {
			// Coins 1 to 3 sit in the middle of the road at z 15, 20 and 25.
			currencyPickUp coin = Box(Obj("Coin" + i, 0, 1, 10 + 5 * i), 1, 1, 1).AddComponent<currencyPickUp>();
			coin.gameObject.AddComponent<AudioSource>();
			coin.POINTS = Clip("points");
			coin.currency = Seen(Obj("coinMesh", 0, 0, 0, coin.gameObject));
		}
		Box(Obj("CurrencyBonus", 0, 1, 35), 4, 2, 1).AddComponent<currencyAssign>().effect = effect;
		foreach (string pad in new[] { "BoostPad", "CyvizaHealthPlace" }) {
			// Both pads use the same script; BoostPad sits at x -2 and CyvizaHealthPlace at x 2,
			// both at z 40.
			boost_level level = Box(Obj(pad, pad == "BoostPad" ? -2 : 2, 0, 40), 2, 1, 2).AddComponent<boost_level>();
			level.gameObject.AddComponent<AudioSource>();
			level.effects = effect;
			level.nitro = Seen(Obj("padNitro", 0, 0.5f, 0, level.gameObject));
			level.NitroSound = Clip("pickup");
		}
		Obj("NitroSpawner", 0, 1, 45).AddComponent<nitroPickUp>().nitro = nitro;
		Box(Seen(Obj("Barrel", 3, 0.5f, 50)), 1, 1, 1).AddComponent<barrelExplaosion>().explosion = explosion;
		// The lap trigger spans the 10-wide road at z 55.
		lapsDisplay laps = Box(Obj("LapTrigger", 0, 1, 55), 10, 4, 1).AddComponent<lapsDisplay>();
		laps.lap2 = Gui("lap2", 0.5f, 0.7f, 256, 64);
		laps.lap3 = Gui("lap3", 0.5f, 0.7f, 256, 64);
		laps.finish = Gui("finish", 0.5f, 0.7f, 256, 64);
		opengate gate = Box(Seen(Obj("Gate", 0, 2, 70)), 10, 4, 1).AddComponent<opengate>();
		gate.gameObject.AddComponent<AudioSource>();
		gate.GateSound = Clip("gate");
		teleportss teleporter = Box(Obj("Teleporter", 0, 1, 80), 4, 4, 1).AddComponent<teleportss>();
		teleporter.gameObject.AddComponent<AudioSource>();
		teleporter.teleportEnterAC = Clip("teleport");
		Obj("CrashOverlay", 1.21f, 0.77f, 1.45f).AddComponent<crashTween>();
		Seen(Obj("ArrowPanel", 0, 3, 30)).AddComponent<ArrowPanelAnimation>();
		Seen(Obj("RotatingTrack", 0, 0, 90)).AddComponent<rotateTrack>();
		Gui("footerMain", 0.5f, 0.05f, 1280, 80);
		Obj("Footer").AddComponent<objallignment>();
		Seen(Obj("Billboard", 8, 4, 60)).AddComponent<shaderChange>();
		Obj("Waypoints").AddComponent<waypoints>();
		Obj("PickUps").AddComponent<pickUpManager>();
		Obj("PositionBoard").AddComponent<posDisplayBoard>();
		Obj("GuiStyle").AddComponent<_guistyle>();
	}

	/// <summary>The endless track: sections Turn0 to Turn18, each with its end point, path trigger and four groups of four obstacles.</summary>
	static void Track () {
		for (int n = 0; n <= 18; n++) {
			// Turn0 starts at the origin and every later section 200 further on from z 1000, so
			// Turn1 is at 1200 and Turn18 at 4600.
			GameObject turn = Obj("Turn" + n, 0, 0, n == 0 ? 0 : 1000 + 200 * n);
			// The end point p sits 100 into its section and the path trigger 60 into it.
			Obj("p" + n, 0, 0, 100, turn);
			GameObject trigger = Box(Obj("PathTrigger" + n, 0, 1, 60, turn), 10, 4, 1);
			trigger.AddComponent<PathChanger>();
			trigger.AddComponent<resetAllObstacles>();
			for (int g = 1; g <= 4; g++) {
				// Groups 1 to 4 lie 15, 30, 45 and 60 into the section, each with obstacles at x
				// -3, -1, 1 and 3.
				GameObject group = Obj("Obstacles" + n + "_" + g, 0, 0, 15 * g, turn);
				for (int k = 0; k < 4; k++) Seen(Obj("obstacle" + k, 2 * k - 3, 0.5f, 0, group));
			}
			// Only Turn0 has a road box; the later sections have none.
			if (n == 0) Box(Obj("Road", 0, -0.5f, 50, turn), 10, 1, 120);
		}
	}
}
