// The example that does the engine's part for the game's scripts on the stand-in engine: it builds
// each level in code when Application.LoadLevel asks for it (Levels.cs), reads a player's commands
// from standard input, one per line, feeds them in as input and runs the frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using RacingGameKit;

public static class Game {
	const string Usage = "commands: tap X Y | swipe X1 Y1 X2 Y2 | hold X Y S | key NAME S | tilt X Y | wait S"
		+ " | enter|stay|exit|collide A B | drive KMH | place X Y Z | lap N | load LEVEL | show NAME | gui";

	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>A 1280×720 screen, the levels and their loader, then level 0.</summary>
	public static void Start () {
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Levels = Levels.Names;
		Engine.Build = name => {
			Console.WriteLine("scene: " + name + " (" + Application.loadedLevel + ")");
			Levels.Build(name);
		};
		Command("load 0");
	}

	public static void Command (string line) {
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float[] n = words.Skip(1).Select(w => { float f; return float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0; }).ToArray();
		try {
			switch (words[0]) {
				case "tap": Pointer(n[0], n[1], true); Pointer(n[0], n[1], false); break;
				case "swipe": Pointer(n[0], n[1], true); Pointer(n[2], n[3], false); break;
				case "hold":
					Input.mousePosition = new Vector3(n[0], n[1], 0);
					Input.mouseHeld = true;
					Run(n[2]);
					Pointer(n[0], n[1], false);
					break;
				case "key":
					KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
					Input.keysHeld.Add(key);
					Run(n[1]);
					Input.keysHeld.Remove(key);
					Engine.Frame();
					break;
				case "tilt": Input.acceleration = new Vector3(n[0], n[1], 0); Engine.Frame(); break;
				case "wait": Run(n[0]); break;
				case "enter": Touch(words[1], words[2], "OnTriggerEnter"); break;
				case "stay": Touch(words[1], words[2], "OnTriggerStay"); break;
				case "exit": Touch(words[1], words[2], "OnTriggerExit"); break;
				case "collide": Touch(words[1], words[2], "OnCollisionEnter"); break;
				case "drive":
					GameObject car = Find("Player");
					if (car) {
						car.rigidbody.velocity = car.transform.forward * (n[0] / 3.6f);
						foreach (WheelCollider wheel in car.GetComponentsInChildren<WheelCollider>()) wheel.rpm = n[0] / 3.6f / (2 * (float)Math.PI * wheel.radius) * 60;
					}
					Engine.Frame();
					break;
				case "place": Find("Player").transform.position = new Vector3(n[0], n[1], n[2]); Engine.Frame(); break;
				case "lap": Find("_RaceManager").GetComponent<Race_Manager>().RaceActiveLap = (int)n[0]; Engine.Frame(); break;
				case "load":
					int index;
					if (int.TryParse(words[1], out index)) Application.LoadLevel(index); else Application.LoadLevel(words[1]);
					Engine.Frame(); // the level loads at the end of this frame
					Engine.Frame(); // and its scripts start in this one
					break;
				case "show": Show(string.Join(" ", words.Skip(1))); break;
				case "gui": foreach (string drawn in GUI.drawn) Console.WriteLine(drawn); break;
				default: Console.WriteLine(Usage); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException) {
			Console.WriteLine(Usage);
		}
	}

	/// <summary>Puts the pointer at X,Y with the button held or not, then runs one frame.</summary>
	static void Pointer (float x, float y, bool held) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseHeld = held;
		Engine.Frame();
	}

	static void Run (float seconds) {
		for (int i = Math.Max(1, (int)Math.Round(seconds * 60)); i > 0; i--) Engine.Frame();
	}

	/// <summary>Sends a trigger or collision message to the scripts on A with B's collider, then runs one frame.</summary>
	static void Touch (string a, string b, string message) {
		GameObject receiver = Find(a), other = Find(b);
		if (!receiver || !other) return;
		receiver.SendMessage(message, message == "OnCollisionEnter" ? (object)new Collision(other.collider) : other.collider);
		Engine.Frame();
	}

	/// <summary>The scene object of that name, inactive ones too; "Player" is the object tagged Player.</summary>
	public static GameObject Find (string name) {
		GameObject found = name == "Player" ? GameObject.FindGameObjectWithTag("Player") : Engine.All().Find(go => go.name == name);
		if (!found) Console.WriteLine("no object " + name);
		return found;
	}

	static void Show (string name) {
		GameObject go = Find(name);
		if (!go) return;
		Console.WriteLine(go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", euler " + go.transform.eulerAngles);
		if (go.guiTexture) Console.WriteLine("  GUITexture enabled " + go.guiTexture.enabled + ", texture " + (go.guiTexture.texture ? go.guiTexture.texture.name : "none") + ", screen rect " + go.guiTexture.GetScreenRect());
		GUIText text = go.GetComponent<GUIText>();
		TextMesh mesh = go.GetComponent<TextMesh>();
		if (text) Console.WriteLine("  text \"" + text.text + "\", enabled " + text.enabled);
		if (mesh) Console.WriteLine("  text \"" + mesh.text + "\"");
		if (go.renderer) Console.WriteLine("  Renderer enabled " + go.renderer.enabled);
		if (go.camera) Console.WriteLine("  Camera enabled " + go.camera.enabled);
		if (go.audio) Console.WriteLine("  AudioSource " + (go.audio.isPlaying ? "playing " + go.audio.clip.name + " at " + go.audio.time.ToString("0.00") + " s" : "silent"));
		if (go.rigidbody) Console.WriteLine("  velocity " + go.rigidbody.velocity + ", " + Math.Round(go.rigidbody.velocity.magnitude * 3.6f) + " km/h");
		if (!Camera.main || go.guiTexture) return;
		Vector2 point = ScreenPoint(go);
		Console.WriteLine("  screen point (" + Math.Round(point.x) + ", " + Math.Round(point.y) + ")");
	}

	/// <summary>Where to tap the object: the centre of its GUITexture, else where the main camera sees it.</summary>
	public static Vector2 ScreenPoint (GameObject go) {
		if (go.guiTexture) {
			Rect r = go.guiTexture.GetScreenRect();
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		Camera main = Camera.main;
		float height = main.orthographicSize * 2, width = height * Screen.width / Screen.height;
		Vector3 d = go.transform.position - main.transform.position;
		return new Vector2((d.x / width + 0.5f) * Screen.width, (d.y / height + 0.5f) * Screen.height);
	}
}
