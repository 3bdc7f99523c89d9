// Stand-in for the Unity engine's own player, which does not run here: it starts the game, calls a
// script's methods by name as Unity calls Start and a button's method, and lets game time pass.
// It is no part of Unity's API.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {

		class Call {
			public MonoBehaviour behaviour;
			public string methodName;
			public float due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Call> pending = new List<Call>();
		static float gameTime;

		/// <summary>
		/// The program starts afresh: the objects made from now on are the scene's, and nothing of
		/// an earlier start is left.
		/// </summary>
		public static void Start() {
			scene.Clear();
			pending.Clear();
			gameTime = 0;
			PlayerPrefs.ints.Clear();
			Time.timeScale = 1;
			AudioListener.pause = false;
			AudioListener.volume = 1;
			Application.loadedLevelName = null;
		}

		public static void Run(MonoBehaviour behaviour, string methodName) {
			behaviour.GetType()
				.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(behaviour, null);
		}

		/// <summary>
		/// Lets that many seconds pass, scaled by Time.timeScale, and calls what has fallen due.
		/// </summary>
		public static void Pass(float seconds) {
			gameTime += seconds * Time.timeScale;
			Call next;
			while ((next = pending.Where(call => call.due <= gameTime).OrderBy(call => call.due).FirstOrDefault()) != null) {
				pending.Remove(next);
				Run(next.behaviour, next.methodName);
			}
		}

		internal static void Later(MonoBehaviour behaviour, string methodName, float seconds) {
			pending.Add(new Call { behaviour = behaviour, methodName = methodName, due = gameTime + seconds });
		}
	}
}
