/*
 * Starts an endless iTween ping-pong that scales the object to 1.06 and back, one second each way.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}
}
