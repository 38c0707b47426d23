/*
 * Holds game-wide progress and selection state in one lazily created object that any script
 * reaches through GameManager.Instance. It is a plain class, not a MonoBehaviour, so it is never
 * attached to a scene object. Its instance lives in a static field, so it keeps its values across
 * scene loads until the application exits. Callers read and write the public fields directly, with
 * no validation and no saving to disk.
 */
using UnityEngine;

public class GameManager
{

	#region Private Fields

	//Static instance of GameManager which allows it to be accessed by any other script.
	private static GameManager instance;

	public int selectedcharactor;

	public bool b_FirstTimeGame;

	public bool b_IsFirstTime;

	public bool b_ratingDialogShown;

	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;

	public bool b_DirstCompleted;

	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;

	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;

	public bool b_TowelDone;
	public bool b_TowelCompleted;

	public bool b_ShinerDone;
	public bool b_ShinerCompleted;

	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	public bool b_ExitDialogEnable;

	public bool b_BtnEnabled;

	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;

	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;

	public string s_DialogObjectName = string.Empty;

	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	public float f_StickerX;
	public float f_StickerY;
	public float f_SmileyX;
	public float f_SmileyY;
	public float f_AddonX;
	public float f_AddonY;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;

	public bool isCarrotEnabled = false;

	/// <summary>
	/// Because this class is not a component, Unity cannot assign this reference in the Inspector,
	/// so code must set it.
	/// </summary>
	public GameObject HandObject;
	public float f_SoapDummyValue = 0f;
	public float f_ShowerDummyValue = 0f;

	#endregion

	#region Constructor

	/// <summary>
	/// Private so that the Instance getter is the only way to create one.
	/// </summary>
	private GameManager()
	{

	}


	#endregion


	#region Static Instance

	//Static instance of GameManager which allows it to be accessed by any other script.
	public static GameManager Instance
	{
		get
		{
			// The object is created on first access, and every later access returns that same
			// object.
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	#endregion


}
