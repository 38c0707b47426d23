using UnityEngine;

public class emisionTurnOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Polled every frame so the particles follow the water button state without any event wiring.
	if (buttons.waterPressed == false) {
			gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
		} else {
			gameObject.GetComponent<ParticleSystem> ().enableEmission = true;
		}
	}
}
