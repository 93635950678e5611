/*
 * Runs a guided sequence: a wall step scales a frame and spins the woal object, then a chain of
 * button enables walks the user through moving the pully object down, up, right, down and up
 * before it springs off screen. wallCounter selects the wall step. controlCounter selects the
 * pully targets and follow-ups, with 10 marking the finished state. Each pully tween names the
 * next enabling method as its iTween oncomplete callback, so the enabled button tracks the next
 * step. downArrow1 places the hint arrow for every step.
 */
using UnityEngine;

public class IronSheetMaking : MonoBehaviour {

	public GameObject downButton,upButton,leftButton,rightButton;

	/// <summary>
	/// wallCounter counts calls to wal; controlCounter is 0 on the first pully pass, 1 after
	/// activeRightButton, and 10 once outOfScreen has run, which stop() checks.
	/// </summary>
	int wallCounter = 0,controlCounter=0;

	void Start () {
		// Fixes the view to a 3:2 aspect ratio whatever the screen shape.
		Camera.main.aspect = 1.5f;
	}

	void wal()
	{
		// Disabled on every call and re-enabled only by activeWall, so after the first press the
		// wall button stays dead until that delayed call runs.
		GameObject.Find("woal").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		if(wallCounter == 0)
		{
			iTween.ScaleTo(GameObject.Find("FrameLayer1"),iTween.Hash("x",1.11f,"y",1f,"isLocal",true,"time",5f,"delay",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget", gameObject));
			GameObject.Find("scrapParticle").GetComponent<ParticleSystem>().Play();
			iTween.RotateTo(GameObject.Find("woal"),iTween.Hash("x",0f,"y",0f,"z",-900f,"isLocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget", gameObject));
			// The 6 second delay covers the 0.8 s delay plus 5 s scale of FrameLayer1, so the wall
			// button returns only after the frame has stopped growing.
			Invoke("activeWall", 6f);
		}else if(wallCounter == 1)
		{
			GameObject.Find("scrapParticle").GetComponent<ParticleSystem>().Stop();
			// Rotating back hands control to activeDownButton, which starts the pully sequence;
			// later calls only disable woal and hide the indicator.
			iTween.RotateTo(GameObject.Find("woal"),iTween.Hash("x",0f,"y",0f,"z",900f,"isLocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","activeDownButton","oncompletetarget", gameObject));
		}
		wallCounter ++;
	}

	void activeWall()
	{
		GameObject.Find("woal").GetComponent<tk2dButton>().enabled = true;
		downArrow1(-3.6f,0.69f);
		AudioScript.instance.playMusic(200);
		AudioScript.instance.particle ();
	}

	void activeDownButton()
	{
		GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = false;
		downArrow1(3.83f,-2.33f);
		AudioScript.instance.playMusic(200);
		AudioScript.instance.particle ();
	}
	void activeUpButton()
	{
		GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = true;
		downArrow1(3.82f,-1.2f);
		if(controlCounter == 0){
			// On the first pass the frame is reparented to pully so it rides along with later
			// pully tweens; on the second pass the two frame sprites swap visibility instead.
			GameObject.Find("fillingFrame").transform.parent = GameObject.Find("pully").transform;
		}else {
			GameObject.Find("FrameLayer1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("FrameLayer_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		AudioScript.instance.playMusic(200);
		AudioScript.instance.particle ();
	}
	void activeRightButton()
	{
		GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = false;
		downArrow1(4.43f,-1.67f);
		// Moving from 0 to 1 makes the next moveDown use its second target and the next moveUp end
		// in outOfScreen.
		controlCounter ++;
		AudioScript.instance.playMusic(200);
		AudioScript.instance.particle ();
	}
	void outOfScreen()
	{
		iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",7.06f,"y",2.58f,"isLocal",true,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","","oncompletetarget", gameObject));
		GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		// 10 marks the end state, so stop() no longer pauses pully or shows the indicator during
		// this closing spring move.
		controlCounter = 10;
		iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",3.8f,"y",-2.55f,"isLocal",true,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget", gameObject));
		GameObject.Find("DownButton").SetActive(false);
		GameObject.Find("ForwardButton").SetActive(false);
		GameObject.Find("UpButton").SetActive(false);
		GameObject.Find("BackButton").SetActive(false);
		AudioScript.instance.playMusic(200);
		AudioScript.instance.particle ();
	}



	void moveDown()
	{
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Resume(GameObject.Find("pully"));
		if(controlCounter == 0){
			// First pass target; arriving calls activeUpButton, which reparents fillingFrame onto
			// pully.
			iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",-2.76f,"y",0.19f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","activeUpButton","oncompletetarget", gameObject));
		}else {
			iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",2.51f,"y",1.1f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","activeUpButton","oncompletetarget", gameObject));
		}

	}
	void moveUp()
	{
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Resume(GameObject.Find("pully"));
		if(controlCounter == 0){
			// Keeps the current x so the move is purely vertical, up to y 2.58, the same height
			// that moveRight and moveLeft travel along.
			iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",GameObject.Find("pully").transform.localPosition.x,"y",2.58f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","activeRightButton","oncompletetarget", gameObject));
		}else {
			iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",GameObject.Find("pully").transform.localPosition.x,"y",2.58f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","outOfScreen","oncompletetarget", gameObject));
		}
	}
	void moveRight()
	{
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		// Travels along y 2.58 to x 2.44; arriving re-enables DownButton for the second pass.
		iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",2.44f,"y",2.58f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","activeDownButton","oncompletetarget", gameObject));
		iTween.Resume(GameObject.Find("pully"));
	}
	void moveLeft()
	{
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		// No callback, so reaching this target enables no further button.
		iTween.MoveTo(GameObject.Find("pully"),iTween.Hash("x",-2.76f,"y",2.58f,"isLocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget", gameObject));
		iTween.Resume(GameObject.Find("pully"));
	}
	void stop()
	{
		// Pauses pully wherever it is and shows the indicator again; the move methods call
		// iTween.Resume so a paused tween continues.
		if(controlCounter != 10){
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		iTween.Pause(GameObject.Find("pully"));
		}
	}

	public void downArrow1(float pX,float pY)
	{
		Debug.Log ("in down arrow");
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		// Clears any running indicator tween and both arrow effect components before adding a
		// fresh DownArrowEffect at the new local position, so earlier hint animations stop acting
		// on it.
		iTween.Stop(GameObject.Find("indicator1"));
		if(GameObject.Find("indicator1").GetComponent<DownArrowEffect>() != null){
			Destroy(GameObject.Find("indicator1").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>() != null){
			Destroy(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("indicator1").transform.localPosition = new Vector2 (pX,pY);
		GameObject.Find("indicator1").AddComponent<DownArrowEffect>();
	}

	void nextLevel()
	{
		Application.LoadLevel ("5_CutSheets");
	}
	

	void Update () {
		// Reapplied every frame, keeping the scene in left landscape.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
