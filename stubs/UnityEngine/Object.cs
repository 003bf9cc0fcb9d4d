// Stand-in for the Unity engine (4.x API): objects, game objects, components, behaviours and the
// transform hierarchy, with the members the game's scripts call. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>As in Unity, a destroyed object is false and compares equal to null.</summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return ReferenceEquals(a, b) || !a && !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return this == o as Object; }
		public override int GetHashCode () { return base.GetHashCode(); }
		public override string ToString () { return name + " (" + GetType().FullName + ")"; }

		internal Object Copy () { return (Object)MemberwiseClone(); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned here, because a component passed in fails the cast.
			// Unity clones the component's game object and returns the copied component.
			return Engine.Instantiate((GameObject)original, position, rotation);
		}

		public static void Destroy (Object obj, float t = 0) {
			if (obj) Engine.Destroy(obj, t);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, prefab;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool inScene {
			get {
				Transform root = transform;
				while (!ReferenceEquals(root.parent, null)) root = root.parent;
				return !root.gameObject.prefab && !destroyed;
			}
		}

		public void SetActive (bool value) {
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy && inScene) Engine.Activate(this, value);
		}

		public Component AddComponent (Type type) {
			Component component = Engine.Create(type);
			component.gameObject = this;
			components.Add(component);
			if (!Engine.building && activeInHierarchy && inScene) Engine.Wake(component);
			return component;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent (Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent (string type) { return components.Find(c => c.GetType().Name == type); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>This object first, then its children depth first; inactive ones are skipped unless asked for.</summary>
		public T[] GetComponentsInChildren<T> (bool includeInactive = false) where T : Component {
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}
		static void Collect<T> (GameObject go, bool includeInactive, List<T> found) where T : Component {
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.components) if (c is T) found.Add((T)c);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, found);
		}
		public T GetComponentInChildren<T> () where T : Component {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>Calls the method on every script of this object that has it; a missing receiver is no error.</summary>
		public void SendMessage (string methodName, object value = null) {
			// Unity's default SendMessage logs an error when no script on the object has the
			// method, which this stub does not do.
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour) Engine.Send(c, methodName, value);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find (string name) {
			// A name containing slashes is compared as a whole name here, while Unity reads it as
			// a path through the hierarchy.
			return Engine.Active().Find(go => go.name == name);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.Active().Find(go => go.tag == tag);
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T> (bool includeInactive = false) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInChildren<T> () where T : Component { return gameObject.GetComponentInChildren<T>(); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy && gameObject.inScene) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (string methodName) {
			return Engine.Run(this, Engine.Send(this, methodName) as IEnumerator, methodName);
		}
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.Run(this, routine, null); }
		public void StopCoroutine (string methodName) { Engine.Stop(this, methodName); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Repeat(this, methodName, time, repeatRate); }

		public static void print (object message) { Debug.Log(message); }
	}

	public sealed class Coroutine { }

	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				// Only the world position and rotation are kept, and localScale is left unchanged.
				// Unity also adjusts the local scale to keep the world scale.
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}
		internal void Attach (Transform value) {
			if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this); else Engine.roots.Remove(gameObject);
			parentTransform = value;
			if (!ReferenceEquals(value, null)) value.children.Add(this); else if (!gameObject.prefab) Engine.roots.Add(gameObject);
		}

		public Vector3 position {
			get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = ReferenceEquals(parentTransform, null) ? value : parentTransform.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return ReferenceEquals(parentTransform, null) ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = ReferenceEquals(parentTransform, null) ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) {
			Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
		}
		public void Rotate (Vector3 eulerAngles, Space relativeTo = Space.Self) {
			Quaternion turn = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotation * turn;
			else rotation = turn * rotation;
		}
		public void Translate (Vector3 translation, Space relativeTo = Space.Self) {
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}
		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		public Vector3 TransformPoint (Vector3 point) {
			Vector3 local = localRotation * Vector3.Scale(localScale, point) + localPosition;
			return ReferenceEquals(parentTransform, null) ? local : parentTransform.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 local = ReferenceEquals(parentTransform, null) ? point : parentTransform.InverseTransformPoint(point);
			Vector3 v = Quaternion.Inverse(localRotation) * (local - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
	}
}
