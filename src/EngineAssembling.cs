/*
 * Drives an engine-room assembly scene, with one handler per part button. A handler pauses that
 * button's tween and disables the button, then makes the matching part sprite opaque and adds drag
 * and scale-effect components so the player can move it. activeRemainButtons brings in the next
 * buttons and points the arrow at the battery clip. The clip handler animates the clip and sends
 * in the gun, which becomes draggable only when iTween calls gunDrag at the end of the move.
 * downArrow1 repositions the shared guide arrow, and nextLevel records progress and returns to
 * level selection.
 */
using UnityEngine;

public class EngineAssembling : MonoBehaviour
{
    /// <summary>
    /// activeRemainButtons activates indices 0 to 3, so this array needs at least four entries.
    /// </summary>
    public GameObject[] Buttons;

    // Use this for initialization
    void Start()
    {
        // Fixes the camera aspect to 1.5 whatever the screen's own ratio.
        Camera.main.aspect = 3.0f / 2.0f;
    }

    /// <summary>
    /// Template for all part handlers: pause the button's tween, disable its tk2dButton, show the
    /// part fully opaque, then add EngineRoomDrag and ScaleBtnEffect.
    /// </summary>
    void ACButton()
    {
        iTween.Pause(GameObject.Find("a_c button"));
        // With the button disabled, the handler cannot run a second time and add duplicate
        // components to the part.
        GameObject.Find("a_c button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("a_c (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("a_c (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("a_c (1)").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void batteryButton()
    {
        iTween.Pause(GameObject.Find("battery button"));
        GameObject.Find("battery button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("battery (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("battery (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("battery (1)").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void pipeButton()
    {
        iTween.Pause(GameObject.Find("piples button"));
        GameObject.Find("piples button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("wires (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wires (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("wires (1)").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void engineButton()
    {
        iTween.Pause(GameObject.Find("engine button"));
        GameObject.Find("engine button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("engine (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("engine (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("engine (1)").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    /// <summary>
    /// Releases two parts at once, the blue and the red wire, each getting its own drag and scale
    /// components.
    /// </summary>
    void currentButton()
    {
        iTween.Pause(GameObject.Find("current button"));
        GameObject.Find("current button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("blue wire (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("blue wire (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("blue wire (1)").AddComponent<ScaleBtnEffect>();

        GameObject.Find("red wire (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("red wire (1)").AddComponent<EngineRoomDrag>();
        GameObject.Find("red wire (1)").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void oilButton()
    {
        iTween.Pause(GameObject.Find("oil button"));
        GameObject.Find("oil button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("oilBottle").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("oilBottle").AddComponent<EngineRoomDrag>();
        GameObject.Find("oilBottle").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void waterButton()
    {
        iTween.Pause(GameObject.Find("water button"));
        GameObject.Find("water button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WaterBottle").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("WaterBottle").AddComponent<EngineRoomDrag>();
        GameObject.Find("WaterBottle").AddComponent<ScaleBtnEffect>();
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    /// <summary>
    /// Activates Buttons[0] through Buttons[3], points the arrow at the battery clip and enables
    /// the clip's button.
    /// </summary>
    public void activeRemainButtons()
    {
        for (int i = 0; i <= 3; i++)
        {
            Buttons[i].SetActive(true);
        }
        // Places the arrow at local (-1.4, 2.08), over the battery clip.
        downArrow1(-1.4f,2.08f);
        GameObject.Find("batteryClip").GetComponent<tk2dButton>().enabled = true;
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void batteryClipButton()
    {
        GameObject.Find("batteryClip").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("batteryClip").GetComponent<Animator>().enabled = true;
        // The gun starts after one second, takes one second to reach local (3.63, 0.26, 0), and
        // only then does gunDrag make it draggable.
        iTween.MoveTo(GameObject.Find("gun"),iTween.Hash("x",3.63f,"y",0.26f,"z",0f,"isLocal",true,"time",1f,"delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","gunDrag","oncompletetarget",gameObject));
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0f);
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();
    }

    void gunDrag()
    {
        GameObject.Find("gun").AddComponent<ScaleBtnEffect>();
        GameObject.Find("gun").AddComponent<EngineRoomDrag>();
    }

    /// <summary>
    /// Shows the shared indicator and moves it to the given local position with a fresh bouncing
    /// effect.
    /// </summary>
    public void downArrow1(float pX,float pY)
    {
        Debug.Log("in down arrow");
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // Stopping its tweens and removing any existing arrow effect leaves a single
        // DownArrowEffect driving the indicator.
        iTween.Stop(GameObject.Find("indicator1"));
        if (GameObject.Find("indicator1").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("indicator1").GetComponent<DownArrowEffect>());
        }
        
        if(GameObject.Find("indicator1").GetComponent<LeftArrowEffect> () != null){
            Destroy(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("indicator1").transform.localPosition = new Vector2(pX,pY);
        GameObject.Find("indicator1").AddComponent<DownArrowEffect>();
    }

    /// <summary>
    /// Unlocks level 4 only when the saved value is exactly 3. A higher saved value is left
    /// unchanged, so replaying this level never lowers progress.
    /// </summary>
    void nextLevel()
    {
        if (PlayerPrefs.GetInt("Levels") == 3)
        {
            PlayerPrefs.SetInt("Levels", 4);
        }
        Application.LoadLevel("1_Selection");
    }

    // Update is called once per frame
    void Update()
    {
        // Forces landscape-left orientation again on every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
