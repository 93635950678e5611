/*
 * Fills in a grey painting target with colour while a paint gun touches it. Each physics step of
 * overlap raises the alpha of the matching coloured sprite, and once that sprite is opaque the
 * component hides the indicator, stops that colour's particles, slides a next button into place
 * and sets PaintScene.indicatorCheck. The component sits on an object named backGrey, sideGrey or
 * frontGrey, and it recognises the gun by the other object's name. It looks up every other object
 * by name with GameObject.Find on each call. One flag, particlePlay, is shared by all colours on
 * this object and limits the completion sound and the AudioScript.particle call to once per
 * finished fill instead of every step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// No references are assigned in the Inspector, so every object used below must be active in the
/// loaded scene under the exact name given. GameObject.Find returns null for a missing or inactive
/// object, and the chained GetComponent call would then throw a NullReferenceException.
/// </summary>
public class PaintTriggers : MonoBehaviour
{
    /// <summary>
    /// Starts true and is set true again on every filling step, then cleared after the first full
    /// step. The guarded completion block therefore runs once each time a layer goes from filling
    /// to full. Because one instance serves every gun colour, finishing one colour and then filling
    /// another rearms it.
    /// </summary>
    bool particlePlay = true;
    // Use this for initialization
    void Start () {
       
    }
    /// <summary>
    /// Unity calls this once per physics step for as long as another 2D collider stays inside this
    /// object's trigger, so the alpha increase below is a rate per step, not per touch. The twelve
    /// if blocks test distinct pairs of this object's name and the other object's name, so at most
    /// one block runs per call, and any other pair does nothing.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        // Writes the same fixed text to the console on every step of contact, including contacts
        // that match no block below.
        print("dfdfdf");
        // Back layer with the orange gun. Every block below follows this pattern and differs only
        // in which coloured sprite, particle system and next button it names.
        if (gameObject.transform.name == "backGrey" && other.gameObject.transform.name == "paintGunOrange") {
            // Alpha is the fill progress. Starting from 0, each step adds 0.005, so 200 steps
            // bring it to about 1, which is roughly four seconds of unbroken contact at Unity's
            // default 0.02 s fixed timestep. Repeated float sums of 0.005 are not exact, so the
            // last step can leave alpha slightly above 1; that still sends later steps to the else
            // branch.
            if (GameObject.Find("backOrange").GetComponent<SpriteRenderer>().color.a < 1) {
                // Building a new Color sets red, green and blue to 1, so only the sprite's own
                // texture colours show and any tint chosen in the editor is replaced.
                GameObject.Find("backOrange").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("backOrange").GetComponent<SpriteRenderer>().color.a + 0.005f);
                // Play is called on each filling step. particleOrange is also used by the side and
                // front orange blocks, so one emitter serves all three layers of that colour.
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Play();               
                // Called on every filling step, so about 200 times for a layer filled from empty.
                AudioScript.instance.playMusic(12);
                // Rearms the one-shot completion effects for the moment this layer becomes full.
                particlePlay = true;
            } else {
                // From here the branch runs on every step the gun stays in contact after the layer
                // is full. Hiding indicator1, stopping the particles, restarting the tween,
                // writing indicatorCheck and calling playMusic(-12) therefore repeat each step,
                // and only the guarded block at the end runs once. indicator1 is the same object
                // for all three layers.
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Stop();
                // Moves nextButton to local position (2.94, -2.55) over one second with linear
                // easing and no delay. Back blocks move nextButton, side blocks nextButton1 and
                // front blocks nextButton2, all to the same local coordinates.
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                // A static field shared with PaintScene. It is set to 1 whichever layer or colour
                // completes, so it records that a fill finished but not which one.
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                // True only on the first full step after a filling step. Clearing it below stops
                // playMusic(200) and particle() from repeating while the gun stays on the finished
                // layer.
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Back layer with the purple gun. The sprite here is named backpurple with a lower-case p,
        // and the scene object must match that spelling exactly.
        if (gameObject.transform.name == "backGrey" && other.gameObject.transform.name == "paintGunPurple") {
            if (GameObject.Find("backpurple").GetComponent<SpriteRenderer>().color.a < 1) {
                // Same increment as the orange block: 0.005 per step, about 200 steps from
                // transparent to opaque.
                GameObject.Find("backpurple").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("backpurple").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Play();             
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);            
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;              
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Back layer with the red gun, following the same steps as the orange block, including
        // moving nextButton when full.
        if (gameObject.transform.name == "backGrey" && other.gameObject.transform.name == "paintGunRed") {
            if (GameObject.Find("backRed").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("backRed").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("backRed").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Back layer with the green gun, the last of the four back blocks.
        if (gameObject.transform.name == "backGrey" && other.gameObject.transform.name == "paintGunGreen") {
            if (GameObject.Find("backGreen").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("backGreen").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("backGreen").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Play();               
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;              
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Side layer with the orange gun. Side blocks differ from back blocks only in their sprite
        // names and in moving nextButton1 once full.
        if (gameObject.transform.name == "sideGrey" && other.gameObject.transform.name == "paintGunOrange") {
            if (GameObject.Find("sideOrange").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("sideOrange").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("sideOrange").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Play();              
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                // indicator1 is hidden here too, so completing any side colour hides the same
                // indicator as the back layer does.
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);                
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton1"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;                
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Side layer with the purple gun. Unlike the back layer, this sprite is named sidePurple
        // with a capital P.
        if (gameObject.transform.name == "sideGrey" && other.gameObject.transform.name == "paintGunPurple") {
            if (GameObject.Find("sidePurple").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("sidePurple").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("sidePurple").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Play();               
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton1"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Side layer with the red gun, sharing particleRed with the back and front red blocks.
        if (gameObject.transform.name == "sideGrey" && other.gameObject.transform.name == "paintGunRed") {
            if (GameObject.Find("sideRed").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("sideRed").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("sideRed").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton1"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Side layer with the green gun.
        if (gameObject.transform.name == "sideGrey" && other.gameObject.transform.name == "paintGunGreen") {
            if (GameObject.Find("sideGreen").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("sideGreen").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("sideGreen").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Play();               
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);               
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton1"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;              
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Front layer with the orange gun. Front blocks move nextButton2 when their sprite is
        // full.
        if (gameObject.transform.name == "frontGrey" && other.gameObject.transform.name == "paintGunOrange") {
            if (GameObject.Find("frontOrange").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("frontOrange").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("frontOrange").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Play();              
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);                
                GameObject.Find("particleOrange").GetComponent<ParticleSystem>().Stop();
                // Same target and timing as the back and side tweens. Only the moved object
                // differs.
                iTween.MoveTo(GameObject.Find("nextButton2"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;
               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Front layer with the purple gun, using the sprite frontPurple.
        if (gameObject.transform.name == "frontGrey" && other.gameObject.transform.name == "paintGunPurple") {
            if (GameObject.Find("frontPurple").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("frontPurple").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("frontPurple").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Play();                
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);                
                GameObject.Find("particlePurple").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton2"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Front layer with the red gun.
        if (gameObject.transform.name == "frontGrey" && other.gameObject.transform.name == "paintGunRed") {
            if (GameObject.Find("frontRed").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("frontRed").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("frontRed").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Play();                
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);                
                GameObject.Find("particleRed").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton2"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }
        // Front layer with the green gun, the last of the twelve name pairs handled.
        if (gameObject.transform.name == "frontGrey" && other.gameObject.transform.name == "paintGunGreen") {
            if (GameObject.Find("frontGreen").GetComponent<SpriteRenderer>().color.a < 1) {
                GameObject.Find("frontGreen").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("frontGreen").GetComponent<SpriteRenderer>().color.a + 0.005f);
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Play();                
                AudioScript.instance.playMusic(12);
                particlePlay = true;
            } else {
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);                
                GameObject.Find("particleGreen").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("nextButton2"), iTween.Hash("x", 2.94f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                PaintScene.indicatorCheck = 1;               
                AudioScript.instance.playMusic(-12);
                // As in every block, a later filling step on this object sets the flag true again,
                // so a second completion replays these two calls.
                if (particlePlay) {
                    AudioScript.instance.playMusic(200);
                    AudioScript.instance.particle();
                    particlePlay = false;
                }
            }
        }

    }
    /// <summary>
    /// Empty. Leaving the trigger changes nothing: a partly filled layer keeps its alpha, filling
    /// resumes from that value on the next contact, and any particle system started above is not
    /// stopped here.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        
    }
    // Update is called once per frame
    void Update () {
        

    }
}
