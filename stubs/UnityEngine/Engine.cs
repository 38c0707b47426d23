// Stand-in for the Unity engine's static services (application, time, saved preferences, input,
// camera, 2D ray casts, the log): plain versions that let the game's scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		/// <summary>Set by Quit; the program that plays the engine stops when it sees it.</summary>
		public static bool quitRequested;

		/// <summary>The scene at this build index replaces the loaded one when the frame ends.</summary>
		public static void LoadLevel (int index)
		{
			SceneManager.LoadScene (index);
		}

		public static void Quit ()
		{
			quitRequested = true;
			Debug.Log ("Application.Quit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>The frame's time times timeScale.</summary>
		public static float deltaTime;
		/// <summary>Scaled time since the start; WaitForSeconds and Invoke count in it.</summary>
		public static float time;
	}

	/// <summary>Kept in memory; missing keys read as 0 and "".</summary>
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return saved.TryGetValue (key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static string GetString (string key)
		{
			return saved.TryGetValue (key, out object v) && v is string s ? s : string.Empty;
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool pressed, down;

		/// <summary>Presses the button at the point; GetMouseButtonDown(0) is true in the next frame only.</summary>
		public static void Tap (Vector3 point)
		{
			mousePosition = point;
			pressed = true;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}

		internal static void BeginFrame ()
		{
			down = pressed;
			pressed = false;
		}
	}

	/// <summary>Screen and world coincide here.</summary>
	public class Camera : Behaviour
	{
		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>Hits the active, enabled BoxCollider2D whose box holds the point.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			foreach (GameObject o in SceneManager.objects.Where (o => o.activeSelf)) {
				BoxCollider2D box = o.GetComponent<BoxCollider2D> ();
				Vector3 p = o.transform.position;
				if (box != null && box.enabled && Math.Abs (origin.x - p.x) <= box.size.x / 2 && Math.Abs (origin.y - p.y) <= box.size.y / 2) {
					return new RaycastHit2D { collider = box };
				}
			}
			return new RaycastHit2D ();
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}
}
