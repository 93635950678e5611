/*
 * Animates the main menu into place and adds idle effects once the play button lands. It routes
 * the play, rate and more-fun actions to a scene load or the ads manager.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// isOk is never read.
	/// </summary>
	bool isOk = false;

	public GameObject laoding,fill;

	float blue;

	void Start () {
		Camera.main.aspect = 1.5f;
		// The cloud drifts for 30 seconds and then restarts from its start position on each loop.
		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",6.21f,"y",2.37f,"time",30f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompleteTarget",gameObject));
		// Only this tween has a callback, so effects runs once, after the play button's 1 second
		// spring ends.
		iTween.MoveTo(GameObject.Find("PlayButton"),iTween.Hash("x",.73f,"y",-0.67f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","effects","oncompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("RateUsButton"),iTween.Hash("x",1.62f,"y",-1.33f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","","oncompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("titleText"),iTween.Hash("x",.76f,"y",1.46f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","","oncompleteTarget",gameObject));
	}

	void effects()
	{
		GameObject.Find("PlayButton").AddComponent<ButtonEffect>();
		GameObject.Find("RateUsButton").AddComponent<ButtonEffect>();
		GameObject.Find("titleText").AddComponent<DownArrowEffect>();
	}

	void playButton()
	{
		print ("PlayButton");
		// Both buttons are disabled first so further presses do nothing while 1_Selection loads.
		GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("RateUsButton").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("1_Selection");
	}
	void RateUsButton()
	{
		print ("RateUs");
		TsAdsManager.RateUs();
	}

	IEnumerator loading()
	{
		blue = GameObject.Find("blueBar").transform.localScale.x;
		print (blue);
		// Grows by 0.9 × frame time per 0.05 s step until the scale passes 1, like the bar of the
		// selection screen.
		while (blue <= 1) {
			// Example: at 0.02 s frame time each step adds 0.018, so a bar starting at 0.1 needs
			// about 50 steps, at least 2.5 s; increament raises the same field and so shortens the
			// loop.
			blue = blue + (0.9f * Time.deltaTime);
			iTween.ScaleTo(GameObject.Find("blueBar"),iTween.Hash("x",blue,"y",1f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","","oncompleteTarget",gameObject));
			yield return new WaitForSeconds(0.05f);
			print (blue);
		}
		yield return new WaitForSeconds (0.3f);

	}

	void increament()
	{
		blue = blue + 0.3f;
	}

	void moreFun()
	{
		TsAdsManager.LoadMoreFun ();
	}
	

	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
