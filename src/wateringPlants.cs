/*
 * Drives the watering step. While buttons.waterPressed is set, the static counter adds each
 * frame's time and widens the progress bar found by name in Start. Past 10 seconds the watered
 * plane replaces the default one. From 15.5 seconds a coroutine marks the level completed, then
 * after half a second hides the water objects, shows the completion panel, and stores 3 under the
 * chosen field's level key.
 */
using UnityEngine;
using System.Collections;

public class wateringPlants : MonoBehaviour {

	public GameObject water1,water2,water3,water4;
	public GameObject levelComplete;
	public GameObject water;
	public static float counter = 0;
	private RectTransform objectRectTransform;

	public GameObject wateredPlane,defaultPlane;

	// Use this for initialization
	void Start () {
		counter = 0;
		objectRectTransform = GameObject.Find("progressbar").GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () {
		if(buttons.waterPressed)
		{
			counter = counter + Time.deltaTime;
			// The bar grows by counter/20 each frame, so it widens faster as counter rises.
			objectRectTransform.sizeDelta = new Vector2 (objectRectTransform.rect.width+(counter/20), objectRectTransform.rect.height);
			if(counter>=15.5f)
			{
				StartCoroutine("wateringComplete");
			}
			if(counter>10)
			{
				wateredPlane.SetActive(true);
				defaultPlane.SetActive(false);
			}
		}
		
	}

	IEnumerator wateringComplete()
	{
		ColliderDetectionForMesh.isLevelCompleted=true;
		yield return new WaitForSeconds(0.5f);
		water1.SetActive(false);
		water2.SetActive(false);
		water3.SetActive(false);
		water4.SetActive(false);
		levelComplete.SetActive(true);
		if(selectionOfField.field=="field1")
		PlayerPrefs.SetInt("levelNumber",3);
		if(selectionOfField.field=="field2")
			PlayerPrefs.SetInt("levelNumber2",3);
		if(selectionOfField.field=="field3")
			PlayerPrefs.SetInt("levelNumber3",3);
		if(selectionOfField.field=="field4")
			PlayerPrefs.SetInt("levelNumber4",3);
		if(selectionOfField.field=="field5")
			PlayerPrefs.SetInt("levelNumber5",3);
		if(selectionOfField.field=="field6")
			PlayerPrefs.SetInt("levelNumber6",3);

	}
}
