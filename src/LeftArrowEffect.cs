using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Target is captured once at start, so the arrow swings 0.2 units right of its starting x
		// and back each second; z is forced to 0.
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", new Vector3 (gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 1f, "loopType", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
