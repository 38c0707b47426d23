/*
 * Starts an endless elastic iTween ping-pong that scales the object's x and y to 1.1.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

	}
}
