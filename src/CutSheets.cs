/*
 * Drives three dot-tracing sequences, back, side and front, that each end in a laser welding
 * animation, plus the exit to the selection scene. Each showXDots(int) stores its index in the
 * shared indexHolder, hides indicator1 and starts the matching coroutine. That coroutine plays a
 * random sound and hit particle through AudioScript.instance, disables the pressed tk2dButton,
 * reveals a run of dot sprites, moves the indicator with downArrow1 and enables the next button.
 * The index 1 step instead slides a laser machine into place and shows the welding button, whose
 * weld and stop pairs toggle animator, laser sprite, spark sound and particles.
 */
using UnityEngine;
using System.Collections;

public class CutSheets : MonoBehaviour
{

	/// <summary>
	/// Index of the step being played; set by each showXDots(int) just before its coroutine starts
	/// and read by that coroutine to pick its branch.
	/// </summary>
	int indexHolder;
	public GameObject weldingBackButton;
	public GameObject weldingSideButton;
	public GameObject weldingFrontButton;

	void Start ()
	{
		// Forces a 3:2 aspect on the main camera regardless of screen shape.
		Camera.main.aspect = 3.0f / 2.0f;
	}

	//show the dots and animation
	void showBackDots (int index)
	{
		// StartCoroutine runs the coroutine up to its first yield at once, so the branch is chosen
		// from this value before the method returns; a later call changing indexHolder does not
		// redirect a coroutine already running.
		indexHolder = index;
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		StartCoroutine (showBackDots ());
	}

