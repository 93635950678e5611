/*
 * Tracks a player tracing three dotted welding lines (back, side and front of a car) and, once a
 * line is fully traced, runs that view's completion sequence. OnTriggerEnter2D recolors and counts
 * each dot reached. Update watches the three counters and, when one reaches its target, puts the
 * welding machine away, stops its sparks and schedules the matching show method one second later.
 * Each show method hides the line's dots and reveals the finished car view, then chains iTween
 * callbacks by method name to slide pop-ups in and move the guide arrow, so renaming any callback
 * method silently breaks its chain.
 */
using UnityEngine;

public class DottedLineCollision : MonoBehaviour
{
	/// <summary>
	/// One tally per line: dotCounter for "DottedLine", dotCounter2 for "DottedLine2" and
	/// dotCounter3 for "DottedLine3". Update compares them with 80, 66 and 83.
	/// </summary>
	private int dotCounter;
	private int dotCounter2;
	private int dotCounter3;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// A dot counts only when this object and the other collider carry the same one of the three
    /// tags; mixed or other tags fall through every branch and change nothing.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
       
        if (gameObject.transform.tag == "DottedLine" && other.gameObject.transform.tag == "DottedLine")
        {
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0.35f, 0f, 1f);
            // Disabling the dot's collider means it cannot trigger again, so each dot adds at most
            // one to its counter.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            dotCounter += 1;
            print("dotcounter = " + dotCounter);
            
        }

        else if (gameObject.transform.tag == "DottedLine2" && other.gameObject.transform.tag == "DottedLine2")
        {
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0.35f, 0f, 1f);
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            dotCounter2 += 1;
            print("dotcounter2 = " + dotCounter2);
        }

        else if (gameObject.transform.tag == "DottedLine3" && other.gameObject.transform.tag == "DottedLine3")
        {
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0.35f, 0f, 1f);
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            dotCounter3 += 1;
            print("dotCounter3 = " + dotCounter3);
        }
    }

    /// <summary>
    /// Runs one second after the back line is finished. It hides "nod" plus "nod (1)" through "nod
    /// (79)", which is 80 sprites, the same number as the back threshold, and the labels "1"
    /// through "8". Every named object must exist and be active, because each Find result is used
    /// without a check.
    /// </summary>
    void showCarBack()
    {
        GameObject.Find("nod").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

        for (int i = 1; i <= 79; i++)
        {
            GameObject.Find("nod (" + i + ")").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            if (i >= 1 && i <= 8)
            {
                GameObject.Find("" + (i)).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            }
        }

        GameObject.Find("sheetBack").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0f);

        GameObject.Find("backCarView").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("backCarView1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        // Once the back pop-up has slid off to x 10.43 after a one-second delay, iTween calls
        // showSidePopUp on this object.
        iTween.MoveTo(GameObject.Find("BackPopUp"),iTween.Hash("x",10.43 ,"y",-0.04f,"time",1f,"delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","showSidePopUp","oncompleteTarget",gameObject));

        GameObject.Find("orangeSheet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Slides the side pop-up into view at x 0.09, then arrowfor2 moves the guide arrow to the side
    /// line.
    /// </summary>
    void showSidePopUp()
    {
        iTween.MoveTo(GameObject.Find("SidePopUp"),iTween.Hash("x",0.09f,"y",-0.04f,"time",1f,"delay",0f,"easetype",iTween.EaseType.spring,"oncomplete","arrowfor2","oncompleteTarget",gameObject));
    }

    void arrowfor2()
    {
        // Moves the arrow to (-3.42, 1.14); arrowfor22 uses (-3, 1.14) for the front line.
        GameObject.Find("Cut_Sheets").GetComponent<CutSheets>().downArrow1(-3.42f, 1.14f);
    }

    /// <summary>
    /// Side version of showCarBack. It hides "nod_ (1)" through "nod_ (67)" and the labels "1_1"
    /// through "4_4", and its pop-up completion leads to showFrontPopUp.
    /// </summary>
    void showCarSide()
    {

        for (int i = 1; i <= 67; i++)
        {
            GameObject.Find("nod_ (" + i + ")").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            if (i >= 1 && i <= 4)
            {
                // The label name repeats the index around an underscore; for example, i = 3 looks
                // up "3_3".
                GameObject.Find(i + "_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            }
        }

        GameObject.Find("sheetBack1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0f);
        GameObject.Find("SideCarView").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("SideCarView1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("SidePopUp"),iTween.Hash("x",10.43 ,"y",-0.04f,"time",1f,"delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","showFrontPopUp","oncompleteTarget",gameObject));

        GameObject.Find("orangeSheet1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Front version, and the last in the chain. It hides "nod_1 (1)" through "nod_1 (83)" and
    /// "1__1" through "5__5", and its pop-up completion calls nextButton.
    /// </summary>
    void showCarFront()
    {
        for (int i = 1; i <= 83; i++)
        {
            GameObject.Find("nod_1 (" + i + ")").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            if (i >= 1 && i <= 5)
            {
                GameObject.Find(i+"__"+i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            }
        }

        GameObject.Find("sheetBack2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0f);

        GameObject.Find("FrontCarView").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("FrontCarView1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("FrontPopUp"),iTween.Hash("x",10.43,"y",-0.04f,"time",1f,"delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","nextButton","oncompleteTarget",gameObject));

        GameObject.Find("orangeSheet2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    void nextButton()
    {
        // Moves the next button in local coordinates to (3.8, -2.55) at constant speed.
        iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",3.8f,"y",-2.55f,"isLocal",true,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
    }

    void showFrontPopUp()
    {
        iTween.MoveTo(GameObject.Find("FrontPopUp"),iTween.Hash("x",0.09f ,"y",-0.04f,"time",1f,"delay",0f,"easetype",iTween.EaseType.spring,"oncomplete","arrowfor22","oncompleteTarget",gameObject));

    }

    void arrowfor22()
    {
        GameObject.Find("Cut_Sheets").GetComponent<CutSheets>().downArrow1(-3f, 1.14f);
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. The == test is reliable because counters only rise by one per
        // trigger. Resetting the counter to 0 makes the block run once instead of on every later
        // frame.
        if (dotCounter == 80)
        {
            dotCounter = 0;
            // Deactivating the welding button stops further use of this line.
            GameObject.Find("weldingButton").SetActive(false);
            GameObject.Find("BackLaserMachiner").GetComponent<Animator>().enabled = false;
            // Invoke calls the method by name after one second, which gives the machine time to
            // move away first.
            Invoke("showCarBack", 1);
            iTween.MoveTo(GameObject.Find("BackLaserMachiner"), iTween.Hash("x", -6.2f, "y", -0.83f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "",
                "oncompleteTarget", gameObject));
            GameObject.Find("spark1").GetComponent<ParticleSystem>().Stop();
            AudioScript.instance.playMusic(-14);
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
        }
        if (dotCounter2 == 66)
        {
            dotCounter2 = 0;
            GameObject.Find("weldingButton (1)").SetActive(false);
            GameObject.Find("SideLaserMachiner").GetComponent<Animator>().enabled = false;
            Invoke("showCarSide", 1);
            iTween.MoveTo(GameObject.Find("SideLaserMachiner"), iTween.Hash("x", -6.2f, "y", -0.83f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "",
                "oncompleteTarget", gameObject));
            GameObject.Find("spark2").GetComponent<ParticleSystem>().Stop();
            AudioScript.instance.playMusic(-14);
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            // Only the side line also calls stopSide on CutSheets.
            GameObject.Find("Cut_Sheets").GetComponent<CutSheets>().stopSide();
        }
        if (dotCounter3 == 83)
        {
            dotCounter3 = 0;
            GameObject.Find("weldingButton (2)").SetActive(false);
            GameObject.Find("FrontLaserMachine").GetComponent<Animator>().enabled = false;
            Invoke("showCarFront", 1);
            iTween.MoveTo(GameObject.Find("FrontLaserMachine"),iTween.Hash("x",-6.2f,"y",-0.83f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","",
                "oncompleteTarget",gameObject));
            GameObject.Find("spark3").GetComponent<ParticleSystem>().Stop();
            AudioScript.instance.playMusic(-14);
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            print("   TsAdsManager.InitializeAdmobInterstitial ();  ");
            // Only the front line, the last one, initializes the interstitial ad.
            TsAdsManager.InitializeAdmobInterstitial();
        }
    }
}
