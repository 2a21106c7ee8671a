// A plain stand-in for the Unity engine, which can't run here: what src/ and the start use, and Engine's frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Only null counts as false here; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) => o != null;
	}
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class GameObject : Object {
		public static List<GameObject> all = new ();
		List<Component> parts = new ();
		public string tag = "Untagged";
		/// <summary>
		/// A writable field here; in Unity activeSelf is read-only and only SetActive changes it.
		/// </summary>
		public bool activeSelf = true;
		public GameObject (string name) { this.name = name; all.Add (this); }
		public static GameObject Find (string name) => all.Find (o => o.activeSelf && o.name == name);
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new () {
			parts.Add (new T { gameObject = this });
			return (T) parts.Last ();
		}
		public T GetComponent<T> () => parts.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// With no receiving method nothing happens here, whereas Unity by default logs an error.
		/// </summary>
		public void SendMessage (string method, params object[] value) {
			foreach (var c in parts)
				c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, value);
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class AudioSource : Component {
		/// <summary>
		/// Prints the clip's name instead of playing sound.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { System.Console.WriteLine ("sound " + clip.name); }
	}
	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Engine.routines.Add (routine);
		}
	}
	public class WaitForSeconds (float seconds) { public float left = seconds; }
	public class Collision2D { public GameObject gameObject; }

	public enum KeyCode { None, Escape }
	public static class Input {
		public static KeyCode down;
		public static bool GetKeyDown (KeyCode key) => key == down;
	}
	public static class Time { public static float timeScale = 1; }
	public static class Application {
		public static int loadedLevel, next = -1;
		public static void LoadLevel (int index) { next = index; }
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Engine {
		public static List<IEnumerator> routines = new ();
		static HashSet<GameObject> started = new ();

		// Plays a frame of dt seconds with key pressed; where it loads a scene, build makes its objects and
		// its first frame follows.
		public static void Frame (float dt, KeyCode key, System.Action<int> build) {
			Input.down = key;
			var due = routines.ToList ();
			var live = GameObject.all.Where (o => o.activeSelf).ToList ();
			foreach (var o in live.Where (started.Add))
				o.SendMessage ("Start");
			foreach (var o in live)
				o.SendMessage ("Update");
			foreach (var r in due)
				if ((!(r.Current is WaitForSeconds w) || (w.left -= dt * Time.timeScale) <= 0) && !r.MoveNext ())
					routines.Remove (r);
			if (Application.next < 0)
				return;
			Application.loadedLevel = Application.next;
			Application.next = -1;
			GameObject.all.Clear ();
			routines.Clear ();
			started.Clear ();
			build (Application.loadedLevel);
			Frame (dt, KeyCode.None, build);
		}
	}
}