	/// <summary>
	/// Back steps run in the order 2, 3, 4, 5, 6, 7, 8, 1, each of 2 to 8 enabling the next button,
	/// and together reveal nod (1) to nod (79) in contiguous runs; an index outside 1 to 8 only
	/// plays the sound and particle.
	/// </summary>
	IEnumerator showBackDots ()
	{
		print ("indexHolder " + indexHolder);

		AudioScript.instance.playMusic (200);
		AudioScript.instance.particle ();

		if (indexHolder == 2) {
			GameObject.Find ("2").GetComponent<tk2dButton> ().enabled = false;
			// Index 2 alone also reveals the unnumbered dot named nod.
			GameObject.Find ("nod").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			for (int i = 1; i <= 9; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			// The arrow moves and the next button is enabled only after the whole run is shown.
			downArrow1 (-1.44f, 2.44f);
			GameObject.Find ("3").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 3) {
			GameObject.Find ("3").GetComponent<tk2dButton> ().enabled = false;
			// Each run reveals one dot per 0.1 seconds by raising its alpha to 1; here nod (10) to
			// nod (20) is 11 dots, about 1.1 seconds before the arrow moves.
			for (int i = 10; i <= 20; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}

			downArrow1 (1.93f, 2.44f);

			GameObject.Find ("4").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 4) {
			GameObject.Find ("4").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 21; i <= 32; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (3.92f, 1.398f);
			GameObject.Find ("5").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 5) {
			GameObject.Find ("5").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 33; i <= 43; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (3.92f, -1.360f);

			GameObject.Find ("6").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 6) {
			GameObject.Find ("6").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 44; i <= 52; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (2.59f, -0.97f);
			GameObject.Find ("7").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 7) {
			GameObject.Find ("7").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 53; i <= 57; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (-2.14f, -0.97f);
			GameObject.Find ("8").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 8) {
			GameObject.Find ("8").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 58; i <= 75; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (-3.30f, -1.46f);
			// Step 8 hands over to button 1, whose branch closes the back sequence.
			GameObject.Find ("1").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 1) {
			GameObject.Find ("1").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 76; i <= 79; i++) {
				GameObject.Find ("nod (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			// Slides the back laser machine to (-3.10, -0.83) over one second with spring easing,
			// while the welding button is shown at once without waiting for the move to finish.
			iTween.MoveTo (GameObject.Find ("BackLaserMachiner"), iTween.Hash ("x", -3.10f, "y", -0.83f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));
			weldingBackButton.SetActive (true);
		}
	}

	//welding on back
	void weldBack ()
	{
		// Starts the back weld by enabling the machine's Animator, making the laser sprite opaque
		// and starting spark sound code 14 and the spark1 particles; stop reverses each of these.
		GameObject.Find ("BackLaserMachiner").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Backlaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		AudioScript.instance.playMusic (14);
		GameObject.Find ("spark1").GetComponent<ParticleSystem> ().Play ();
	}

	//stopping animation
	void stop ()
	{
		// Code -14 stops the one spark source shared by all three welds, so this also silences a
		// side or front weld still running.
		GameObject.Find ("BackLaserMachiner").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Backlaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		AudioScript.instance.playMusic (-14);
		GameObject.Find ("spark1").GetComponent<ParticleSystem> ().Stop ();
	}

	//show the dots and animation
	void showSideDots (int index)
	{
		indexHolder = index;
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		StartCoroutine (showSideDots ());

	}

	/// <summary>
	/// Side steps run 2, 3, 4, 1 over the dots nod_ (1) to nod_ (67), using buttons named 2_2 to
	/// 4_4 and 1_1.
	/// </summary>
	IEnumerator showSideDots ()
	{
		AudioScript.instance.playMusic (200);
		AudioScript.instance.particle ();

		print ("indexHolder " + indexHolder);
		if (indexHolder == 2) {
			GameObject.Find ("2_2").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 1; i <= 15; i++) {
				GameObject.Find ("nod_ (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (2.27f, 1.14f);
			GameObject.Find ("3_3").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 3) {
			GameObject.Find ("3_3").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 16; i <= 36; i++) {
				GameObject.Find ("nod_ (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (2.27f, -0.46f);
			GameObject.Find ("4_4").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 4) {
			GameObject.Find ("4_4").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 37; i <= 55; i++) {
				GameObject.Find ("nod_ (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (-0.91f, -0.46f);
			GameObject.Find ("1_1").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 1) {
			GameObject.Find ("1_1").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 56; i <= 67; i++) {
				GameObject.Find ("nod_ (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			iTween.MoveTo (GameObject.Find ("SideLaserMachiner"), iTween.Hash ("x", -1.24f, "y", -0.809f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));
			weldingSideButton.SetActive (true);
		}
	}

	//welding on side
	void weldSide ()
	{
		// Unlike weldBack, this enables the machine's BoxCollider2D, and stopSide leaves it
		// enabled.
		GameObject.Find ("SideLaserMachiner").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("SideLaserMachiner").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Sidelaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		AudioScript.instance.playMusic (14);
		GameObject.Find ("spark2").GetComponent<ParticleSystem> ().Play ();
	}

	//stopping animation
	public void stopSide ()
	{
		// Undoes weldSide's animator, laser sprite, spark sound and particles, but not its
		// collider.
		AudioScript.instance.playMusic (-14);
		GameObject.Find ("SideLaserMachiner").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Sidelaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ("spark2").GetComponent<ParticleSystem> ().Stop ();
	}

	//show the dots and animation
	void showFrontDots (int index)
	{
		indexHolder = index;
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		StartCoroutine (showFrontDots ());
	}

	/// <summary>
	/// Front steps run 2, 3, 4, 5, 1 over nod_1 (1) to nod_1 (83), with buttons named 2__2 to 5__5
	/// and 1__1.
	/// </summary>
	IEnumerator showFrontDots ()
	{
		AudioScript.instance.playMusic (200);
		AudioScript.instance.particle ();
		print ("indexHolder " + indexHolder);
		if (indexHolder == 2) {
			GameObject.Find ("2__2").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 1; i <= 17; i++) {
				GameObject.Find ("nod_1 (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}

			downArrow1 (0.23f, 2.34f);
			GameObject.Find ("3__3").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 3) {
			GameObject.Find ("3__3").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 18; i <= 38; i++) {
				GameObject.Find ("nod_1 (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (3.17f, 1.25f);
			GameObject.Find ("4__4").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 4) {
			GameObject.Find ("4__4").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 39; i <= 56; i++) {
				GameObject.Find ("nod_1 (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (2.06f, -1.09f);
			GameObject.Find ("5__5").GetComponent<tk2dButton> ().enabled = true;	
		} else if (indexHolder == 5) {
			GameObject.Find ("5__5").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 57; i <= 71; i++) {
				GameObject.Find ("nod_1 (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			downArrow1 (-1.42f, -1.09f);
			GameObject.Find ("1__1").GetComponent<tk2dButton> ().enabled = true;
		} else if (indexHolder == 1) {
			GameObject.Find ("1__1").GetComponent<tk2dButton> ().enabled = false;
			for (int i = 72; i <= 83; i++) {
				GameObject.Find ("nod_1 (" + i + ")").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				yield return new WaitForSeconds (0.1f);
			}
			iTween.MoveTo (GameObject.Find ("FrontLaserMachine"), iTween.Hash ("x", -1.51f, "y", -1.45f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", this.gameObject));
			weldingFrontButton.SetActive (true);
		}
	}

	//welding on front
	void weldFront ()
	{

		// Mirrors weldSide for the front machine, including the BoxCollider2D that stopFront
		// leaves on; here the spark3 particles start before the animator.
		GameObject.Find ("FrontLaserMachine").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("spark3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("FrontLaserMachine").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Frontlaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		AudioScript.instance.playMusic (14);
	}

	//stopping animation
	void stopFront ()
	{
		GameObject.Find ("FrontLaserMachine").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Frontlaser").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		AudioScript.instance.playMusic (-14);
		GameObject.Find ("spark3").GetComponent<ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// Shows indicator1 at local position (pX, pY) with a new DownArrowEffect; every showXDots(int)
	/// hides it again by zeroing its alpha before the next run.
	/// </summary>
	public void downArrow1 (float pX, float pY)
	{
		Debug.Log ("in down arrow");
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		// Stopping its tweens and removing both effect types first leaves the new DownArrowEffect
		// as the only effect once the deferred Destroy calls complete.
		iTween.Stop (GameObject.Find ("indicator1"));
		if (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> ());
		}
         
		GameObject.Find ("indicator1").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("indicator1").AddComponent<DownArrowEffect> ();
	}

	void nextLevel ()
	{
		// GetInt returns 0 when the key is absent, so only a stored value of exactly 1 is raised
		// to 2; higher or missing values are left as they are.
		if (PlayerPrefs.GetInt ("Levels") == 1) {
			
			PlayerPrefs.SetInt ("Levels", 2);
			
		}
		// Loads the scene named 1_Selection whether or not the value changed.
		Application.LoadLevel ("1_Selection");    
	}
	 
	void Update ()
	{
		// Reasserts landscape-left orientation every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

	}
}
