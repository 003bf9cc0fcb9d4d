// Stand-in for the Unity engine (4.x API): the built-in components and assets the game's scripts
// use. Nothing is rendered, simulated or heard: each holds its state so a script's result can be
// read back; rigidbodies take forces as velocity, wheels find the ground by a raycast.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Shader : Object {
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object {
		public Shader shader;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] materials = { new Material() };

		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class MeshFilter : Component { }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public bool freezeRotation;

		/// <summary>Changes the velocity by the force over this frame's time; positions are not integrated.</summary>
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) {
			velocity += (mode == ForceMode.Acceleration ? force : force / mass) * Time.deltaTime;
		}
		public void AddForceAtPosition (Vector3 force, Vector3 position) { AddForce(force); }
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct WheelHit {
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f, suspensionDistance = 0.3f, steerAngle;
		/// <summary>Set by whatever drives the car.</summary>
		public float rpm;

		/// <summary>Grounded when a ray down from the wheel's centre meets a collider within suspension and radius.</summary>
		public bool GetGroundHit (out WheelHit hit) {
			RaycastHit ground;
			bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius);
			hit = new WheelHit { point = ground.point };
			return grounded;
		}
	}

	/// <summary>What OnCollisionEnter receives: the other object.</summary>
	public class Collision {
		public Collision (Collider collider) { this.collider = collider; }

		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Engine.Active()) {
					Camera c = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			float height = orthographicSize * 2, width = height * Screen.width / Screen.height;
			Vector3 offset = new Vector3((position.x / Screen.width - 0.5f) * width, (position.y / Screen.height - 0.5f) * height, 0);
			return new Ray(transform.position + offset, Vector3.forward);
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute, loop;
		/// <summary>The clip last started, by Play or PlayOneShot; nothing is heard.</summary>
		public AudioClip playing;
		AudioClip played;
		float started;

		/// <summary>Whether the clip that Play started is still running: a looping one never ends. One-shots don't count, as in Unity.</summary>
		public bool isPlaying { get { return played != null && (loop || Time.time < started + played.length); } }
		/// <summary>Seconds into the clip that Play started.</summary>
		public float time { get { return isPlaying && played.length > 0 ? (Time.time - started) % played.length : 0; } }

		public void Play () { playing = played = clip; started = Time.time; }
		public void PlayOneShot (AudioClip clip) { playing = clip; }
	}

	public class AudioListener : Behaviour {
		public static float volume = 1;
	}

	/// <summary>Placed by its transform: position in viewport fractions, scale in screen fractions, plus the pixel inset.</summary>
	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect () {
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour {
		public string text = string.Empty;
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle(), box = new GUIStyle();
	}

	public enum EventType { Repaint = 7, Layout = 8 }

	/// <summary>The GUI event that OnGUI is called for; each frame has a Layout and a Repaint.</summary>
	public class Event {
		public static Event current;
		public EventType type;
	}

	public static class GUI {
		static GUISkin chosen, standard = new GUISkin();

		/// <summary>What Label and Box drew in this frame's OnGUI, for the host to show.</summary>
		public static readonly List<string> drawn = new List<string>();

		/// <summary>Null stands for the default skin.</summary>
		public static GUISkin skin { get { return chosen ?? standard; } set { chosen = value; } }

		public static void Label (Rect position, string text) { if (Event.current.type == EventType.Repaint) drawn.Add("Label " + position + " " + text); }
		public static void Box (Rect position, string text) { if (Event.current.type == EventType.Repaint) drawn.Add("Box " + position + " " + text); }
	}
}
