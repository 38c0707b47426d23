// Stand-in for the Unity engine's scene loading and player loop: the scenes that the example
// registers by build index, the objects of the loaded scene, and the frame that runs their scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The code that builds each scene, by build index.</summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<Delayed> invokes = new List<Delayed> ();
		static int pending = -1;

		internal class Routine
		{
			public IEnumerator body;
			public float resumeAt;

			public void Advance ()
			{
				if (!body.MoveNext ()) {
					routines.Remove (this);
				} else if (body.Current is WaitForSeconds wait) {
					resumeAt = Time.time + wait.seconds;
				}
			}
		}

		internal class Delayed
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			pending = sceneBuildIndex;
		}

		/// <summary>Drops the loaded scene's objects and builds the scene at this index at once.</summary>
		public static void Open (int sceneBuildIndex)
		{
			objects.Clear ();
			routines.Clear ();
			invokes.Clear ();
			pending = -1;
			Application.loadedLevel = sceneBuildIndex;
			scenes [sceneBuildIndex] ();
		}

		/// <summary>
		/// One frame of the given length: Start on each script not yet started, then Update,
		/// FixedUpdate, the coroutines and Invokes that are due, and last a pending scene load.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame ();
			foreach (MonoBehaviour b in Running ().Where (b => !b.started)) {
				b.started = true;
				MonoBehaviour.Call (b, "Start", null);
			}
			foreach (string message in new[] { "Update", "FixedUpdate" }) {
				foreach (MonoBehaviour b in Running ().Where (b => b.started)) {
					MonoBehaviour.Call (b, message, null);
				}
			}
			foreach (Routine r in routines.Where (r => r.resumeAt <= Time.time).ToArray ()) {
				r.Advance ();
			}
			foreach (Delayed d in invokes.Where (d => d.at <= Time.time).ToArray ()) {
				invokes.Remove (d);
				if (MonoBehaviour.Has (d.owner, d.method)) {
					MonoBehaviour.Call (d.owner, d.method, null);
				} else {
					Debug.LogError ("Trying to Invoke method: " + d.owner.GetType ().Name + "." + d.method + " couldn't be called.");
				}
			}
			// A press lasts this one frame.
			Input.BeginFrame ();
			if (pending >= 0) {
				Open (pending);
			}
		}

		/// <summary>The enabled scripts on the loaded scene's active objects.</summary>
		static MonoBehaviour[] Running ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToArray ();
		}
	}
}
