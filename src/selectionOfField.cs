/*
 * Builds a field-selection screen from saved PlayerPrefs values. Start and PlayVideoSuccess both
 * call Init, which unlocks crops whose unlocked key is 1 and sets each of six field buttons from
 * its level key (levelNumber for field 1, levelNumber2 to levelNumber6 for fields 2 to 6). On a
 * left click on a field, Update stores that field's tag in the static field string and loads scene
 * 2 or 3; wateringPlants reads the string to pick which level key to advance. Each planting method
 * starts one field, saving level 1 and showing its sprite at once.
 */
using UnityEngine;

public class selectionOfField : MonoBehaviour {

	/// <summary>
	/// Tag of the last field clicked, "field1" to "field6". It is static, so it outlives the scene
	/// change and can be read by the loaded scene. It stays empty until a field is clicked.
	/// </summary>
	public static string field=string.Empty;
	public GameObject appliedField;
	/// <summary>
	/// Buttons pair with level keys by number: field1Button with levelNumber, field2Button with
	/// levelNumber2, and so on up to field6Button with levelNumber6.
	/// </summary>
	public GameObject field1Button;
	public GameObject field2Button;
	public GameObject field3Button;
	public GameObject field4Button;
	public GameObject field5Button;
	public GameObject field6Button;
	/// <summary>
	/// Crop lock icons; Init hides one when its crop's unlocked key is 1.
	/// </summary>
	public GameObject cornLock;
	public GameObject sunflowerLock;
	public GameObject riceLock;
	public GameObject pumpkinLock;
	public GameObject cabbageLock;
	/// <summary>
	/// Lock overlays on the fields, hidden together with the matching crop lock.
	/// </summary>
	public GameObject cornFieldLock,sunflowerFieldLock,riceFieldLock,pumpkinFieldLock,cabbageFieldLock;
	public GameObject loadingPanel;
	/// <summary>
	/// Crop objects. Init enables a crop's BoxCollider2D when it is unlocked, then disables it when
	/// its field's level key is 1, 2 or 3. Because the field checks come later, they win. Wheat has
	/// no unlock key and is only ever disabled.
	/// </summary>
	public GameObject wheat,corn,rice,sunflower,cabbage,pumpkin;
	/// <summary>
	/// Pointer objects. hand is hidden by any unlock or by field 1 having level 1 to 3. hand1 is
	/// shown only when field 1 has level 1 to 3.
	/// </summary>
	public GameObject hand,hand1;

