// The example: plays the Unity engine's part (scenes, frames, taps, collisions) and takes field1
// through one whole crop cycle with the scripts' own handlers, printing after each step what the
// game now shows and has saved. Every result it prints is computed by the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// The state printed by the last Step, kept so that the next Step prints only entries that are
	/// new or have changed.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string> ();

	public static void Main ()
	{
		// Register has to run before Open, since Open builds the scene by calling the builder
		// stored at its build index.
		Scenes.Register ();
		SceneManager.Open (0);
		// There is no action here: the 10 frames only run Start and Update on the menu's scripts
		// before the first state is printed.
		Step ("menu opens", null, 10);
		Step ("settings", () => Send ("menuButtons", "settingsPressed"));
		Step ("aircraft control", () => Send ("menuButtons", "airCraftControl"));
		Step ("play", () => Send ("menuButtons", "playButton"));
		// At 0.1 s a frame, 80 frames give the scripts 8 s of frame time; Frame multiplies that
		// time by Time.timeScale.
		Step ("carousel: next", () => Send ("fieldButtons", "pressedNext"), 80);
		Step ("carousel: next", () => Send ("fieldButtons", "pressedNext"), 80);
		Step ("carousel: previous", () => Send ("fieldButtons", "pressedPrevious"), 80);
		Step ("plant wheat", () => Send ("fieldScreen", "wheatPlacing"));
		Step ("tap field1", () => Tap ("field1Button"));
		Step ("plough", () => Send ("fieldButtons", "pressedPlough"), 60);
		Step ("drive over the seeds", () => Drive ("seed"), 80);
		Step ("level complete", () => Send ("fieldButtons", "levelComplete"));
		// Holds the button down by running one frame at a time until the scripts show the
		// level-complete panel, so the 80 frames after it start from that point.
		Step ("hold the water", () => {
			Send ("fieldButtons", "wateringButtonPressed");
			GameObject panel = Scenes.Get ("levelComplete");
			while (!panel.activeSelf) {
				Scenes.Run (1);
			}
		}, 80);
		Step ("release the water", () => Send ("fieldButtons", "wateringButtonNotPressed"));
		Step ("level complete", () => Send ("fieldButtons", "levelComplete"));
		Step ("cut the crops", () => Drive ("cuttingReady"), 80);
		Step ("level complete", () => Send ("fieldButtons", "levelComplete"));
		// Touch sends OnTriggerEnter only if SellingPoint is shown and its collider is on;
		// otherwise this step changes nothing.
		Step ("drive into the selling shop", () => Scenes.Touch (Scenes.Get ("vehicle"), Scenes.Get ("SellingPoint")), 20);
		Step ("Next", () => Send ("results", "nextButton"));
		Step ("tap rice's lock", () => Tap ("riceLock"));
		Step ("the activity's video succeeds", () => Send ("fieldScreen", "PlayVideoSuccess"));
		Step ("buy a harvester", () => Send ("fieldButtons", "purchaseHarvester"));
		Step ("rent a harvester", () => Send ("fieldButtons", "rentHarvester"));
		Step ("rent a harvester again", () => Send ("fieldButtons", "rentHarvester"));
		Step ("tap field1", () => Tap ("field1Button"));
		Step ("pause", () => Send ("fieldButtons", "pausePressed"));
		Step ("resume", () => Send ("fieldButtons", "resumePressed"));
		Step ("a wheel through the speed boost", () => Scenes.Touch (Scenes.Get ("speedBoost"), Scenes.Get ("colLB")));
		Step ("restart", () => Send ("fieldButtons", "restartPressed"));
		Step ("menu", () => Send ("fieldButtons", "menuPressed"));
		Step ("next level", () => Send ("menuButtons", "pressNextLevel"));
		Step ("back button", () => Tap ("backButton"));
		Step ("exit", () => Send ("menuButtons", "Exit"));
		Step ("quit", () => Send ("menuButtons", "pressExit"));
		// Application.Quit sets this flag, so it is true only if a handler called Quit.
		if (Application.quitRequested) {
			Console.WriteLine ("The game has quit.");
		}
	}

	/// <summary>
	/// Calls the method on every component of the named object that has it; a name not in the
	/// loaded scene makes Get return null, and the call then throws.
	/// </summary>
	static void Send (string name, string method)
	{
		Scenes.Get (name).SendMessage (method);
	}

	static void Tap (string name)
	{
		// The press reaches GetMouseButtonDown(0) only in the first frame that Step runs
		// afterwards.
		Input.Tap (Scenes.Get (name).transform.position);
	}

	/// <summary>Drives over every crop of the tag, a row of ten a frame, until the level-complete panel shows.</summary>
	static void Drive (string tag)
	{
		// Tagged also returns hidden crops, but Touch skips any crop that is hidden or whose
		// collider is off.
		GameObject vehicle = Scenes.Get ("vehicle"), panel = Scenes.Get ("levelComplete");
		GameObject[] crops = Scenes.Tagged (tag);
		for (int i = 0; i < crops.Length && !panel.activeSelf; i++) {
			Scenes.Touch (vehicle, crops [i]);
			// After each tenth crop (i = 9, 19, …) one frame runs; 600 seeds therefore take at
			// most 60 frames, and the loop stops early once the panel shows.
			if (i % 10 == 9) {
				Scenes.Run (1);
			}
		}
	}

	/// <summary>
	/// Two frames by default: a scene load queued during the first frame opens at that frame's end,
	/// and the second frame runs Start and Update on the new scene's scripts.
	/// </summary>
	static void Step (string what, Action act, int frames = 2)
	{
		act?.Invoke ();
		Scenes.Run (frames);
		Console.WriteLine ("== " + what);
		Dictionary<string, string> now = State ();
		// Keys that disappear, such as the objects of a scene that was unloaded, are not printed.
		foreach (KeyValuePair<string, string> entry in now.Where (e => !shown.TryGetValue (e.Key, out string before) || before != e.Value)) {
			Console.WriteLine ("   " + entry.Key + ": " + entry.Value);
		}
		shown = now;
	}

	static Dictionary<string, string> State ()
	{
		var state = new Dictionary<string, string> {
			["scene"] = Application.loadedLevel + "",
			["time scale"] = Time.timeScale + "",
			["activity calls"] = string.Join (", ", AndroidJavaObject.calls),
		};
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved) {
			state ["saved " + pref.Key] = pref.Value + "";
		}
		// The crops are summarised as counts because there are hundreds of them, e.g. "600, shown
		// 600, colliders on 600" for the seeds once the field opens.
		foreach (string tag in new[] { "seed", "cuttingReady", "changed" }) {
			GameObject[] crops = Scenes.Tagged (tag);
			state ["tagged " + tag] = crops.Length + ", shown " + crops.Count (o => o.GetComponents<Renderer> ().Any (r => r.enabled))
				+ ", colliders on " + crops.Count (o => o.GetComponent<Collider> () != null && o.GetComponent<Collider> ().enabled);
		}
		// Objects carrying one of the summarised tags are skipped; two objects with the same name
		// share one key, and the later one wins.
		foreach (GameObject o in SceneManager.objects.Where (o => !state.ContainsKey ("tagged " + o.tag))) {
			state [o.name] = Describe (o);
		}
		return state;
	}

	static string Describe (GameObject o)
	{
		var parts = new List<string> { o.activeSelf ? "shown" : "hidden" };
		Transform t = o.transform;
		// Position, scale and rotation are printed only when they differ from the default; z
		// position is ignored.
		if (t.position.x != 0 || t.position.y != 0 || t.eulerAngles.magnitude != 0 || (t.localScale - new Vector3 (1, 1, 1)).magnitude != 0) {
			parts.Add ("at " + t.position + " scale " + t.localScale + " rotation " + t.eulerAngles);
		}
		foreach (Component c in o.GetComponents<Component> ()) {
			// Each component matches the first case that fits it, so a BoxCollider is reported
			// under Collider, and a plain Transform matches none of the cases.
			switch (c) {
			case Text text: parts.Add ("text '" + text.text.Replace ("\n", " ") + "'"); break;
			case Image image: parts.Add ("image " + image.sprite?.name); break;
			case tk2dSprite sprite: parts.Add ("sprite " + sprite.spriteId); break;
			case BoxCollider2D box: parts.Add (box.enabled ? "tappable" : "not tappable"); break;
			case Collider collider: parts.Add ("collider " + (collider.enabled ? "on" : "off")); break;
			case Animator animator: parts.Add ("animator " + (animator.enabled ? "on" : "off")); break;
			// The width comes from sizeDelta.x, e.g. 12.34 prints as "12.3".
			case RectTransform bar: parts.Add ("width " + bar.rect.width.ToString ("0.#")); break;
			case AudioSource audio: parts.Add ("playing " + audio.playing?.name); break;
			case ParticleSystem particles: parts.Add ("emission " + (particles.enableEmission ? "on" : "off") + ", stepped " + particles.time.ToString ("0.#") + " s"); break;
			}
		}
		return string.Join (", ", parts);
	}
}
