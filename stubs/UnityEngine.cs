// Stand-in for the Unity engine: only the types and members that the game's scripts use, kept as
// plain state, and the engine's part of running them (Awake, Start, Update, Invoke, coroutines,
// SendMessage, scenes). Host drives it. There is no rendering, sound or physics: positions ignore
// rotation and scale, a rotation is kept as its Euler angles, and contacts are delivered by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object obj) { return obj != null && !obj.destroyed; }

		public static void Destroy (Object obj, float t = 0)
		{
			if (t > 0)
				Host.Later (obj, t, () => obj.Remove ());
			else
				obj.Remove ();
		}

		internal virtual void Remove () { destroyed = true; }

		public static T FindObjectOfType<T> ()
		{
			return GameObject.all.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			if (activeInHierarchy)
				Wake ();
		}

		// Awake for behaviours that have not had it, here and in the active children.
		void Wake ()
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				b.Wake ();
			foreach (Transform child in transform.children.ToList ())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour b && activeInHierarchy)
				b.Wake ();
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				Host.Call (b, methodName, value);
		}

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.activeInHierarchy && g.name == name); }

		public static GameObject FindGameObjectWithTag (string tag) { return all.FirstOrDefault (g => g.activeInHierarchy && g.tag == tag); }

		internal override void Remove ()
		{
			foreach (Transform child in transform.children.ToList ())
				child.gameObject.Remove ();
			transform.parent = null;
			all.Remove (this);
			foreach (Component c in components)
				c.destroyed = true;
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public void SendMessage (string methodName, object value, SendMessageOptions options) { gameObject.SendMessage (methodName, value, options); }

		internal override void Remove ()
		{
			gameObject.components.Remove (this);
			destroyed = true;
		}
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Transform up;
		internal List<Transform> children = new List<Transform> ();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 stays = position;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = stays;
			}
		}

		public Transform root { get { return up == null ? this : up.root; } }

		public Transform GetChild (int index) { return children[index]; }

		public void Translate (Vector3 translation) { position += translation; }

		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }

		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation.eulerAngles += new Vector3 (xAngle, yAngle, zAngle); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		bool awoken;
		internal bool started;

		internal void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Host.Call (this, "Awake");
			}
		}

		public void StartCoroutine (IEnumerator routine) { Host.StartCoroutine (this, routine); }

		public void Invoke (string methodName, float time) { Host.Later (this, time, () => Host.Call (this, methodName)); }

		public static void print (object message) { Console.WriteLine (message); }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 size, center;
	}

	public class SphereCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}

	public static class Physics
	{
		// Contacts come from the host, so there is nothing to ignore.
		public static void IgnoreCollision (Collider collider1, Collider collider2) { }
	}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		// A source on an inactive object does not play.
		public void Play () { isPlaying = enabled && gameObject.activeInHierarchy; }

		public void Stop () { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
	}

	public class Animator : Behaviour { }

	public class Camera : Behaviour { }

	public class GUIText : Behaviour { }

	public class Material : Object { }

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public struct Color { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }

		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { L }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class Input
	{
		internal static HashSet<string> keys = new HashSet<string> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKeyDown (string name) { return keys.Contains (name); }

		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ().ToLower ()); }

		public static float GetAxis (string axisName) { return axes.GetValueOrDefault (axisName); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		static T Get<T> (string key, T missing) { return prefs.TryGetValue (key, out object value) ? (T)value : missing; }

		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		public static void LoadLevel (string name) { SceneManager.LoadScene (name); }

		public static void OpenURL (string url) { Console.WriteLine ("Open URL: " + url); }

		public static void Quit () { Host.quit = true; }
	}

	public class YieldInstruction { }

	public class AsyncOperation : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The named scene becomes the loaded one; its objects are the host's to build.
		public static void LoadScene (string sceneName)
		{
			Application.loadedLevelName = sceneName;
			foreach (GameObject g in GameObject.all.ToList ())
				if (g.transform.parent == null)
					g.Remove ();
		}

		public static AsyncOperation LoadSceneAsync (string sceneName)
		{
			LoadScene (sceneName);
			return new AsyncOperation ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
