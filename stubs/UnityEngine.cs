// Stand-in for the Unity engine (UnityEngine), which does not run here: only the members that this
// project calls, doing their work in memory. No frames, rendering or sound.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class GameObject : Object {

		public string tag;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindWithTag(string tag) {
			return Host.scene.FirstOrDefault(found => found.tag == tag && found.activeInHierarchy);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The object itself is looked at first, then its children in order, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() {
			T found = GetComponent<T>();
			foreach (Transform child in transform) {
				if (found != null) {
					break;
				}
				found = child.GetComponentInChildren<T>();
			}
			return found;
		}
	}

	/// <summary>
	/// Enumerating a Transform yields its direct children, in the order that GetChild follows.
	/// </summary>
	public class Transform : Component, IEnumerable {

		readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Transform GetChild(int index) {
			return children[index];
		}

		public void SetParent(Transform newParent) {
			if (parent != null) {
				parent.children.Remove(this);
			}
			parent = newParent;
			if (parent != null) {
				parent.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}

	public class MonoBehaviour : Component {

		public static void print(object message) {
			System.Console.Error.WriteLine(message);
		}

		/// <summary>
		/// Calls the named method once that many seconds of scaled game time have passed.
		/// </summary>
		public void Invoke(string methodName, float time) {
			Host.Later(this, methodName, time);
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class AudioSource : Component {

		/// <summary>
		/// The clips played, in order: no sound is made here.
		/// </summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}
	}

	public static class AudioListener {
		public static bool pause;
		public static float volume = 1;
	}

	public static class Time {
		public static float timeScale = 1;
	}

	/// <summary>
	/// Kept in memory only, so every start of the program begins with none.
	/// </summary>
	public static class PlayerPrefs {

		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Application {

		/// <summary>
		/// The level that LoadLevel asked for last. Scenes are not written, so none is loaded.
		/// </summary>
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
		}
	}
}
