/*
 * Runs a staged crane-and-magnet scene: the magnet lifts ten scrap pieces from a pile and drops
 * them into a truck, and only one control button is enabled at each step. Each move method starts
 * an iTween animation and names a completion handler on this object. That handler stops the chain
 * and wheel animators, enables the next tk2dButton, moves the guide arrow through downArrow1 and
 * plays a cue. The field controlCounter selects the pass: 0 while the crane goes to the pile and
 * picks the scrap up, and 1 once the raised magnet has incremented it, when the crane travels to
 * the truck and releases the load. Every scene object is looked up by name with GameObject.Find on
 * each use, so a renamed object makes the matching call fail with a null reference.
 */
using UnityEngine;

public class MeltingScrap : MonoBehaviour {
	
	
	// Use this for initialization
	int controlCounter;
	/// <summary>
	/// Fixes the main camera to a width-to-height ratio of 1.5 (3:2) whatever the shape of the
	/// window.
	/// </summary>
	void Start () {
        Camera.main.aspect = 1.5f;
        

			
		}

	/// <summary>
	/// Hides the guide arrow, then acts on controlCounter. At 0 it hangs all ten scraps on the
	/// magnet and packs them into place. At 1 it hands them to the truck.
	/// </summary>
	private void magnetButton () {

        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		print ("controlCounter "+ controlCounter);

		// Reparenting comes before tweening because the targets are read from the local positions
		// of marker objects scrap1 to scrap5 and applied with isLocal true under the new parent.
		// Once they are children, the scraps also follow every later move of the magnet.
		if (controlCounter == 0) {
            GameObject.Find("megnetGreen").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			for (int i = 1; i<=10; i++) {
                GameObject.Find("scrap_"+i).transform.parent = GameObject.Find("magnet").transform;
				}

            // Scraps 6 to 10 reuse the markers of scraps 1 to 5 (scrap_6 goes to scrap1 and
            // scrap_10 to scrap5), so each marker takes two pieces. All ten tweens run for 1 s in
            // parallel, and only scrap_10 names a handler, activeUButton.
            iTween.MoveTo(GameObject.Find("scrap_1"), iTween.Hash("x", GameObject.Find("scrap1").transform.localPosition.x, "y",GameObject.Find("scrap1").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_2"), iTween.Hash("x", GameObject.Find("scrap2").transform.localPosition.x, "y", GameObject.Find("scrap2").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_3"), iTween.Hash("x", GameObject.Find("scrap3").transform.localPosition.x, "y", GameObject.Find("scrap3").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_4"), iTween.Hash("x", GameObject.Find("scrap4").transform.localPosition.x, "y", GameObject.Find("scrap4").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_5"), iTween.Hash("x", GameObject.Find("scrap5").transform.localPosition.x, "y", GameObject.Find("scrap5").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_6"), iTween.Hash("x", GameObject.Find("scrap1").transform.localPosition.x, "y", GameObject.Find("scrap1").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_7"), iTween.Hash("x", GameObject.Find("scrap2").transform.localPosition.x, "y", GameObject.Find("scrap2").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_8"), iTween.Hash("x", GameObject.Find("scrap3").transform.localPosition.x, "y", GameObject.Find("scrap3").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_9"), iTween.Hash("x", GameObject.Find("scrap4").transform.localPosition.x, "y", GameObject.Find("scrap4").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_10"), iTween.Hash("x", GameObject.Find("scrap5").transform.localPosition.x, "y", GameObject.Find("scrap5").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeUButton", "oncompletetarget", gameObject));
	
		} 

		// Second pass, reached only after ActiveForwardButton has raised the counter to 1. The
		// magnet sprite is made visible again and the scraps become children of the truck, so they
		// leave with it when MoveTruck drives it off.
		if (controlCounter == 1) {
            GameObject.Find("megnetGreen").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			for (int i  = 1; i<=10;i++) {
                GameObject.Find("scrap_" + i).transform.parent = GameObject.Find("truck").transform;
				}

            // Targets are the markers scrap11 to scrap55 in the same two-pieces-per-marker
            // pattern. The completion handler of scrap_10, MoveTruck, starts the ending.
            iTween.MoveTo(GameObject.Find("scrap_1"), iTween.Hash("x", GameObject.Find("scrap11").transform.localPosition.x, "y", GameObject.Find("scrap11").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_2"), iTween.Hash("x", GameObject.Find("scrap22").transform.localPosition.x, "y", GameObject.Find("scrap22").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_3"), iTween.Hash("x", GameObject.Find("scrap33").transform.localPosition.x, "y", GameObject.Find("scrap33").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_4"), iTween.Hash("x", GameObject.Find("scrap44").transform.localPosition.x, "y", GameObject.Find("scrap44").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_5"), iTween.Hash("x", GameObject.Find("scrap55").transform.localPosition.x, "y", GameObject.Find("scrap55").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_6"), iTween.Hash("x", GameObject.Find("scrap11").transform.localPosition.x, "y", GameObject.Find("scrap11").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_7"), iTween.Hash("x", GameObject.Find("scrap22").transform.localPosition.x, "y", GameObject.Find("scrap22").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_8"), iTween.Hash("x", GameObject.Find("scrap33").transform.localPosition.x, "y", GameObject.Find("scrap33").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_9"), iTween.Hash("x", GameObject.Find("scrap44").transform.localPosition.x, "y", GameObject.Find("scrap44").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("scrap_10"), iTween.Hash("x", GameObject.Find("scrap55").transform.localPosition.x, "y", GameObject.Find("scrap55").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "MoveTruck", "oncompletetarget", gameObject));
	
		}
        // Runs after either branch, so a second press cannot restart the 1 s tweens before the
        // next handler re-enables the button. For counter values above 1 neither branch runs, and
        // a press only hides the arrow.
        GameObject.Find("megnetGreen").GetComponent<tk2dButton>().enabled = false;

	}

	/// <summary>
	/// Lowers the magnet to local (2.241, -0.091) and stretches the wire to y scale 0.4 at the same
	/// time. With "speed" instead of "time", iTween derives the duration from the distance: from
	/// the raised height 0.768 the magnet travels 0.859 units, which takes about 0.86 s at speed 1.
	/// </summary>
	private void moveDown () {
		// Sound 13 starts with each movement, and the completion handler turns it off with -13.
		AudioScript.instance.playMusic(13);
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.ScaleTo(GameObject.Find("wire"), iTween.Hash("x", 1f, "y", 0.4f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		
		
        iTween.MoveTo(GameObject.Find("magnet"), iTween.Hash("x", 2.241f, "y", -0.091f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeMagnetButton", "oncompletetarget", gameObject));
        // Resume clears any pause that stop left on the magnet's tweens.
        iTween.Resume(GameObject.Find("magnet"));
	}
	
	private void moveUp () {
		AudioScript.instance.playMusic(13);
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // Unlike in moveDown, the wire shrinks back to y scale 0.1 over a fixed 4 s while the
        // magnet's rise depends on distance, so the two may finish at different times.
        // ActiveForwardButton is tied to the magnet tween only.
        iTween.ScaleTo(GameObject.Find("wire"), iTween.Hash("x", 1f, "y", 0.1f, "isLocal", true, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("magnet"), iTween.Hash("x", 2.241f, "y", 0.768f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "ActiveForwardButton", "oncompletetarget", gameObject));
        iTween.Resume(GameObject.Find("magnet"));
	}
	 
	/// <summary>
	/// Sends the crane to local (-4.88, -0.51) with the chain and wheel animators running. Its
	/// handler is stop, which pauses the crane and magnet and shows the arrow without enabling any
	/// button.
	/// </summary>
	private void moveLeft () {
		AudioScript.instance.playMusic(13);
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -4.88f, "y", -0.51f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "stop", "oncompletetarget", gameObject));
        GameObject.Find("chain 3").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheel2").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheel1").GetComponent<Animator>().enabled = true;
        
        iTween.Resume(GameObject.Find("crane"));
	}

	/// <summary>
	/// One button serves both passes. At 0 the crane halts over the pile at x -3.2117 and the down
	/// button is enabled. At 1 it goes on to (-0.41, 0.09) and the magnet button is enabled for the
	/// release. A value above 1 starts no tween, but the animators and sound still start.
	/// </summary>
	private void moveRight () {
			AudioScript.instance.playMusic(13);
				print("controlCounter " + controlCounter);
				if(controlCounter == 0) {
                    iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -3.2117f, "y", -0.51f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeDownButton", "oncompletetarget", gameObject));
				     
				}
				else if(controlCounter == 1) {

                    // For the second leg the crane is set to sorting order 2 and the chain and
                    // wheels to 3, so they draw above it and above lower-ordered sprites in the
                    // same sorting layer.
                    GameObject.Find("crane").GetComponent<SpriteRenderer>().sortingOrder = 2;
                    GameObject.Find("chain 3").GetComponent<SpriteRenderer>().sortingOrder = 3;
                    GameObject.Find("wheel2").GetComponent<SpriteRenderer>().sortingOrder = 3;
                    GameObject.Find("wheel1").GetComponent<SpriteRenderer>().sortingOrder = 3;
                    iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -0.41f, "y", 0.09f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeMagnetButton", "oncompletetarget", gameObject));
					    
				    
				}
                // The animators run only while the crane travels; the completion handler turns
                // them off again.
                GameObject.Find("chain 3").GetComponent<Animator>().enabled = true;
                GameObject.Find("wheel2").GetComponent<Animator>().enabled = true;
                GameObject.Find("wheel1").GetComponent<Animator>().enabled = true;
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			 print ("ddd");
                // Resume clears a pause that stop may have left on the crane's tweens.
                iTween.Resume(GameObject.Find("crane"));
		  

	}
	 

	/// <summary>
	/// Completion of the first rightward move. Control passes from the forward button to the down
	/// button, and the arrow points at (-3.86, -2.31).
	/// </summary>
	private void activeDownButton() {
        GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = true;
        downArrow1(-3.86f, -2.31f);
      

        GameObject.Find("chain 3").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel2").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel1").GetComponent<Animator>().enabled = false;
        // The negative number passed after a movement stops that sound and 200 plays the step cue;
        // the pairing is a convention of AudioScript.playMusic.
        AudioScript.instance.playMusic(-13);
        AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();

    }
	
	/// <summary>
	/// Shared handler for moveDown and for the second moveRight. It enables only the magnet button,
	/// so the scene waits for magnetButton whichever route led here.
	/// </summary>
	private void activeMagnetButton() {
        GameObject.Find("megnetGreen").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = false;
		downArrow1(-3.86f,-1.76f);
		
        GameObject.Find("chain 3").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel2").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel1").GetComponent<Animator>().enabled = false;
        AudioScript.instance.playMusic(-13);
        AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();

    }
	
	
	/// <summary>
	/// Runs when scrap_10 reaches the magnet. The up button is enabled and the down button
	/// disabled, so the loaded magnet can only be raised.
	/// </summary>
	private void activeUButton() {
        GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = false;
        downArrow1(-3.86f, -1.28f);
        AudioScript.instance.playMusic(-13);
         AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();
		
    }
	 
	/// <summary>
	/// Completion of moveUp and the only place that changes controlCounter. Going from 0 to 1
	/// switches moveRight and magnetButton to their second-pass branches. A further lift would take
	/// it to 2, which neither branch matches.
	/// </summary>
	private void ActiveForwardButton () {
        GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = true;
        downArrow1(-3.22f,-1.827392f);
		controlCounter ++;
		print ("controlCounter "+ controlCounter);
        AudioScript.instance.playMusic(-13);
        AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();
		
	}
	
	/// <summary>
	/// Completion of moveLeft. It shows the arrow, pauses all tweens on the crane and magnet, and
	/// stops the animators and the movement sound. The next move method's Resume call clears the
	/// pause.
	/// </summary>
	private void stop(){
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        iTween.Pause(GameObject.Find("crane"));
        iTween.Pause(GameObject.Find("magnet"));
        iTween.Pause(GameObject.Find("crane"));

        GameObject.Find("chain 3").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel2").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel1").GetComponent<Animator>().enabled = false;
        AudioScript.instance.playMusic(-13);
		
		
	}
	
	
	
