// Stand-in for the Unity engine and HOTween.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Holoville.HOTween {}

namespace UnityEngine.UI {
	public class Image : Component {
		float fill;
		public float fillAmount { get => fill; set => fill = System.Math.Clamp (value, 0f, 1f); }
	}
}

namespace UnityEngine {
	public class GameObject {
		static List<GameObject> all = new ();
		List<Component> components = new ();
		public string name;
		public bool activeSelf = true;

		public GameObject (string name) { this.name = name; all.Add (this); }

		public static GameObject Find (string name) => all.Find (g => g.activeSelf && g.name == name);

		public Rigidbody rigidbody => GetComponent<Rigidbody> ();

		public T GetComponent<T> () where T : Component => (T)components.Find (c => c is T);

		/// <summary>
		/// Unlike Unity, adding a component here calls no Awake on it.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Debug.Log (Time.time + " s: " + name + (value ? " on" : " off"));
		}

		public void SendMessage (string method, params object[] args) {
			bool received = false;
			foreach (Component component in components) {
				MethodInfo receiver = component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				receiver?.Invoke (component, args);
				received |= receiver != null;
			}
			if (!received)
				Debug.Log (name + ": SendMessage " + method + " has no receiver!");
		}
	}

	public class Component {
		public GameObject gameObject;
		public string name => gameObject.name;
		/// <summary>
		/// Gives the component itself, unlike Unity, which gives the object's Transform.
		/// </summary>
		public Component transform => this;
		public Collider collider => gameObject.GetComponent<Collider> ();
	}

	public class Collider : Component {}
	public class Rigidbody : Component { public bool isKinematic; }
	public class Camera : Component { public bool enabled = true; }

	public class MonoBehaviour : Component {
		public static void print (object message) => Debug.Log (message);

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Time.routines.Add (routine);
		}
	}

	public class WaitForSeconds {
		public float time;
		public WaitForSeconds (float seconds) { time = Time.time + seconds; }
	}

	public static class Time {
		public static float time, deltaTime;
		public static List<IEnumerator> routines = new ();

		// Plays a frame: moves the clock, resumes each routine whose wait is over.
		public static void Frame (float seconds) {
			time += deltaTime = seconds;
			// A null yield throws here and any yield other than WaitForSeconds fails the cast,
			// while Unity accepts these.
			foreach (IEnumerator routine in routines.ToArray ())
				if (((WaitForSeconds)routine.Current).time <= time && !routine.MoveNext ())
					routines.Remove (routine);
		}
	}

	public static class Debug {
		public static void Log (object message) => System.Console.WriteLine (message);
	}

	public static class Application { public static string loadedLevelName; }
}
