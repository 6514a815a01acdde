// Stand-in for the Unity engine, which is not here: not Unity, only the members that the menu
// scripts, the console host and the tests call, doing plain work in memory so the scripts can run.
// The host (host/Program.cs) fills Input, Time and Screen each frame and calls Start and Update.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		//First component of type T on the scene's objects, or null
		public static T FindObjectOfType<T> () where T : Object {
			foreach (GameObject gameObject in GameObject.scene)
				foreach (Component component in gameObject.components)
					if (component is T found)
						return found;
			return null;
		}

		//Takes the component off its GameObject
		public static void Destroy (Component component) {
			component.gameObject.components.Remove (component);
		}
	}

	public class GameObject : Object {

		//Every object of the open scene; the host clears it to change scenes
		public static readonly List<GameObject> scene = new List<GameObject> ();

		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		//Active only while each parent is
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public List<T> GetComponents<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (Component component in components)
				if (component is T one)
					found.Add (one);
			return found;
		}

		//Active object of that name, or null
		public static GameObject Find (string name) {
			foreach (GameObject gameObject in scene)
				if (gameObject.name == name && gameObject.activeInHierarchy)
					return gameObject;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale;
		//Carried and eased, not used for rays
		public Quaternion rotation = Quaternion.identity;

		//The parent's position plus localPosition
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class MonoBehaviour : Component {
		//Set by the host once Start has run
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;

		//Position in viewport units, pixelInset in pixels from it, and localScale adding that share of
		//the screen to the size, centred
		public Rect GetScreenRect () {
			Vector3 position = transform.position, scale = transform.localScale;
			return new Rect (position.x * Screen.width + pixelInset.x - scale.x * Screen.width / 2,
			                 position.y * Screen.height + pixelInset.y - scale.y * Screen.height / 2,
			                 pixelInset.width + scale.x * Screen.width,
			                 pixelInset.height + scale.y * Screen.height);
		}
	}

	public class BoxCollider : Component {
		public Vector3 size;
	}

	public class Camera : Component {

		//The scene's camera
		public static Camera main {
			get {
				foreach (GameObject gameObject in GameObject.scene)
					if (gameObject.activeInHierarchy && gameObject.GetComponent<Camera> () is Camera camera)
						return camera;
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (transform.position, new Vector3 (position.x / Screen.width - 0.5f, position.y / Screen.height - 0.5f, 1));
		}
	}

	public static class Physics {

		//Nearest active box collider that the ray meets within maxDistance
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			float nearest = maxDistance;
			foreach (GameObject gameObject in GameObject.scene) {
				BoxCollider box = gameObject.GetComponent<BoxCollider> ();
				if (box == null || !gameObject.activeInHierarchy)
					continue;
				Vector3 centre = gameObject.transform.position;
				float enter = 0, exit = nearest;
				for (int axis = 0; axis < 3 && enter <= exit; axis++) {
					float origin = ray.origin [axis], direction = ray.direction [axis];
					float low = centre [axis] - box.size [axis] / 2, high = centre [axis] + box.size [axis] / 2;
					if (direction == 0) {
						if (origin < low || origin > high)
							exit = -1;
						continue;
					}
					float near = (low - origin) / direction, far = (high - origin) / direction;
					enter = Math.Max (enter, Math.Min (near, far));
					exit = Math.Min (exit, Math.Max (near, far));
				}
				if (enter <= exit) {
					nearest = enter;
					hitInfo.transform = gameObject.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this [int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0, 1);
			Quaternion q = new Quaternion { x = a.x + (b.x - a.x) * t, y = a.y + (b.y - a.y) * t, z = a.z + (b.z - a.z) * t, w = a.w + (b.w - a.w) * t };
			float length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion { x = q.x / length, y = q.y / length, z = q.z / length, w = q.w / length };
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2 (x + width / 2, y + height / 2); } }

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	//Set by the host each frame
	public static class Input {
		public static Vector3 mousePosition;
		//Whether the button went down, or up, in this frame
		public static bool buttonDown, buttonUp;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && buttonDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && buttonUp;
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Application {
		//The scene last asked for, until the host has switched to it
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	//Kept in memory for the run
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static string GetString (string key) {
			return values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static int GetInt (string key) {
			return values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}
}
