/*
 * Drives a three-stage painting screen for a back, side and front frame, with backCheck holding
 * the current stage (0, 1, 2). paintGun shows one of five gun objects, parents the matching
 * particle object under it, hides that stage's four colour sprites and slides that stage's next
 * button into view. sideFrameComeUp and frontFrameComeUp hide the chosen gun, disable the current
 * next button, raise backCheck and swap frame chains and button panels. backCheck only rises, so
 * the stages advance back, side, front. nextLevel shows an ad and loads the mini-game scene.
 */
using UnityEngine;

public class PaintScene : MonoBehaviour
{

	/// <summary>
	/// paintGun touches entries 0 to 4, so this array needs at least five guns or the loop throws.
	/// </summary>
	public GameObject[] gun;
	public GameObject sideButtons;
	public GameObject frontButtons;
	/// <summary>
	/// Last gun picked; the frame transitions hide it when moving to the next stage.
	/// </summary>
	int indexHolder;
	/// <summary>
	/// Static, so other scripts can read it; each gun pick sets it back to 0.
	/// </summary>
	public static int indicatorCheck;
	/// <summary>
	/// Stage counter: 0 back, 1 side, 2 front; raised only by the two ComeUp methods.
	/// </summary>
	int backCheck;
	/// <summary>
	/// Static and written only while backCheck is 1, so it keeps the gun index picked for the side
	/// frame.
	/// </summary>
	public static int colorValue = 0 ;

	void Start ()
	{
		// Fixes the camera to a 3:2 ratio whatever the screen size.
		Camera.main.aspect = 1.5f;
	}
	
	void paintGun (int index)
	{
		indexHolder = index;
		for (int i = 0; i <= 4; i++) {
			gun [i].SetActive (false);
		}
		gun [index].SetActive (true);
		// Index 0 has no particle object to reparent.
		if (index == 1) {
			GameObject.Find ("particlePurple").transform.parent = GameObject.Find ("paintGunPurple").transform;
		}
		if (index == 2) {
			GameObject.Find ("particleOrange").transform.parent = GameObject.Find ("paintGunOrange").transform;
		}
		if (index == 3) {
			GameObject.Find ("particleRed").transform.parent = GameObject.Find ("paintGunRed").transform;	
		}
		if (index == 4) {
			GameObject.Find ("particleGreen").transform.parent = GameObject.Find ("paintGunGreen").transform;	
		}
		// PaintDrag and ScaleBtnEffect are added on the gun's first pick only, so picking the same
		// gun again stacks no further copies on it.
		if (gun [index].GetComponent<PaintDrag> () == null) {
			gun [index].AddComponent<PaintDrag> ();
			gun [index].AddComponent<ScaleBtnEffect> ();
		}
		if (backCheck == 0) {
			// Colour (1,1,1,0) is fully transparent white, hiding the sprite without disabling it.
			GameObject.Find ("backpurple").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("backOrange").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("backRed").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("backGreen").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			// Slides the next button to local (7, -2.79) over 0.3 s.
			iTween.MoveTo (GameObject.Find ("nextButton"), iTween.Hash ("x", 7f, "y", -2.79f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		} else if (backCheck == 1) {
			colorValue = index;
			GameObject.Find ("sidePurple").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("sideOrange").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("sideRed").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("sideGreen").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			iTween.MoveTo (GameObject.Find ("nextButton1"), iTween.Hash ("x", 7f, "y", -2.79f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		} else if (backCheck == 2) {
			GameObject.Find ("frontPurple").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("frontOrange").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("frontRed").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("frontGreen").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			iTween.MoveTo (GameObject.Find ("nextButton2"), iTween.Hash ("x", 7f, "y", -2.79f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		}
		indicatorCheck = 0;
		AudioScript.instance.playMusic (200);
		AudioScript.instance.particle ();
	}

	void sideFrameComeUp ()
	{
		gun [indexHolder].SetActive (false);
		// Disabling the button stops a second press from advancing the stage twice.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		backCheck++;
		iTween.MoveTo (GameObject.Find ("back view chain"), iTween.Hash ("x", 11.01f, "y", 2.8f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		// GameObject.Find only sees active objects, so BackButtons must still be active here.
		GameObject.Find ("BackButtons").SetActive (false);
		// Held in a field because Find cannot locate this panel while it is inactive.
		sideButtons.SetActive (true);
		iTween.MoveTo (GameObject.Find ("sideChain"), iTween.Hash ("x", -0.38f, "y", 1.71f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}

	void frontFrameComeUp ()
	{
		gun [indexHolder].SetActive (false);
		GameObject.Find ("nextButton1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		backCheck++;
		iTween.MoveTo (GameObject.Find ("sideChain"), iTween.Hash ("x", 11.01f, "y", 2.8f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find ("SideButtons").SetActive (false);
		frontButtons.SetActive (true);
		iTween.MoveTo (GameObject.Find ("frontChain"), iTween.Hash ("x", 0f, "y", 2.8f, "isLocal", true, "time", .3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}

	void nextLevel ()
	{
		TsAdsManager.ShowUnityAd ();
        // Loads by scene name, so that scene must be in the build.
        Application.LoadLevel("9_MiniGame");
	}

	void Update ()
	{
		// Reasserted every frame so the screen stays in left landscape.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
