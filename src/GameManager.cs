/*
 * Holds game-wide state in one lazily created plain C# object, not a component, so it is not tied
 * to any scene or GameObject. Its data is public fields with starting values, plus two position
 * vectors; it contains no logic of its own.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Created on first read of Instance and kept for the rest of the run.
    /// </summary>
    private static GameManager instance;

    public bool b_FirstTimeGame = false;
    public bool b_IsFirstTime = false;
    public bool b_ratingDialogShown = false;

    /// <summary>
    /// Selections start at 1, except the truck colour, which starts at 3.
    /// </summary>
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
    /// <summary>
    /// Empty string, not null, so comparisons and concatenation work before a dialog name is set.
    /// </summary>
    public string s_DialogObjectName = string.Empty;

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

    public bool b_ExitDialogEnable = false;

    public bool b_BtnEnabled = false;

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

    public float f_SoapDummyValue;
    public float f_ShowerDummyValue;

    public bool isCarrotEnabled = false;

    /// <summary>
    /// Only a reference is held; if the object is destroyed, Unity's == null check reports this
    /// field as null.
    /// </summary>
    public GameObject HandObject;

    public int count;

    public bool cement = false;
    public bool arrow1 = false;
    public bool arrow2 = false;
    public bool arrow3 = false;
    public bool arrow4 = false;
    public bool arrow5 = false;
    public bool arrow6 = false;

    /// <summary>
    /// Every caller gets the same object, which keeps all the fields below shared.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }


            return instance;
        }
    }

    /// <summary>
    /// The private constructor means Instance is the only way to obtain the object.
    /// </summary>
    private GameManager()
    {
    }

    /// <summary>
    /// Both positions start at the origin until they are assigned.
    /// </summary>
    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

}
