/*
 * Sets up the closing scene: Start shows a Chartboost ad through TsAdsManager, fixes the camera
 * aspect, loops background motion with iTween and springs the home, rate and replay buttons into
 * place. The home and replay methods load scenes by name, and rateUs forwards to TsAdsManager.
 */
using UnityEngine;
using DG.Tweening;


public class FinalScene : MonoBehaviour {

	void Start () {
		TsAdsManager.ShowChartboost ();
		// 3f / 2f fixes the view at 1.5 units wide per unit tall, whatever the screen's real
		// shape.
		Camera.main.aspect = 3f / 2f;
		// LoopType.loop restarts each tween from its start, so the cloud drifts to x 6.21 over 30
		// s and jumps back.
		iTween.MoveTo(GameObject.Find("cloud" ), iTween.Hash("x", 6.21f, "y", 2.37f, "time", 30f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("side view car jami color" ), iTween.Hash("x", 7.75f, "y", -1.03f, "time", 6f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("side view car jami color (1)" ), iTween.Hash("x", -8.84f, "y", -2.01f, "time", 6f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompleteTarget", gameObject));

		iTween.MoveTo(GameObject.Find("home" ), iTween.Hash("x", 0f, "y", .53f,  "time", 1f,"islocal", true, "easetype", iTween.EaseType.spring, "oncomplete",string.Empty, "oncompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("rate" ), iTween.Hash("x", -.87f, "y", .53f,  "time", 1f,"islocal", true, "easetype", iTween.EaseType.spring, "oncomplete",string.Empty, "oncompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("replay" ), iTween.Hash("x", .857f, "y", .53f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete",string.Empty, "oncompleteTarget", gameObject));

    }

	void home()
	{
		Application.LoadLevel("0_MainMenu");	
	}
		
	void replay()
	{
		Application.LoadLevel("1_Selection");
	}	

	void rateUs()
	{
		print ("rateUs");
		TsAdsManager.RateUs();
	}
	void Update()
	{
		// Setting the orientation every frame keeps the screen in LandscapeLeft.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
