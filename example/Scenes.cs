// The example's scenes: builds the game's four scenes by build index, as the Unity editor's scene
// files would, and registers them with the engine stand-in. No art and no game rule: each script
// gets its objects, and everything else is left to the scripts.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>The field-at-work scene holds as many seeds and crops as the largest field uses.</summary>
	public const int CropCount = 600;

	public static void Register ()
	{
		SceneManager.scenes [0] = Menu;
		SceneManager.scenes [1] = FieldScreen;
		SceneManager.scenes [2] = FieldAtWork;
		SceneManager.scenes [3] = Results;
	}

	/// <summary>Runs frames of a tenth of a second.</summary>
	public static void Run (int frames)
	{
		for (int i = 0; i < frames; i++) {
			SceneManager.Frame (0.1f);
		}
	}

	/// <summary>The loaded scene's object of that name, shown or hidden.</summary>
	public static GameObject Get (string name)
	{
		return SceneManager.objects.FirstOrDefault (o => o.name == name);
	}

	/// <summary>The loaded scene's objects with the tag, shown or hidden.</summary>
	public static GameObject[] Tagged (string tag)
	{
		return SceneManager.objects.Where (o => o.tag == tag).ToArray ();
	}

	/// <summary>What physics does when the object runs into another: a trigger, if that one is shown and its collider is on.</summary>
	public static bool Touch (GameObject mover, GameObject other)
	{
		Collider collider = other.GetComponent<Collider> ();
		if (!other.activeSelf || collider == null || !collider.enabled) {
			return false;
		}
		mover.SendMessage ("OnTriggerEnter", collider);
		return true;
	}

	static GameObject Obj (string name, bool active = true, float x = 0, float y = 0, string tag = "Untagged")
	{
		var o = new GameObject (name) { tag = tag };
		o.SetActive (active);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	/// <summary>A tappable button of the field screen.</summary>
	static GameObject Button (string name, float x, float y, bool tappable, string tag = "Untagged")
	{
		GameObject o = Obj (name, true, x, y, tag);
		o.AddComponent<BoxCollider2D> ().enabled = tappable;
		return o;
	}

	static GameObject Particles (string name, bool active)
	{
		GameObject o = Obj (name, active);
		o.AddComponent<ParticleSystem> ();
		return o;
	}

	static void Crops (int count, string tag, bool shown)
	{
		for (int i = 0; i < count; i++) {
			GameObject o = Obj (tag + i, true, i, 0, tag);
			o.AddComponent<MeshRenderer> ().enabled = shown;
			o.AddComponent<BoxCollider> ().enabled = shown;
			if (tag == "cuttingReady") {
				o.AddComponent<SpriteRenderer> ().enabled = shown;
			}
		}
	}

	/// <summary>
	/// Gives each empty inspector field of the script an object named after the field, as the scene's
	/// author drags one in; a name already in the scene is the same object. Names in hidden start hidden.
	/// </summary>
	static T Wire<T> (T script, string hidden = "") where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.GetValue (script) == null)) {
			GameObject o = f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text) ? Get (f.Name) ?? Obj (f.Name, !hidden.Split (' ').Contains (f.Name)) : null;
			if (f.FieldType == typeof(GameObject)) {
				f.SetValue (script, o);
			} else if (f.FieldType == typeof(Text)) {
				f.SetValue (script, o.GetComponent<Text> () ?? o.AddComponent<Text> ());
			} else if (f.FieldType == typeof(Sprite) || f.FieldType == typeof(AudioClip)) {
				var asset = (UnityEngine.Object)Activator.CreateInstance (f.FieldType);
				asset.name = f.Name;
				f.SetValue (script, asset);
			}
		}
		return script;
	}

	static void Menu ()
	{
		Crops (3, "seed", true);
		Crops (3, "cuttingReady", true);
		Wire (Obj ("menuButtons").AddComponent<buttons> (), "controlSelectionPanel pausePanel");
		Obj ("playButton").AddComponent<PlayButtonTween> ();
		Obj ("settingsButton").AddComponent<ScaleBtnEffect> ();
		Obj ("hintArrow").AddComponent<LeftArrowEffect> ();
		Obj ("sun").AddComponent<Rotation> ();
	}

	static void FieldScreen ()
	{
		buttons carousel = Obj ("fieldButtons").AddComponent<buttons> ();
		carousel.allTractors = new[] { Obj ("tractor1", true, -350), Obj ("tractor2", true, -166), Obj ("tractor3", true, -166), Obj ("tractor4", true, -166) };
		Wire (carousel, "controlSelectionPanel pausePanel");
		selectionOfField screen = Obj ("fieldScreen").AddComponent<selectionOfField> ();
		string[] crops = { "wheat", "corn", "rice", "pumpkin", "sunflower", "cabbage" };
		for (int i = 0; i < 6; i++) {
			Button ("field" + (i + 1) + "Button", 100 * i, 0, false, "field" + (i + 1)).AddComponent<tk2dSprite> ();
			Button (crops [i], 100 * i, 200, i == 0);
			if (i > 0) {
				Button (crops [i] + "Lock", 100 * i, 200, true).AddComponent<Drag> ().unlockKey = crops [i] + "Unlocked";
			}
		}
		Button ("backButton", -100, -100, true, "backButton");
		Wire (screen, "loadingPanel hand1");
	}

	static void FieldAtWork ()
	{
		Wire (Obj ("fields").AddComponent<selectedField> ()).fields = Enumerable.Range (1, 6).Select (i => Obj ("field" + i, false)).ToArray ();
		Crops (CropCount, "seed", true);
		Crops (CropCount, "cuttingReady", false);
		Obj ("progressbar").AddComponent<RectTransform> ().sizeDelta = new Vector2 (0, 20);
		Obj ("arrowPosition", true, 50, 0);
		Obj ("arrowPositions", true, -50, 20);
		GameObject plough = Obj ("Plough");
		plough.AddComponent<BoxCollider> ().enabled = false;
		plough.AddComponent<Animator> ().enabled = false;
		Obj ("SellingPoint", false, -50, 20, "sellingShop").AddComponent<BoxCollider> ();

		const string hidden = "levelComplete wateringButton harvester loadingPanel SellingPoint fadeInPanel stars stars1 pausePanel controlSelectionPanel wateredPlane"
			+ " wheatPlane cornPlane ricePlane sugarCanePlane cabbagePlane pumpkinPlane wheatWPlane cornWPlane riceWPlane sugarWCanePlane cabbageWPlane pumpkinWPlane";
		GameObject control1 = Obj ("control1"), control2 = Obj ("control2"), mainPanel = Obj ("mainPanel");
		Obj ("buttonToChange").AddComponent<Image> ();
		levelCompleteScript panel = Obj ("levelComplete", false).AddComponent<levelCompleteScript> ();
		panel.gamePlayPanel = mainPanel;
		Wire (panel, hidden);
		GameObject vehicle = Obj ("vehicle");
		vehicle.AddComponent<BoxCollider> ().enabled = false;
		vehicle.AddComponent<AudioSource> ();
		ColliderDetectionForMesh mesh = vehicle.AddComponent<ColliderDetectionForMesh> ();
		mesh.airfcraftControl = control1;
		mesh.arrowControl = control2;
		Wire (mesh, hidden);

		buttons field = Obj ("fieldButtons").AddComponent<buttons> ();
		field.MainPanel = mainPanel;
		field.wateringObjects = Enumerable.Range (1, 6).Select (i => Particles ("wateringObject" + i, false)).ToArray ();
		foreach (GameObject water in field.wateringObjects) {
			water.AddComponent<emisionTurnOff> ();
		}
		Wire (field, hidden);
		Wire (Obj ("watering").AddComponent<wateringPlants> (), hidden);

		Particles ("fireTrailL", false).AddComponent<fireTrail> ();
		Particles ("fireTrailR", false).AddComponent<fireTrail> ();
		Particles ("snow", true).AddComponent<snowFlakes> ();
		Wire (Obj ("speedBoost").AddComponent<speedboost> ());
		foreach (string name in new[] { "colLB", "colLF", "colRB", "colRF" }) {
			GameObject wheelCollider = Obj (name);
			wheelCollider.AddComponent<BoxCollider> ();
			wheelCollider.AddComponent<wheel> ();
		}
	}

	static void Results ()
	{
		Wire (Obj ("results").AddComponent<scoreAnimation> ());
		Wire (Obj ("shopButtons").AddComponent<buttons> (), "controlSelectionPanel pausePanel");
	}
}
