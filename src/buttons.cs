/*
 * Wires the UI buttons of several scenes and keeps shared game state in static fields and
 * PlayerPrefs. Start clears the auto and tractor flags. In scene 0 it hides seed meshes, shows
 * harvest-ready sprites with colliders off, grants starting coins, defaults the control scheme and
 * schedules the native Android call. Pause and resume swap panels and Time.timeScale, and the
 * tractor carousel slides objects with iTween using current, next and previous. Store handlers
 * spend TotalCoins, and watering shows the object for selectionOfField.field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class buttons : MonoBehaviour
{
	/// <summary>
	/// Carousel indices into allTractors start at 1 and 3; pressedNext and pressedPrevious rewrite
	/// them relative to current.
	/// </summary>
	public int next = 1;
	public int previous = 3;
	public static  float levelScore = 150;
	public GameObject water1;
	public GameObject water2;
	public GameObject water3;
	public GameObject water4;
	public GameObject[] wheatMenu;
	/// <summary>
	/// Static, so its value survives scene loads between calls to pressNextLevel.
	/// </summary>
	public static int levelN;
	public GameObject[] allCubes;
	public GameObject[] allcubes2;
	public GameObject[] allTractors;
	public int current=0;
	public GameObject previousButton;
	public GameObject nextButton;
	public GameObject controlSelectionPanel;
	public GameObject wateringObject;
	public GameObject pausePanel;
	public GameObject MainPanel;
	public GameObject[] wateringObjects;
	/// <summary>
	/// Set by pressedPlough and cleared by Start on each scene load.
	/// </summary>
	public static bool tractorOn;
	public GameObject control1;
	public GameObject control2;
	public GameObject plowButton;
	public Text Score;
	public static bool waterPressed;
	public static bool storeOnMenu;
	public Text instructonToTap;
	public static bool isAuto;
	public GameObject autoCompleteButton;

	// Use this for initialization
	void Start ()
	{


		isAuto = false;


		if (Application.loadedLevel == 2) {


		}

		if (Application.loadedLevel == 0) {

			// Invoke finds the method by its name string, so renaming ShowNative stops this call
			// without a compile error.
			Invoke ("ShowNative", 0.5f);
			allCubes = GameObject.FindGameObjectsWithTag ("seed");
			allcubes2 = GameObject.FindGameObjectsWithTag ("cuttingReady");

			// Seed cubes start invisible and unclickable.
			for (int i = 0; i <= allCubes.Length - 1; i++) {

				allCubes [i].GetComponent<MeshRenderer> ().enabled = false;
				allCubes [i].GetComponent<BoxCollider> ().enabled = false;
			

			}

			// Harvest-ready tiles stay visible but cannot be clicked.
			for (int i = 0; i <= allcubes2.Length - 1; i++) {

				allcubes2 [i].GetComponent<SpriteRenderer> ().enabled = true;
				allcubes2 [i].GetComponent<BoxCollider> ().enabled = false;
			}
		
			// GetInt returns 0 for a key never set, so this grant fires on a fresh install and
			// whenever both stored values are 0.
			if (PlayerPrefs.GetInt ("TotalCoins") == 0 && PlayerPrefs.GetInt ("Played") == 0) {

				PlayerPrefs.SetInt ("TotalCoins", 500);


			}

		
			// Until a scheme is stored, default to arrow, one of the two values resumePressed acts
			// on.
			if (PlayerPrefs.GetString ("control") == string.Empty) {


				PlayerPrefs.SetString ("control", "arrow");
			}

			wheatMenu = GameObject.FindGameObjectsWithTag ("cuttingReady");
			// Restores normal speed, since pausePressed sets timeScale to 0 and that value
			// persists across scene loads.
			Time.timeScale = 1;
			for(int x = 0; x < wheatMenu.Length; x++)
			{
				wheatMenu[x].GetComponent<BoxCollider>().enabled = false;
				wheatMenu[x].GetComponent<SpriteRenderer>().enabled = true;
			}


		}
		tractorOn=false;


	}

	/// <summary>
	/// Wraps each of the six per-field progress counters back to 1 once it equals 4; other values
	/// are left unchanged.
	/// </summary>
	void ResetLevels()
	{
		if (PlayerPrefs.GetInt("levelNumber")==4) {

			PlayerPrefs.SetInt ("levelNumber", 1);

		}
			if (PlayerPrefs.GetInt("levelNumber2")==4) {

				PlayerPrefs.SetInt ("levelNumber2", 1);

			}
		if (PlayerPrefs.GetInt("levelNumber3")==4) {

				PlayerPrefs.SetInt ("levelNumber3", 1);

			}
		if (PlayerPrefs.GetInt("levelNumber4")==4) {

				PlayerPrefs.SetInt ("levelNumber4", 1);

			}
		if (PlayerPrefs.GetInt("levelNumber5")==4) {

				PlayerPrefs.SetInt ("levelNumber5", 1);

			}
		if (PlayerPrefs.GetInt("levelNumber6")==4) {

				PlayerPrefs.SetInt ("levelNumber6", 1);

			}



	}
	
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevel == 2) {
		
			if (!ColliderDetectionForMesh.isLevelCompleted) {

		
			}
		}

		// In scene 1 the carousel hides previous at the first tractor and next at index 3; the
		// move handlers turn them back on.
		if (current == 0 && Application.loadedLevel==1) {

			previousButton.SetActive(false);
		}
		if (current == 3 && Application.loadedLevel==1) {

			nextButton.SetActive(false);
		}
	}

	/// <summary>
	/// Cycles levelN through 0, 1, 2 and loads that build index; for example 2 becomes 3, wraps to
	/// 0 and loads scene 0.
	/// </summary>
	public void pressNextLevel() {

		levelN++;

		if (levelN > 2) {

			levelN = 0;

		}
		Application.LoadLevel (levelN);


	}

	public void pressExit() {

		Application.Quit ();

	}


	/// <summary>
	/// timeScale 0 stops time-scaled movement and animation until resumePressed sets it back to 1.
	/// </summary>
	public void pausePressed() {

		pausePanel.SetActive (true);
		Time.timeScale = 0;
		MainPanel.SetActive (false);
		control1.SetActive (false);
		control2.SetActive (false);

	}

	public void ratePressed ()
	{
	
	
	}


	public void morePressed()
	{
	
	
	}




	public void pressedPlough() {
		plowButton.SetActive (false);
		instructonToTap.text = string.Empty;
		// GameObject.Find sees only active objects, so Plough must be active in the scene when
		// this runs.
		GameObject.Find ("Plough").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Plough").GetComponent<Animator> ().enabled = true;
		tractorOn = true;
		Debug.Log ("Plough In");
	}

	public void levelCompletePressed() {



		Application.LoadLevel (1);

		}

	public void playButton() {

		// Loads the build index after the current scene.
		Application.LoadLevel (Application.loadedLevel +1);


	}

	public void rateButton() {



	}

	public void moreButton() {



	}


	public void resumePressed()  {

		pausePanel.SetActive (false);
		Time.timeScale = 1;
		MainPanel.SetActive (true);

		// aircraft shows control1 and arrow shows control2; any other stored value leaves both
		// hidden as pausePressed left them.
		if (PlayerPrefs.GetString ("control") == "aircraft") {
			control1.SetActive (true);
			control2.SetActive (false);

		}

		if (PlayerPrefs.GetString ("control") == "arrow") {

			control1.SetActive (false);
			control2.SetActive (true);
		}
	}


	public void restartPressed() {

		Application.LoadLevel (Application.loadedLevel);

	}

	public void menuPressed() {

		Application.LoadLevel (0);

	}

	public void backPressed() {

	
	}

	/// <summary>
	/// Slides the shown tractor to x -166 and brings the one at previous to -350, the x both
	/// handlers use for the incoming tractor. For example, current 2 and previous 1 end as next 2,
	/// current 1 and previous 0.
	/// </summary>
	public void pressedPrevious() { if (current > 0) { 
			nextButton.SetActive (true);
			Debug.Log ("allOnPreviousPressed");
			
			iTween.MoveTo (allTractors [current], iTween.Hash ("x", -166f, "speed", 40f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (allTractors [previous], iTween.Hash ("x", -350f, "speed", 40f, "easetype", iTween.EaseType.linear));
			
			
			next = current;
			
		
			current--;
			previous--;
			
			
		}
	}
	/// <summary>
	/// Slides the shown tractor out to x -650 and brings allTractors[next] to -350. For example,
	/// current 0 and next 1 end as previous 0, current 1 and next 2; the guard lets next reach 3,
	/// so the array needs four entries.
	/// </summary>
	public void pressedNext() { if (next <= 3) {
			previousButton.SetActive (true);
			Debug.Log ("allOnNextPressed");
			
			iTween.MoveTo (allTractors [current], iTween.Hash ("x", -650f, "speed", 40f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (allTractors [next], iTween.Hash ("x", -350f, "speed", 40f, "easetype", iTween.EaseType.linear));
			previous = current;
			current++;
			next++;
			
		}
	}

	public void settingsPressed()
	{
		MainPanel.SetActive (false);
		controlSelectionPanel.SetActive (true);
	
	}

	public void airCraftControl()
	{

		MainPanel.SetActive (true);
		controlSelectionPanel.SetActive (false);
		// Stored value is read back by resumePressed and by scripts that pick the control set.
		PlayerPrefs.SetString ("control", "aircraft");
		Debug.Log (PlayerPrefs.GetString ("control"));
	}

	public void arrowControl()
	{
		
		MainPanel.SetActive (true);
		controlSelectionPanel.SetActive (false);

		PlayerPrefs.SetString ("control", "arrow");
		Debug.Log (PlayerPrefs.GetString ("control"));
	}
	public void OnPointerDown (PointerEventData eventData)
	{
		Debug.Log (gameObject.name + " Was Clicked.");
	}


	public void wateringButtonPressed()
	{
		// Watering is allowed only while wateringPlants.counter is at most 16, but the field's
		// watering object below is shown either way.
		if (wateringPlants.counter <= 16)
		{
			waterPressed=true;
		}
		else
		{
			waterPressed = false;
			
		}

		Debug.Log("asdaazWater");

		// Field number minus one gives the index, so field3 shows wateringObjects[2] and the array
		// needs six entries.
		if (selectionOfField.field == "field1")
		{
					wateringObjects [0].SetActive (true);
		}
		if (selectionOfField.field == "field2")
		{
			wateringObjects [1].SetActive (true);
		}
		if (selectionOfField.field == "field3")
		{
			wateringObjects [2].SetActive (true);
		}
		if (selectionOfField.field == "field4")
		{
			wateringObjects [3].SetActive (true);
		}
		if (selectionOfField.field == "field5")
		{
			wateringObjects [4].SetActive (true);
		}
		if (selectionOfField.field == "field6")
		{
			wateringObjects [5].SetActive (true);
		}

	}


	public void wateringButtonNotPressed()
	{

		waterPressed=false;

		if (selectionOfField.field == "field1")
		{
		}
		if (selectionOfField.field == "field2")
		{
		}
		if (selectionOfField.field == "field3")
		{
		}
		if (selectionOfField.field == "field4")
		{
		}
		if (selectionOfField.field == "field5")
		{
		}
		if (selectionOfField.field == "field6")
		{
		}
		
	}

	public void levelComplete() {

		
		// && binds tighter than ||, so each line pairs one field with its own counter; every
		// branch in this method reloads the current scene.
		if (selectionOfField.field == "field1" && PlayerPrefs.GetInt ("levelNumber") == 4 ||
			selectionOfField.field == "field2" && PlayerPrefs.GetInt ("levelNumber2") == 4 ||
			selectionOfField.field == "field3" && PlayerPrefs.GetInt ("levelNumber3") == 4 ||
			selectionOfField.field == "field4" && PlayerPrefs.GetInt ("levelNumber4") == 4 ||
			selectionOfField.field == "field5" && PlayerPrefs.GetInt ("levelNumber5") == 4 ||
			selectionOfField.field == "field6" && PlayerPrefs.GetInt ("levelNumber6") == 4) {

			Application.LoadLevel (Application.loadedLevel);
		}

		if (selectionOfField.field == "field1" && PlayerPrefs.GetInt ("levelNumber") == 3 ||
			selectionOfField.field == "field2" && PlayerPrefs.GetInt ("levelNumber2") == 3 ||
			selectionOfField.field == "field3" && PlayerPrefs.GetInt ("levelNumber3") == 3 ||
			selectionOfField.field == "field4" && PlayerPrefs.GetInt ("levelNumber4") == 3 ||
			selectionOfField.field == "field5" && PlayerPrefs.GetInt ("levelNumber5") == 3 ||
			selectionOfField.field == "field6" && PlayerPrefs.GetInt ("levelNumber6") == 3) {


			if (PlayerPrefs.GetString ("Harvester") == "bought" || PlayerPrefs.GetString ("Harvester") == "rented") {

		
				Application.LoadLevel (Application.loadedLevel);
			} else {

				Application.LoadLevel (Application.loadedLevel);
			}

		} else {

			Application.LoadLevel (Application.loadedLevel);

		}
		
	}
	public void storeOpen()
	{
		



	}


	public void rentHarvester()
	{

		Debug.Log(PlayerPrefs.GetInt("TotalCoins"));

		// Needs at least 500 coins and not already rented; for example, 1200 coins become 700.
		// Only the rented value is checked, so a bought harvester can still be rented.
		if (PlayerPrefs.GetInt("TotalCoins") >= 500 && PlayerPrefs.GetString("Harvester") != "rented")
		{


			
				PlayerPrefs.SetString("Harvester", "rented");
				PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") - 500));



		}
		else
		{
		
			if(PlayerPrefs.GetInt("TotalCoins")!=500)
			{
			}
			
		}
	}
	public void purchaseHarvester()
	{
		
		Debug.Log(PlayerPrefs.GetInt("TotalCoins"));
		// Needs at least 5000 coins and not already bought; for example, 6200 coins become 1200.
		if (PlayerPrefs.GetInt("TotalCoins") >= 5000 && PlayerPrefs.GetString("Harvester") != "bought")
		{
			
			
			PlayerPrefs.SetString("Harvester", "bought");
			PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") - 5000));
			
			
			
		}
		else
		{
			
			if(PlayerPrefs.GetInt("TotalCoins")!=5000)
			{
			}
			
		}
	}

	/// <summary>
	/// Called by name through Invoke from Start in scene 0.
	/// </summary>
	public void ShowNative() {

		callActivity ("ShowNative");
	}

	public void storeClosed ()
	{

		Debug.Log ("bnd ho ja sm sim");
	}


	public void Exit() {

		Debug.Log("-------------退出-------------");
		callActivity ("Exit");
	}

	/// <summary>
	/// Calls the named method of the Android activity: Exit, ShowNative and the rewarded video.
	/// </summary>
	public static void callActivity (string method) {
		// Fetches UnityPlayer's static currentActivity and calls the named parameterless Java
		// method; using disposes both JNI references. This works only in an Android player.
		using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(method);
			}
		}
	}
		}
