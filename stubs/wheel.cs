// Small working replacement for the vehicle package's wheel collider script, which cannot be had
// here: only the speed boost that speedboost calls.
using UnityEngine;

public class wheel : MonoBehaviour
{
	/// <summary>Sets both fire trails going; their fireTrail scripts then step the particles.</summary>
	public void enterSpeedBoost (GameObject fireTrailL, GameObject fireTrailR)
	{
		fireTrailL.SetActive (true);
		fireTrailR.SetActive (true);
	}
}
