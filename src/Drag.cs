using UnityEngine;

/// <summary>
/// Sits on a locked crop's lock icon on the field screen. A tap on the icon keeps the crop's key in
/// pendingUnlockKey and asks the Android activity for a rewarded video; the activity answers by
/// sending PlayVideoSuccess to the field screen, which saves that key as unlocked.
/// </summary>
public class Drag : MonoBehaviour {

	public static string pendingUnlockKey = string.Empty;
	// cornUnlocked, riceUnlocked, pumpkinUnlocked, sunflowerUnlocked or cabbageUnlocked
	public string unlockKey;

	// Update is called once per frame
	void Update () {
		Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast (touchPos, Vector2.zero);
		if(Input.GetMouseButtonDown(0) && hit.collider!=null && hit.transform==transform)
		{
			pendingUnlockKey = unlockKey;
			buttons.callActivity ("ShowRewardedVideo");
		}
	}
}
