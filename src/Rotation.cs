using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Tilts 5 degrees first so the spin starts from an offset angle.
		gameObject.transform.Rotate(new Vector3(0,0,5));
		// A target of -15000 degrees at speed 20 runs for about 750 seconds, which looks like
		// continuous spinning.
		iTween.RotateTo (this.gameObject, iTween.Hash ("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
