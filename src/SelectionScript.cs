/*
 * Runs a level-select screen with five level buttons. On start it fixes the camera aspect and
 * unlocks buttons by the saved "Levels" progress value, hiding each matching lock sprite. Pressing
 * an unlocked button disables all five buttons, shows the laoding object and starts a coroutine.
 * That coroutine grows the blueBar's x scale in small steps until it passes 1, shows an AdMob
 * interstitial through TsAdsManager and then loads that level's scene. The blue field carries the
 * bar's progress for whichever coroutine is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelectionScript : MonoBehaviour {

    bool isOk;
    public GameObject laoding, fill;
    /// <summary>
    /// Current target x scale for blueBar, read from the bar when a loading coroutine starts and
    /// raised on each of its steps.
    /// </summary>
    float blue;
    // Use this for initialization
    void Start () {
        // Fixes width over height at 3:2 whatever the device screen is, so the layout is rendered
        // at that ratio.
        Camera.main.aspect = 1.5f;
        playerprefActive();
	}
	
    void mainMenu()
    {

        Application.LoadLevel("0_MainMenu");

    }

    void playerprefActive()
    {
        print("dfd");
        // The checks are cumulative: a stored value of 2 unlocks the first three levels. GetInt
        // returns 0 for a missing key, so on first launch only MeltingScrap is unlocked.
        if (PlayerPrefs.GetInt("Levels") >= 0)
        {
            // GameObject.Find only returns active objects, so every button and lock named here
            // must exist and be active in the scene, or this line throws.
            GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = true;
            // Alpha 0 hides the lock sprite but leaves its object in place.
            GameObject.Find("Lock1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        if (PlayerPrefs.GetInt("Levels") >= 1)
        {
            GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Lock2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        if (PlayerPrefs.GetInt("Levels") >= 2)
        {
            GameObject.Find("Lock3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Levels") >= 3)
        {
            GameObject.Find("Lock4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Levels") >= 4)
        {
            GameObject.Find("Lock5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = true;
        }
    }

    public void MeltingScrap()
    {
        // Disabling every level button first stops a second tap from starting another coroutine
        // that would write to the same blue field.
        GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = false;

        // laoding must be assigned in the Inspector, since it is only referenced here.
        laoding.SetActive(true);
        StartCoroutine(loading1());
    }
   
    public void IronSheetMaking()
    {
        GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = false;
  
        GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = false;

        laoding.SetActive(true);
        StartCoroutine(loading2());
    }
    public void CarAssembling()
    {
        GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = false;

        laoding.SetActive(true);
        StartCoroutine(loading3());
    }
    public void EngineWork()
    {
        GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = false;

        laoding.SetActive(true);
        StartCoroutine(loading4());
    }
    public void PaintAndFinishing()
    {
        GameObject.Find("MeltingScrap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("IronSheetMaking").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("CarAssembling").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("EngineWork").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PaintAndFinishing").GetComponent<tk2dButton>().enabled = false;

        laoding.SetActive(true);
        StartCoroutine(loading5());
    }

    IEnumerator loading1()
    {

        // The bar starts from its current scale. If it is already above 1, the loop is skipped and
        // the ad and scene load happen at once.
        blue = GameObject.Find("blueBar").transform.localScale.x;
        print(blue);
        while (blue <= 1f)
        {

            // The step uses the last frame's deltaTime, not the 0.05 s wait. At 60 fps that is
            // about 0.9 × 0.0167 ≈ 0.015 per step, so going from 0 past 1 takes about 67 steps,
            // roughly 3.3 s.
            blue = blue + 0.9f * Time.deltaTime;

            // Each step starts a new one-second spring tween toward the raised x target, with y
            // held at 1.
            iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash("x", blue, "y", 1f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));



            yield return new WaitForSeconds(0.05f);
            print(blue);





        }
        // Shows the interstitial that TsAdsManager loaded at startup, then waits 0.3 s before
        // leaving the scene.
        TsAdsManager.ShowAdmobInterstitial();
        yield return new WaitForSeconds(0.3f);
        // The scene is loaded by name, so this exact name must be in the build's scene list.
        Application.LoadLevel("2_MeltingScrap");
    }

    IEnumerator loading2()
    {

        // Same bar animation as loading1, ending in the IronSheetMaking scene.
        blue = GameObject.Find("blueBar").transform.localScale.x;
        print(blue);
        while (blue <= 1f)
        {

            blue = blue + 0.9f * Time.deltaTime;

            iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash("x", blue, "y", 1f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));



            yield return new WaitForSeconds(0.05f);
            print(blue);





        }
        TsAdsManager.ShowAdmobInterstitial();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("4_IronSheetMaking");
    }

    IEnumerator loading3()
    {

        // Same bar animation as loading1, ending in the assembling scene.
        blue = GameObject.Find("blueBar").transform.localScale.x;
        print(blue);
        while (blue <= 1f)
        {

            blue = blue + 0.9f * Time.deltaTime;

            iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash("x", blue, "y", 1f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));



            yield return new WaitForSeconds(0.05f);
            print(blue);





        }
        TsAdsManager.ShowAdmobInterstitial();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("6_AssembingScene");
    }

    IEnumerator loading4()
    {

        // Same bar animation as loading1, ending in the engine scene.
        blue = GameObject.Find("blueBar").transform.localScale.x;
        print(blue);
        while (blue <= 1f)
        {

            blue = blue + 0.9f * Time.deltaTime;

            iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash("x", blue, "y", 1f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));



            yield return new WaitForSeconds(0.05f);
            print(blue);





        }
        TsAdsManager.ShowAdmobInterstitial();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("7_EngineAssembling");
    }

    IEnumerator loading5()
    {

        // Same bar animation as loading1, ending in the paint scene.
        blue = GameObject.Find("blueBar").transform.localScale.x;
        print(blue);
        while (blue <= 1f)
        {

            blue = blue + 0.9f * Time.deltaTime;

            iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash("x", blue, "y", 1f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));



            yield return new WaitForSeconds(0.05f);
            print(blue);





        }
        TsAdsManager.ShowAdmobInterstitial();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("8_PaintScene");
    }

    void Update()
    {
        // Setting orientation every frame keeps the screen locked to landscape-left, even if
        // something else changes it after Start.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
