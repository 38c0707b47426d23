/*
 * Trigger that hands both fire trail objects to a wheel collider named colLB, colLF, colRB or
 * colRF.
 */
using UnityEngine;

public class speedboost : MonoBehaviour
{
	public GameObject fireTrailL;
	public GameObject fireTrailR;

	void OnTriggerEnter(Collider col)
	{
		if (col.name == "colLB" || col.name == "colLF" || col.name == "colRB" || col.name == "colRF")
		{
			col.GetComponent<wheel>().enterSpeedBoost(fireTrailL,fireTrailR);
		}
	}
}
