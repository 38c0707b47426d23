using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state and share one loaded scene, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh install, with the example's scenes registered.</summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		AndroidJavaObject.calls.Clear ();
		Application.quitRequested = false;
		Time.timeScale = 1;
		Time.time = 0;
		selectionOfField.field = string.Empty;
		buttons.waterPressed = false;
		buttons.levelN = 0;
		buttons.levelScore = 150;
		Scenes.Register ();
	}

	protected static void Open (int scene)
	{
		SceneManager.Open (scene);
		Scenes.Run (1);
	}

	/// <summary>Opens the field at work for the field, saved at the stage.</summary>
	protected static void Field (string field, int stage)
	{
		PlayerPrefs.SetInt (Key (field), stage);
		selectionOfField.field = field;
		Open (2);
	}

	protected static string Key (string field)
	{
		return field == "field1" ? "levelNumber" : "levelNumber" + field.Substring (5);
	}

	protected static GameObject Get (string name)
	{
		return Scenes.Get (name);
	}

	protected static T Get<T> (string name) where T : Component
	{
		return Scenes.Get (name).GetComponent<T> ();
	}

	protected static void Send (string name, string method)
	{
		Scenes.Get (name).SendMessage (method);
	}

	protected static void Tap (string name)
	{
		Input.Tap (Scenes.Get (name).transform.position);
		Scenes.Run (1);
	}

	protected static float BarWidth ()
	{
		return Get<RectTransform> ("progressbar").rect.width;
	}
}
