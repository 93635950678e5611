/*
 * Runs a tyre-pumping scene. The player picks one of four tyres, an object named "Tanki" moves
 * into place, and pumping plays two animation stages on that tyre before a next button slides in.
 * State is shared through the fields: tyreChecks holds the tyre picked in changeTyre, tyre2Checks
 * records which tyre finished its first pump, and the four tyreNBool flags mark tyres whose first
 * pump has completed. fillAir relies on changeTyre having set tyreChecks, since at 0 none of its
 * tyre branches run. Later steps are chained through iTween oncomplete callbacks that call
 * tyre2ChecksIncreament and nextButton by name on this object, so renaming those methods breaks
 * the chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TyreScene : MonoBehaviour
{
    // variables
    public GameObject[] tyres;
    /// <summary>
    /// Selected tyre number, 1 to 4, set in changeTyre. changeTyre clears it to 0 first, so an
    /// index outside 1 to 4 leaves it at 0.
    /// </summary>
    int tyreChecks;

    /// <summary>
    /// Number of the tyre whose first pump finished, set in tyre2ChecksIncreament and compared with
    /// tyreChecks in fillAir to choose the second stage. changeTyre does not clear it, so it only
    /// matches again when the same tyre is picked. Example: after tyre 1 finishes its first pump it
    /// holds 1, so picking tyre 2 and pumping runs only tyre 2's first stage.
    /// </summary>
    int tyre2Checks;


    /// <summary>
    /// One flag per tyre, set once that tyre's first pump completes. changeTyre reads them to
    /// choose between moving the pump in and showing the next button. Nothing in this class clears
    /// them.
    /// </summary>
    bool tyre1Bool = false;
    bool tyre2Bool = false;
    bool tyre3Bool = false;
    bool tyre4Bool = false;


    void Start()
    {
        // setting Aspect ratio @1.5
        Camera.main.aspect = 1.5f;

        // setting the player colors
        if (PaintScene.colorValue == 1)
        {
            // An opaque white tint shows the chosen car's sprite in its own colors. A colorValue
            // outside 1 to 4 changes no car.
            GameObject.Find("sideCar1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1.0f);
        }
        else if (PaintScene.colorValue == 2)
        {
            GameObject.Find("sideCar2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1.0f);
        }
        else if (PaintScene.colorValue == 3)
        {
            GameObject.Find("sideCar3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1.0f);
        }
        else if (PaintScene.colorValue == 4)
        {
            GameObject.Find("sideCar4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1.0f);
        }


    }

    // set the activation of the selected tyres 
    void changeTyre(int index)
    {
        // Cleared first so an index outside 1 to 4 leaves no tyre selected, and a later fillAir
        // then skips every tyre branch.
        tyreChecks = 0;

        // Re-enables the pump button that fillAir disables. The next button is then hidden by
        // moving it to local x 5.94.
        GameObject.Find("Tanki").GetComponent<tk2dButton>().enabled = true;

        //iTween to hide the next button
        iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                     "x", 5.94f,
                     "y", -2.55f,
                     "isLocal", true,
                     "time", 0.1f,
                     "delay", 0.0f,
                     "easetype", iTween.EaseType.spring,
                     "oncomplete", "",
                     "oncompletetarget", this.gameObject));

        // playing the new sound and the airparticle
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();

        // turn off the animated tyres
        for (int i = 0; i <= 7; i++)
        {
            // The loop assumes tyres holds at least eight entries, two per tyre. Each entry's
            // Animator is disabled too, so an entry re-activated below starts with its animation
            // off.
            tyres[i].SetActive(false);
            tyres[i].GetComponent<Animator>().enabled = false;
        }

        // turn on the indicator light
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        // turn on the selected tyre
        if (index == 1) // tyre 1
        {

            // Tyre n uses entries 2n-2 and 2n-1: for tyre 1 that is 0 and 1, for tyre 3 it is 4
            // and 5.
            tyres[0].SetActive(true);
            tyres[1].SetActive(true);
            tyreChecks = index;

            // A tyre whose first pump has not completed gets the pump moved in to x -0.65 over one
            // second. An already pumped tyre instead shows the next button and sends the pump out
            // to x -7.35, and the completion of that move calls nextButton.
            if (!tyre1Bool)
            {
                // send the air pump can to predefined position
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -0.65f,
                         "y", -2.35f,
                         "time", 1.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "",
                         "oncompleteTarget", this.gameObject));
            }

            else
            {
                // Moves the next button back to local x 2.94, undoing the move to 5.94 made at the
                // top of this method.
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                        "x", 2.94f,
                        "y", -2.55f,
                        "isLocal", true,
                        "time", 0.1f,
                        "delay", 0.0f,
                        "easetype", iTween.EaseType.spring,
                        "oncomplete", "",
                        "oncompletetarget", this.gameObject));

                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -7.35f,
                         "y", -2.35f,
                         "time", 0.1f,
                         "delay", 0.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "nextButton",
                         "oncompleteTarget", this.gameObject));
            }

        }

        else if (index == 2) // tyre 2
        {

            // Same pattern as tyre 1, using entries 2 and 3 and the tyre2Bool flag.
            tyres[2].SetActive(true);
            tyres[3].SetActive(true);
            tyreChecks = index;

            if (!tyre2Bool)
            {
                // send the air pump can to predefined position
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -0.65f,
                         "y", -2.35f,
                         "time", 1.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "",
                         "oncompleteTarget", this.gameObject));

            }

            else
            {
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                        "x", 2.94f,
                        "y", -2.55f,
                        "isLocal", true,
                        "time", 0.1f,
                        "delay", 0.0f,
                        "easetype", iTween.EaseType.spring,
                        "oncomplete", "",
                        "oncompletetarget", this.gameObject));

                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -7.35f,
                         "y", -2.35f,
                         "time", 0.1f,
                         "delay", 0.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "nextButton",
                         "oncompleteTarget", this.gameObject));
            }

        }

        else if (index == 3) // tyre 3
        {

            tyres[4].SetActive(true);
            tyres[5].SetActive(true);
            tyreChecks = index;

            if (!tyre3Bool)
            {
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                    "x", -0.65f,
                    "y", -2.35f,
                    "time", 1.0f,
                    "easetype", iTween.EaseType.spring,
                    "oncomplete", "",
                    "oncompleteTarget", this.gameObject));
            }

            else
            {
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                        "x", 2.94f,
                        "y", -2.55f,
                        "isLocal", true,
                        "time", 0.1f,
                        "delay", 0.0f,
                        "easetype", iTween.EaseType.spring,
                        "oncomplete", "",
                        "oncompletetarget", this.gameObject));

                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -7.35f,
                         "y", -2.35f,
                         "time", 0.1f,
                         "delay", 0.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "nextButton",
                         "oncompleteTarget", this.gameObject));
            }

        }

        else if (index == 4) // tyre 4
        {

            // Tyre 4 takes entries 6 and 7, the highest indices the reset loop above touches.
            tyres[6].SetActive(true);
            tyres[7].SetActive(true);
            tyreChecks = index;

            if (!tyre4Bool)
            {
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                    "x", -0.65f,
                    "y", -2.35f,
                    "time", 1.0f,
                    "easetype", iTween.EaseType.spring,
                    "oncomplete", "",
                    "oncompleteTarget", this.gameObject));
            }

            else
            {
                iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                        "x", 2.94f,
                        "y", -2.55f,
                        "isLocal", true,
                        "time", 0.1f,
                        "delay", 0.0f,
                        "easetype", iTween.EaseType.spring,
                        "oncomplete", "",
                        "oncompletetarget", this.gameObject));

                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                         "x", -7.35f,
                         "y", -2.35f,
                         "time", 0.1f,
                         "delay", 0.0f,
                         "easetype", iTween.EaseType.spring,
                         "oncomplete", "nextButton",
                         "oncompleteTarget", this.gameObject));
            }

        }

    }

    /// <summary>
    /// Runs one pump on the selected tyre. The icons and pump button are locked, the gauge needle
    /// swings to 130 and then, after a one second delay, to 265 degrees about z, and the indicator
    /// goes dark. On every pump the tyre's _1 animation starts and the pump is sent to x -5.83,
    /// whose completion calls tyre2ChecksIncreament. When tyre2Checks already equals tyreChecks,
    /// the _2 animation also starts and the pump is sent to x -7.35, whose completion calls
    /// nextButton.
    /// </summary>
    void fillAir()
    {
        // sound and the air particle
        AudioScript.instance.playMusic(200);
        AudioScript.instance.particle();

        // air refilling sound
        StartCoroutine(airFillsound());

        // Locks the four tyre icons, named "1 icon" to "4 icon", while pumping. nextButton unlocks
        // them.
        for (int i = 1; i <= 4; i++)
            GameObject.Find(i + " icon").GetComponent<tk2dButton>().enabled = false;

        // rotate the needle of the guage

        //rotate niddle to zero
        iTween.RotateTo(GameObject.Find("niddle"), iTween.Hash(
                    "x", 0f,
                    "y", 0f,
                    "z", 130f,
                    "time ", 1f,
                    "delay", 0f,
                    "easetype", iTween.EaseType.spring,
                    "oncomplete", "",
                    "oncompleteTarget", this.gameObject));


        //rotate niddle to predefined value
        iTween.RotateTo(GameObject.Find("niddle"), iTween.Hash(
                    "x", 0f,
                    "y", 0f,
                    "z", 265f,
                    "time", 1f,
                    "delay", 1f,
                    "easetype", iTween.EaseType.spring,
                    "oncomplete", "",
                    "oncompleteTarget", this.gameObject));


        // defalt state of buttons
        GameObject.Find("Tanki").GetComponent<tk2dButton>().enabled = false;

        //turn off the blinking light of the indicator
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);



        // here I am using two variables for checking to see if one tyre is finished then move to the next tyre
        // first variable is for checking which tyre is selected and the second one is to varify that the selected tyre is finished also


        // if tyre 1 is the active tyre. first checking the variable and then the second one
        if (tyreChecks == 1)
        {
            // Animations are enabled on objects found by name: each tyre has a _1 object for the
            // first stage and a _2 object for the second.
            GameObject.Find("tyre1_1").GetComponent<Animator>().enabled = true;

            // The one second delay matches the delay on the needle's second rotation. On
            // completion this move calls tyre2ChecksIncreament by name.
            iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
               "x", -5.83f,
               "y", -2.35f,
               "time", 1.0f,
               "delay", 1f,
               "easetype", iTween.EaseType.spring,
               "oncomplete", "tyre2ChecksIncreament",
               "oncompleteTarget", this.gameObject));


            // second variable  which moves to the next variable
            if (tyre2Checks == 1)
            {
                //turn off the blinking light of the indicator
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);



                GameObject.Find("tyre1_2").GetComponent<Animator>().enabled = true;
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                   "x", -7.35f,
                   "y", -2.35f,
                   "time", 1.0f,
                   "delay", 1f,
                   "easetype", iTween.EaseType.spring,
                   "oncomplete", "nextButton",
                   "oncompleteTarget", this.gameObject));
            }
        }


        // if tyre 2 is the active tyre
        else if (tyreChecks == 2)
        {
            GameObject.Find("tyre2_1").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                 "x", -5.83f,
                 "y", -2.35f,
                 "time", 1.0f,
                 "delay", 1f,
                 "easetype", iTween.EaseType.spring,
                 "oncomplete", "tyre2ChecksIncreament",
                 "oncompleteTarget", this.gameObject));

            // Example: pick tyre 2 and pump once, and tyre2ChecksIncreament sets tyre2Checks to 2.
            // Pumping again makes this test true, so tyre2_2 animates and the pump leaves toward x
            // -7.35.
            if (tyre2Checks == 2)
            {
                //turn off the blinking light of the indicator
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);


                GameObject.Find("tyre2_2").GetComponent<Animator>().enabled = true;
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                      "x", -7.35f,
                      "y", -2.35f,
                      "time", 1.0f,
                      "delay", 1f,
                      "easetype", iTween.EaseType.spring,
                      "oncomplete", "nextButton",
                      "oncompleteTarget", this.gameObject));
            }


        }


        // if tyre 3 is the active tyre
        else if (tyreChecks == 3)
        {
            GameObject.Find("tyre3_1").GetComponent<Animator>().enabled = true;

            iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                "x", -5.83f,
                "y", -2.35f,
                "time", 1.0f,
                "delay", 1f,
                "easetype", iTween.EaseType.spring,
                "oncomplete", "tyre2ChecksIncreament",
                "oncompleteTarget", this.gameObject));

            if (tyre2Checks == 3)
            {
                //turn off the blinking light of the indicator
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);


                GameObject.Find("tyre3_2").GetComponent<Animator>().enabled = true;
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                   "x", -7.35f,
                   "y", -2.35f,
                   "time", 1.0f,
                   "delay", 1f,
                   "easetype", iTween.EaseType.spring,
                   "oncomplete", "nextButton",
                   "oncompleteTarget", this.gameObject));
            }
        }


        // if tyre 4 is the active tyre
        else if (tyreChecks == 4)
        {
            GameObject.Find("tyre4_1").GetComponent<Animator>().enabled = true;

            iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                "x", -5.83f,
                "y", -2.35f,
                "time", 1.0f,
                "delay", 1f,
                "easetype", iTween.EaseType.spring,
                "oncomplete", "tyre2ChecksIncreament",
                "oncompleteTarget", this.gameObject));

            if (tyre2Checks == 4)
            {
                //turn off the blinking light of the indicator
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

                GameObject.Find("tyre4_2").GetComponent<Animator>().enabled = true;
                iTween.MoveTo(GameObject.Find("Tanki"), iTween.Hash(
                  "x", -7.35f,
                  "y", -2.35f,
                  "time", 1.0f,
                  "delay", 1f,
                  "easetype", iTween.EaseType.spring,
                  "oncomplete", "nextButton",
                  "oncompleteTarget", this.gameObject));
            }
        }



    }

    /// <summary>
    /// Callback for the first-stage pump move. It re-enables the pump button and lights the
    /// indicator for the second pump. It then records the selected tyre in tyre2Checks and sets
    /// that tyre's flag. With tyreChecks at 0, only the button and the light change.
    /// </summary>
    void tyre2ChecksIncreament()
    {
        GameObject.Find("Tanki").GetComponent<tk2dButton>().enabled = true;



        //turn on the blinking light of the indicator
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);



        // if its the tyre 1
        if (tyreChecks == 1)
        {
            tyre2Checks = 1;
            tyre1Bool = true;
        }

        // if its the tyre 2
        else if (tyreChecks == 2)
        {
            tyre2Checks = 2;
            tyre2Bool = true;
        }

        // if its the tyre 3
        else if (tyreChecks == 3)
        {
            tyre2Checks = 3;
            tyre3Bool = true;
        }

        // if its the tyre 4
        else if (tyreChecks == 4)
        {
            tyre2Checks = 4;
            tyre4Bool = true;
        }
    }


    /// <summary>
    /// Started with StartCoroutine in fillAir, so the one second wait runs across frames and does
    /// not hold up the rest of fillAir.
    /// </summary>
    IEnumerator airFillsound()
    {
        // air refilling sound, stopped after a second
        AudioScript.instance.playMusic(16);
        yield return new WaitForSeconds(1f);
        AudioScript.instance.playMusic(-16);

    }


    /// <summary>
    /// Called by name when a pump move to x -7.35 completes, from either changeTyre or fillAir. It
    /// brings the next button back to local x 2.94 and unlocks the four tyre icons that fillAir
    /// locks.
    /// </summary>
    void nextButton()
    {
        iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash(
                     "x", 2.94f,
                     "y", -2.55f,
                     "isLocal", true,
                     "time", 0.1f,
                     "delay", 0.0f,
                     "easetype", iTween.EaseType.spring,
                     "oncomplete", "",
                     "oncompletetarget", this.gameObject));


        for (int i = 1; i <= 4; i++)
            GameObject.Find(i + " icon").GetComponent<tk2dButton>().enabled = true;
    }

    // loading the final scene
    void nextLevel()
    {
        // Loads the scene by name, so a scene with exactly this name must be in the build
        // settings.
        Application.LoadLevel("11_FinalScene");
    }

    /// <summary>
    /// Orientation is reassigned every frame rather than once, so any other change to
    /// Screen.orientation is overridden on the next frame.
    /// </summary>
    void Update()
    {
        // setting the game to LandscapeLeft orientation only
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

}
