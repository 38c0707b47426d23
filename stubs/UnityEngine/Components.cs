// Stand-in for the Unity engine's built-in components, assets and Android bridge: plain holders of
// the state the game's scripts read and write. No physics, drawing or sound is done here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class Animator : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		/// <summary>How far the system has been simulated.</summary>
		public float time;

		public void Simulate (float t, bool withChildren, bool restart)
		{
			time = restart ? t : time + t;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>The clip that Play started last.</summary>
		public AudioClip playing;

		public void Play ()
		{
			playing = clip;
		}
	}

	public class Sprite : Object
	{
	}

	/// <summary>Stand-in for the Android device: the class gives the activity, whose calls are recorded.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> calls = new List<string> ();

		public void Call (string methodName, params object[] args)
		{
			calls.Add (methodName);
			Debug.Log ("Android activity: " + methodName);
		}

		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject activity = new AndroidJavaObject ();

		public AndroidJavaClass (string className)
		{
		}

		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject
		{
			return (T)activity;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