	void Start()
	{
		Init ();
	}
	/// <summary>
	/// After a rewarded video the flag under Drag.pendingUnlockKey is saved and the whole screen
	/// state is rebuilt from the saved values.
	/// </summary>
	public void PlayVideoSuccess()
	{
		// Drag.pendingUnlockKey has a visible effect only when it names one of the keys Init
		// checks, such as cornUnlocked.
		PlayerPrefs.SetInt (Drag.pendingUnlockKey, 1);
		Init ();
	}
	/// <summary>
	/// Init only hides lock objects and switches colliders; it never shows a lock again. Calling it
	/// a second time, as PlayVideoSuccess does, therefore just adds the newly saved state on top.
	/// </summary>
	void Init()
	{
		
		//unlock crops and their fields
		if (PlayerPrefs.GetInt("cornUnlocked")==1) {
			cornLock.SetActive(false);
			cornFieldLock.SetActive(false);
			corn.GetComponent<BoxCollider2D>().enabled =true;
			hand.SetActive (false);
		} 
		if(PlayerPrefs.GetInt("riceUnlocked")==1)
		{
			riceLock.SetActive(false);
			riceFieldLock.SetActive(false);
			rice.GetComponent<BoxCollider2D>().enabled =true;
			hand.SetActive (false);
		}
		if(PlayerPrefs.GetInt("pumpkinUnlocked")==1)
		{
			pumpkinLock.SetActive(false);
			pumpkinFieldLock.SetActive(false);
			pumpkin.GetComponent<BoxCollider2D>().enabled =true;
			hand.SetActive (false);
		}
		if(PlayerPrefs.GetInt("cabbageUnlocked")==1)
		{
			cabbageLock.SetActive(false);
			cabbageFieldLock.SetActive(false);
			cabbage.GetComponent<BoxCollider2D>().enabled =true;
			hand.SetActive (false);
		}
		if(PlayerPrefs.GetInt("sunflowerUnlocked")==1)
		{
			sunflowerLock.SetActive(false);
			sunflowerFieldLock.SetActive(false);
			sunflower.GetComponent<BoxCollider2D>().enabled =true;
			hand.SetActive (false);
		}
		
		//update fields
		if(PlayerPrefs.GetInt("levelNumber")==1)
		{
			field1Button.GetComponent<tk2dSprite>().SetSprite(14);
			field1Button.GetComponent<BoxCollider2D>().enabled =true;
			wheat.GetComponent<BoxCollider2D>().enabled =false;
			// Only field 1 moves the pointer from hand to hand1; the other fields leave both
			// pointers alone.
			hand.SetActive(false);
			hand1.SetActive(true);
		}
		if(PlayerPrefs.GetInt("levelNumber")==2)
		{
			field1Button.GetComponent<tk2dSprite>().SetSprite(24);
			field1Button.GetComponent<BoxCollider2D>().enabled =true;
			wheat.GetComponent<BoxCollider2D>().enabled =false;
			hand.SetActive(false);
			hand1.SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("levelNumber")==3)
		{
			field1Button.GetComponent<tk2dSprite>().SetSprite(5);
			field1Button.GetComponent<BoxCollider2D>().enabled =true;
			wheat.GetComponent<BoxCollider2D>().enabled =false;
			hand.SetActive(false);
			hand1.SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("levelNumber2")==1)
		{
			field2Button.GetComponent<tk2dSprite>().SetSprite(14);
			field2Button.GetComponent<BoxCollider2D>().enabled =true;
			corn.GetComponent<BoxCollider2D>().enabled =false;
		}
		if(PlayerPrefs.GetInt("levelNumber2")==2)
		{
			field2Button.GetComponent<tk2dSprite>().SetSprite(24);
			field2Button.GetComponent<BoxCollider2D>().enabled =true;
			corn.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber2")==3)
		{
			field2Button.GetComponent<tk2dSprite>().SetSprite(5);
			field2Button.GetComponent<BoxCollider2D>().enabled =true;
			corn.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber3")==1)
		{
			field3Button.GetComponent<tk2dSprite>().SetSprite(14);
			field3Button.GetComponent<BoxCollider2D>().enabled =true;
			rice.GetComponent<BoxCollider2D>().enabled =false;
		}
		if(PlayerPrefs.GetInt("levelNumber3")==2)
		{
			field3Button.GetComponent<tk2dSprite>().SetSprite(24);
			field3Button.GetComponent<BoxCollider2D>().enabled =true;
			rice.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber3")==3)
		{
			field3Button.GetComponent<tk2dSprite>().SetSprite(5);
			field3Button.GetComponent<BoxCollider2D>().enabled =true;
			rice.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber4")==1)
		{
			field4Button.GetComponent<tk2dSprite>().SetSprite(14);
			field4Button.GetComponent<BoxCollider2D>().enabled =true;
			pumpkin.GetComponent<BoxCollider2D>().enabled =false;
		}
		if(PlayerPrefs.GetInt("levelNumber4")==2)
		{
			field4Button.GetComponent<tk2dSprite>().SetSprite(24);
			field4Button.GetComponent<BoxCollider2D>().enabled =true;
			pumpkin.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber4")==3)
		{
			field4Button.GetComponent<tk2dSprite>().SetSprite(5);
			field4Button.GetComponent<BoxCollider2D>().enabled =true;
			pumpkin.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber5")==1)
		{
			field5Button.GetComponent<tk2dSprite>().SetSprite(14);
			field5Button.GetComponent<BoxCollider2D>().enabled =true;
			sunflower.GetComponent<BoxCollider2D>().enabled =false;
		}
		if(PlayerPrefs.GetInt("levelNumber5")==2)
		{
			field5Button.GetComponent<tk2dSprite>().SetSprite(24);
			field5Button.GetComponent<BoxCollider2D>().enabled =true;
			sunflower.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber5")==3)
		{
			field5Button.GetComponent<tk2dSprite>().SetSprite(5);
			field5Button.GetComponent<BoxCollider2D>().enabled =true;
			sunflower.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber6")==1)
		{
			field6Button.GetComponent<tk2dSprite>().SetSprite(14);
			field6Button.GetComponent<BoxCollider2D>().enabled =true;
			cabbage.GetComponent<BoxCollider2D>().enabled =false;
		}
		if(PlayerPrefs.GetInt("levelNumber6")==2)
		{
			field6Button.GetComponent<tk2dSprite>().SetSprite(24);
			field6Button.GetComponent<BoxCollider2D>().enabled =true;
			cabbage.GetComponent<BoxCollider2D>().enabled =false;
			
		}
		if(PlayerPrefs.GetInt("levelNumber6")==3)
		{
			field6Button.GetComponent<tk2dSprite>().SetSprite(5);
			field6Button.GetComponent<BoxCollider2D>().enabled =true;
			cabbage.GetComponent<BoxCollider2D>().enabled =false;
			
		}
	
	
	}
	
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, even without a click. With a Vector2.zero direction, the raycast is a
		// point test that returns whatever collider lies under the cursor's world position.
		Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast (touchPos, Vector2.zero);
		// Only the frame in which the left button goes down acts on the hit.
		if(Input.GetMouseButtonDown(0))
		{
			if(hit.collider!=null)
			{
				// Routing is the same for all six fields. Level 3 with Harvester "bought" or
				// "rented" loads scene 2. Level 3 with an empty Harvester loads scene 3. Every
				// other case, including level 3 with any other Harvester value, loads scene 2. For
				// example, levelNumber 3 with no Harvester key makes GetString return empty, so
				// scene 3 loads.
				if(hit.transform.tag=="field1")
				{
					if(PlayerPrefs.GetInt("levelNumber")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						// The choice is stored before loading so the next scene can read which
						// field was picked.
						field="field1";
						// The loading panel is shown in the same frame that the load is requested.
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						field="field1";
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						field="field1";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
				
				}
				if(hit.transform.tag=="field2")
				{
					// Field 2 sets field before branching; the result is the same as setting it in
					// each branch.
					field="field2";
					if(PlayerPrefs.GetInt("levelNumber2")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber2")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
				}
				if(hit.transform.tag=="field3")
				{
					if(PlayerPrefs.GetInt("levelNumber3")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						field="field3";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber3")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						field="field3";
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						field="field3";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					
				}
				if(hit.transform.tag=="field4")
				{
					if(PlayerPrefs.GetInt("levelNumber4")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						field="field4";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber4")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						field="field4";
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						field="field4";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					
				}
				if(hit.transform.tag=="field5")
				{
					if(PlayerPrefs.GetInt("levelNumber5")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						field="field5";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber5")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						field="field5";
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						field="field5";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					
				}
				if(hit.transform.tag=="field6")
				{
					if(PlayerPrefs.GetInt("levelNumber6")==3 && (PlayerPrefs.GetString("Harvester")=="bought" || PlayerPrefs.GetString("Harvester")=="rented"))
					{
						field="field6";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					else if(PlayerPrefs.GetInt("levelNumber6")==3 && PlayerPrefs.GetString("Harvester")==string.Empty)
					{
						field="field6";
						loadingPanel.SetActive(true);
						Application.LoadLevel(3);
					}
					else
					{
						field="field6";
						loadingPanel.SetActive(true);
						Application.LoadLevel(2);
					}
					
				}
				// The back button loads scene 0 without touching field or the loading panel.
				if(hit.transform.tag=="backButton")
				{
					Application.LoadLevel(0);
				}
			}
		}
	}
	/// <summary>
	/// Starts field 1: shows sprite 14, enables the button and hand1, hides hand, and saves
	/// levelNumber 1 so Init restores this state later. Unlike Init, it leaves the wheat collider
	/// as it is.
	/// </summary>
	public void wheatPlacing()
	{
		hand.SetActive(false);
		hand1.SetActive(true);
		field1Button.GetComponent<tk2dSprite>().SetSprite(14);
		field1Button.GetComponent<BoxCollider2D>().enabled = true;
		PlayerPrefs.SetInt("levelNumber",1);
	}
	/// <summary>
	/// Starts field 3 by saving levelNumber3 as 1 and hides both pointers. The rice collider is
	/// left as it is.
	/// </summary>
	public void ricePlanting()
	{
		hand.SetActive(false);
		hand1.SetActive(false);
		field3Button.GetComponent<BoxCollider2D>().enabled = true;
		field3Button.GetComponent<tk2dSprite>().SetSprite(14);
		PlayerPrefs.SetInt("levelNumber3",1);
	}
	/// <summary>
	/// Writes levelNumber4, the key Init pairs with field4Button and the pumpkin crop.
	/// </summary>
	public void cottonPlanting()
	{
		hand.SetActive(false);
		hand1.SetActive(false);
		field4Button.GetComponent<BoxCollider2D>().enabled = true;
		field4Button.GetComponent<tk2dSprite>().SetSprite(14);
		
		PlayerPrefs.SetInt("levelNumber4",1);
	}
	/// <summary>
	/// Starts field 2 by saving levelNumber2 as 1, the key Init pairs with the corn crop.
	/// </summary>
	public void cornPlanting()
	{
		hand.SetActive(false);
		hand1.SetActive(false);
		field2Button.GetComponent<BoxCollider2D>().enabled = true;
		field2Button.GetComponent<tk2dSprite>().SetSprite(14);
		
		PlayerPrefs.SetInt("levelNumber2",1);
	}
	/// <summary>
	/// Starts field 5 by saving levelNumber5 as 1, the key Init pairs with the sunflower crop.
	/// </summary>
	public void sunflowerPlanting()
	{
		hand.SetActive(false);
		hand1.SetActive(false);
		field5Button.GetComponent<BoxCollider2D>().enabled = true;
		field5Button.GetComponent<tk2dSprite>().SetSprite(14);
		PlayerPrefs.SetInt("levelNumber5",1);
	}
	/// <summary>
	/// Writes levelNumber6, the key Init pairs with field6Button and the cabbage crop.
	/// </summary>
	public void sugarcanePlanting()
	{
		hand.SetActive(false);
		hand1.SetActive(false);
		field6Button.GetComponent<BoxCollider2D>().enabled = true;
		field6Button.GetComponent<tk2dSprite>().SetSprite(14);
		PlayerPrefs.SetInt("levelNumber6",1);
	}
	
}