	/// <summary>
	/// Final step. Every control button is disabled, the truck carries the reparented scraps to
	/// local (8.32, -1.89) at speed 1, and its three tires turn toward z -1500 degrees over a fixed
	/// 8 s.
	/// </summary>
	private void MoveTruck () {
        AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();
        GameObject.Find("megnetGreen").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("DownButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("UpButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ForwardButton").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 8.32f, "y", -1.89f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "stopTruckSound", "oncompletetarget", gameObject));
        // The next button waits 4 s, then slides to (3.8, -2.55) over 1 s, so it is in place about
        // 5 s after the truck starts.
        iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 3.8f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("truck tyer"), iTween.Hash("x", 0f, "y", 0f, "z", -1500f, "isLocal", true, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("truck tyer (1)"), iTween.Hash("x", 0f, "y", 0f, "z", -1500f, "isLocal", true, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("truck tyer (2)"), iTween.Hash("x", 0f, "y", 0f, "z", -1500f, "isLocal", true, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	    // Sound 13 is started last, after the 200 cue at the top, so it plays until stopTruckSound
	    // turns it off on arrival.
	    AudioScript.instance.playMusic(13);
	}
	
	
	
	/// <summary>
	/// Truck arrival handler; it changes no buttons, so the next button stays the only way onward.
	/// </summary>
	private void stopTruckSound() {
        AudioScript.instance.playMusic(-13);
        AudioScript.instance.playMusic(200);
        
        AudioScript.instance.particle();
		
	}

	/// <summary>
	/// Loads the scene named "3_MeltingScrap2", which must be in the build's scene list to load.
	/// </summary>
	private void nextLevel() {
        Application.LoadLevel("3_MeltingScrap2");
		
	}
	
	/// <summary>
	/// Places the guide arrow at local (pX, pY) and restarts its effect. Running tweens on the
	/// arrow are stopped and any DownArrowEffect or LeftArrowEffect is destroyed before a new
	/// DownArrowEffect is added. Destroy takes effect at the end of the frame, so the old component
	/// still exists when the new one is attached.
	/// </summary>
	public void downArrow1(float pX , float pY) {
		Debug.Log("in down arrow");
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color= new Color(1,1,1,1);
		iTween.Stop(GameObject.Find("indicator1"));
	if(GameObject.Find("indicator1").GetComponent<DownArrowEffect>() != null) {
		Destroy(GameObject.Find("indicator1").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>() != null) {
		        Destroy(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>());
		}
		
		GameObject.Find("indicator1").transform.localPosition = new Vector2(pX ,pY);
		
		GameObject.Find("indicator1").AddComponent<DownArrowEffect>();
	}

    // Update is called once per frame
    void Update () {
		// Sets landscape orientation again on every frame, so any change made elsewhere is
		// overridden on the next frame.
		Screen.orientation = ScreenOrientation.Landscape;
		
	}
}
