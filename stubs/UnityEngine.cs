// A plain stand-in for the Unity engine, which can't run here: what the scripts and example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject {
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Scene.objects.Add (this);
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public void SetActive (bool value) => activeSelf = value;

		// Calls the method, public or not, on each component.
		public void SendMessage (string method, object arg = null) {
			// Unity's SendMessage by default logs an error when no component has the method, but
			// this stub skips such components silently.
			foreach (var c in components)
				c.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (c, arg == null ? null : new[] { arg });
		}

		public static GameObject FindGameObjectWithTag (string tag) => Scene.objects.Find (o => o.tag == tag);
	}

	public class Component {
		public static implicit operator bool (Component c) => c != null;

		/// <summary>
		/// Here Instantiate makes an empty "(Clone)" object at the position and ignores rotation.
		/// Unity instead copies the original's components.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
			=> new GameObject (original.name + "(Clone)") { transform = { position = position } };

		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource> ();
		public MeshRenderer renderer => GetComponent<MeshRenderer> ();
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public void SendMessage (string method, SendMessageOptions options) => gameObject.SendMessage (method);
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) => Scene.Step (routine);
	}

	public class Transform : Component {
		public Vector3 position, forward;
		public Quaternion rotation;
		public void LookAt (Transform target) => forward = Vector3.Normalize (target.position - position);
	}

	public class Collider : Component { }
	public class Material { }
	public class MeshRenderer : Component { public Material material; }
	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () => isPlaying = true;
	}

	public enum SendMessageOptions { DontRequireReceiver }
	public class WaitForSeconds (float seconds) { public float seconds = seconds; }
	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Time { public static float timeScale = 1; }
	public static class PlayerPrefs {
		static Dictionary<string, object> saved = new ();
		public static int GetInt (string key, int unset = 0) => saved.TryGetValue (key, out var v) ? (int)v : unset;
		public static void SetInt (string key, int value) => saved[key] = value;
		public static string GetString (string key) => saved.TryGetValue (key, out var v) ? (string)v : "";
		public static void SetString (string key, string value) => saved[key] = value;
	}

	public class AsyncOperation {
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone => progress >= 1;
	}

	public static class Application {
		public static AsyncOperation LoadLevelAsync (string name) => Scene.loading = new AsyncOperation ();
	}

	// The engine's loop, 0.1 s a frame.
	public static class Scene {
		public static List<GameObject> objects = new ();
		static int seen;
		public static AsyncOperation loading;
		// Each coroutine and the frames it waits.
		static Dictionary<IEnumerator, int> routines = new ();

		/// <summary>
		/// Awake and OnEnable wait for the next Frame here, while Unity runs them as soon as a
		/// component is added.
		/// </summary>
		public static void Frame () {
			for (; seen < objects.Count; seen++)
				foreach (var m in new[] { "Awake", "OnEnable", "Start" })
					objects[seen].SendMessage (m);
			foreach (var o in objects)
				if (o.activeSelf)
					o.SendMessage ("Update");
			foreach (var r in routines.Keys.ToArray ())
				if (routines[r]-- <= 0)
					Step (r);
			if (loading != null) {
				loading.progress = Math.Min (loading.progress + .25f, loading.allowSceneActivation ? 1 : .9f);
				if (loading.isDone)
					Clear ();
			}
		}

		public static void Clear () {
			objects.Clear ();
			routines.Clear ();
			loading = null;
			seen = 0;
		}

		// Runs a coroutine to its next yield.
		public static void Step (IEnumerator r) {
			if (!r.MoveNext ())
				routines.Remove (r);
			else
				routines[r] = r.Current is WaitForSeconds w ? (int)(w.seconds * 10 + .5f) : 0;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component { public bool interactable = true; }
	public class Slider : Component { public float value; }
	public class Text : Component { public string text; }
}
