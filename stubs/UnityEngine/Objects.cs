// Stand-in for the Unity engine, which is not rebuilt here: a plain GameObject and component model
// that lets the game's scripts run. Only the members the scripts call, plus the few the example
// needs to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// The object is removed at once here; Unity destroys it only after the current Update
		/// loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is Component c) {
				c.gameObject.components.Remove (c);
			} else if (obj is GameObject go) {
				SceneManager.objects.Remove (go);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			SceneManager.objects.Add (this);
		}

		/// <summary>
		/// No OnEnable or OnDisable is called here, unlike Unity.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// No Awake or OnEnable is run here, whereas Unity runs them at once on a new script of an
		/// active object; a new Transform replaces the old one, while Unity allows only one.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>Calls the named method on every component that has it, private ones too.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour.Call (c, methodName, value);
			}
		}

		public static GameObject Find (string name)
		{
			return SceneManager.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return SceneManager.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named IEnumerator method up to its first yield; the frame loop resumes it.</summary>
		public void StartCoroutine (string methodName)
		{
			var routine = new SceneManager.Routine { body = (IEnumerator)Call (this, methodName, null) };
			SceneManager.routines.Add (routine);
			routine.Advance ();
		}

		public void Invoke (string methodName, float time)
		{
			SceneManager.invokes.Add (new SceneManager.Delayed { owner = this, method = methodName, at = Time.time + time });
		}

		internal static bool Has (Component target, string methodName)
		{
			return Find (target, methodName) != null;
		}

		internal static object Call (Component target, string methodName, object value)
		{
			MethodInfo m = Find (target, methodName);
			if (m == null) {
				return null;
			}
			return m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value });
		}

		static MethodInfo Find (Component target, string methodName)
		{
			return target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		/// <summary>Turns the transform so that its forward (z) axis points at the point.</summary>
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			double toDegrees = 180 / Math.PI;
			eulerAngles = new Vector3 ((float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * toDegrees), (float)(Math.Atan2 (d.x, d.z) * toDegrees), 0);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Rect rect { get { return new Rect (0, 0, sizeDelta.x, sizeDelta.y); } }
	}
}
