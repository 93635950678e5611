/*
 * Drives a scrap-melting scene in which a magnet picks up two batches of eight scrap pieces, drops
 * each batch onto the burner, and then the stove is lit and the next button slides in. Each move
 * method starts an iTween animation whose oncomplete callback is sent back to this object. That
 * callback enables the next tk2dButton and moves the indicator arrow through downArrow1, so the
 * player is led through a fixed chain: down, magnet, up, right, magnet, left, down, magnet, up,
 * right, magnet, stove. controlCounter is the only field and picks which of four magnet actions
 * runs, while stop pauses the magnet and wire tweens until a move method resumes them.
 */
using UnityEngine;

public class MeltingScrap2 : MonoBehaviour
{
		/// <summary>
		/// Counts magnetButton presses: 0 picks up scrap1-8, 1 drops them on burnerpiece, 2 picks
		/// up scrap9-16 and 3 drops those. From 4 on no branch matches, and a press only hides the
		/// indicator, calls the audio, increments this value and disables megnetGreen.
		/// </summary>
		int controlCounter;
		
		/// <summary>
		/// Fixes the main camera to a 3:2 width-to-height ratio whatever the screen's shape.
		/// </summary>
		void Start ()
		{
				Camera.main.aspect = 1.5f;	
		}
		
		/// <summary>
		/// Handles a magnet press by branching on controlCounter, where each branch reparents a
		/// batch of eight scraps to the magnet or to burnerpiece and tweens them for one second to
		/// marker objects. Only the last tween in a branch carries an oncomplete callback. Because
		/// every tween uses the same one-second linear timing, that callback fires when the whole
		/// batch has arrived.
		/// </summary>
		private void magnetButton ()
		{
				// Hides the indicator arrow by setting its alpha to zero; downArrow1 shows it
				// again at the next target.
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();

				print ("controlCounter " + controlCounter);
				if (controlCounter == 0) {
						// Pickup: the magnet's glow sprite is hidden here and shown again in the
						// drop branches.
						GameObject.Find ("megnetGreen").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

						// Parenting the scraps to the magnet makes them ride along with its later
						// up and right moves.
						for (int i = 1; i <= 8; i++) {
								GameObject.Find ("scrap" + i).transform.parent = GameObject.Find ("magnet").transform;
						}
			
						// Targets are the local coordinates of the markers scrap101-103, applied
						// with isLocal in the scrap's new parent space. The eight scraps cycle
						// over these three slots, so scrap1, scrap4 and scrap7 all go to
						// scrap101's coordinates.
						iTween.MoveTo (GameObject.Find ("scrap1"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap2"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap3"), iTween.Hash ("x", GameObject.Find ("scrap103").transform.localPosition.x, "y", GameObject.Find ("scrap103").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap4"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap5"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap6"), iTween.Hash ("x", GameObject.Find ("scrap103").transform.localPosition.x, "y", GameObject.Find ("scrap103").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap7"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
						
						// Last of the batch: its activeUpButton callback enables the up control
						// once the pickup has finished.
						iTween.MoveTo (GameObject.Find ("scrap8"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeUpButton", "oncompletetarget", this.gameObject));
			
				}
				if (controlCounter == 1) {
						GameObject.Find ("megnetGreen").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
						for (int i = 1; i <= 8; i++) {
								// Drop: reparenting to burnerpiece detaches the scraps from the
								// magnet, so they stay on the burner when the magnet moves away.
								GameObject.Find ("scrap" + i).transform.parent = GameObject.Find ("burnerpiece").transform;
						}
			
						// All eight scraps converge on the single scrap104 marker.
						iTween.MoveTo (GameObject.Find ("scrap1"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap2"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap3"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap4"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap5"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap6"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap7"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
						
						// activeLeftButton then lets the player send the empty magnet back to the
						// left.
						iTween.MoveTo (GameObject.Find ("scrap8"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeLeftButton", "oncompletetarget", this.gameObject));
				}
				if (controlCounter == 2) {
						GameObject.Find ("megnetGreen").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						// The second batch is scrap9-16, and it uses the same three pickup slots
						// as the first batch.
						for (int i = 9; i <= 16; i++) {
								GameObject.Find ("scrap" + i).transform.parent = GameObject.Find ("magnet").transform;
						}
			
						iTween.MoveTo (GameObject.Find ("scrap9"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap10"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap11"), iTween.Hash ("x", GameObject.Find ("scrap103").transform.localPosition.x, "y", GameObject.Find ("scrap103").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap12"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap13"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap14"), iTween.Hash ("x", GameObject.Find ("scrap103").transform.localPosition.x, "y", GameObject.Find ("scrap103").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap15"), iTween.Hash ("x", GameObject.Find ("scrap101").transform.localPosition.x, "y", GameObject.Find ("scrap101").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
						
						// activeUpButton again, so the second batch follows the same up-then-right
						// route as the first.
						iTween.MoveTo (GameObject.Find ("scrap16"), iTween.Hash ("x", GameObject.Find ("scrap102").transform.localPosition.x, "y", GameObject.Find ("scrap102").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeUpButton", "oncompletetarget", this.gameObject));
				}
				if (controlCounter == 3) {
						GameObject.Find ("megnetGreen").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
						for (int i = 9; i <= 16; i++) {
								GameObject.Find ("scrap" + i).transform.parent = GameObject.Find ("burnerpiece").transform;
						}
			
						iTween.MoveTo (GameObject.Find ("scrap9"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap10"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			
						iTween.MoveTo (GameObject.Find ("scrap11"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap12"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap14"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

						iTween.MoveTo (GameObject.Find ("scrap15"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


						iTween.MoveTo (GameObject.Find ("scrap16"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
						
						// scrap13 is moved last in this branch, so it alone carries the
						// activeStoveButton callback that ends the magnet phase.
						iTween.MoveTo (GameObject.Find ("scrap13"), iTween.Hash ("x", GameObject.Find ("scrap104").transform.localPosition.x, "y", GameObject.Find ("scrap104").transform.localPosition.y, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeStoveButton", "oncompletetarget", this.gameObject));
				}
				// The counter is incremented after the branch, so each press runs one branch. The
				// megnetGreen button component then stays disabled until an activeMagnetButton
				// callback enables it again.
				controlCounter++;
				GameObject.Find ("megnetGreen").GetComponent<tk2dButton> ().enabled = false;

		}
		
		/// <summary>
		/// Lowers the magnet to the pickup height while stretching the wire, and ends in
		/// activeMagnetButton.
		/// </summary>
		void moveDown ()
		{
				// Detaching the wire from the magnet keeps the magnet's downward move from
				// carrying the wire along, so only the wire's scale changes; moveRight reparents
				// it.
				GameObject.Find ("wire").transform.parent = null;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

				iTween.ScaleTo (GameObject.Find ("wire"), iTween.Hash ("x", 1f, "y", 1.5f, "isLocal", true, "speed", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
				
				// From the top row at y 0.96 down to -1.19 is 2.15 units, which takes about 2.15
				// seconds at speed 1.
				iTween.MoveTo (GameObject.Find ("magnet"), iTween.Hash ("x", -1.9f, "y", -1.19f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeMagnetButton", "oncompletetarget", this.gameObject));
				// Resume restarts any tweens on these objects that stop left paused.
				iTween.Resume (GameObject.Find ("magnet"));
				iTween.Resume (GameObject.Find ("wire"));
		}
		
		void moveUp ()
		{
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

				// Shortens the wire to a y scale of 0.4 over a fixed two seconds, close to the
				// magnet's climb of about 2.15 seconds.
				iTween.ScaleTo (GameObject.Find ("wire"), iTween.Hash ("x", 1f, "y", 0.4f, "isLocal", true, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		
				// Climbs back to the top row, where ActiveForwardButton enables the move to the
				// right.
				iTween.MoveTo (GameObject.Find ("magnet"), iTween.Hash ("x", -1.9f, "y", 0.96f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "ActiveForwardButton", "oncompletetarget", this.gameObject));
				iTween.Resume (GameObject.Find ("magnet"));
				iTween.Resume (GameObject.Find ("wire"));
				
				iTween.Resume (GameObject.Find ("magnet"));
				
		}
		
		void moveRight ()
		{
				// The wire becomes a child of the magnet so it travels sideways with it.
				GameObject.Find ("wire").transform.parent = GameObject.Find ("magnet").transform;
				
				print ("controlCounter " + controlCounter);
		
				// Moves 1.93 units right, from x -1.9 to the drop column at 0.03;
				// activeMagnetButton then enables the drop press.
				iTween.MoveTo (GameObject.Find ("magnet"), iTween.Hash ("x", 0.03f, "y", 0.96f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeMagnetButton", "oncompletetarget", this.gameObject));
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

				print ("ddd");
				iTween.Resume (GameObject.Find ("magnet"));
		}
		
		void moveLeft ()
		{
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

				// Returns to the pickup column on the top row; the callback enables the down
				// control.
				iTween.MoveTo (GameObject.Find ("magnet"), iTween.Hash ("x", -1.9f, "y", 0.96f, "isLocal", true, "speed", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "activeDownButton", "oncompletetarget", this.gameObject));
				iTween.Resume (GameObject.Find ("magnet"));
		}
		
		/// <summary>
		/// Like the other callbacks, this enables the control for the next step, moves the
		/// indicator to that control and calls the shared AudioScript instance. It runs after
		/// either moveDown or moveRight, so it switches off both Down and Forward to cover both
		/// routes.
		/// </summary>
		void activeMagnetButton ()
		{
				GameObject.Find ("megnetGreen").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("DownButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("ForwardButton").GetComponent<tk2dButton> ().enabled = false;
				
				downArrow1 (-3.868f, -1.92f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		}
		
		void activeUpButton ()
		{
				// Reached after each pickup, so the up control is the only move offered next.
				GameObject.Find ("UpButton").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("megnetGreen").GetComponent<tk2dButton> ().enabled = false;
				downArrow1 (-3.843f, -1.197f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		}
		
		/// <summary>
		/// Hands over from the up control to the forward control after the climb.
		/// </summary>
		void ActiveForwardButton ()
		{
				GameObject.Find ("UpButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("ForwardButton").GetComponent<tk2dButton> ().enabled = true;
		
				downArrow1 (-3.298f, -1.745f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		}
		
		/// <summary>
		/// Reached after moveLeft, so the back control is switched off and the down control is
		/// switched on.
		/// </summary>
		void activeDownButton ()
		{		
			
				GameObject.Find ("BackButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("DownButton").GetComponent<tk2dButton> ().enabled = true;
				downArrow1 (-3.943f, -2.503f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();

		}
		
		/// <summary>
		/// Enabled after the first drop only, since the second drop ends in activeStoveButton
		/// instead.
		/// </summary>
		void activeLeftButton ()
		{
				GameObject.Find ("BackButton").GetComponent<tk2dButton> ().enabled = true;
		
				downArrow1 (-4.43f, -1.62f);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		
		}
		
		/// <summary>
		/// Freezes the magnet and wire mid-move and shows the indicator at its current spot. Every
		/// move method calls iTween.Resume on the magnet, and moveDown and moveUp also call it on
		/// the wire.
		/// </summary>
		void stop ()
		{
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

				iTween.Pause (GameObject.Find ("wire"));
				iTween.Pause (GameObject.Find ("magnet"));
		}
		
		
		
		
		/// <summary>
		/// Ends the magnet phase: points the indicator at the stove, enables the stove control and
		/// disables megnetGreen, Down, Up and Forward.
		/// </summary>
		void activeStoveButton ()
		{
				downArrow1 (2.8f, -2.274054f);
				GameObject.Find ("stoveButton").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("megnetGreen").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("DownButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("UpButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("ForwardButton").GetComponent<tk2dButton> ().enabled = false;
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		}
		
		/// <summary>
		/// Disables its own button first so the fire sequence starts only once. Invoke then calls
		/// showSmoke by name two seconds later.
		/// </summary>
		void stoveButton ()
		{
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

				GameObject.Find ("stoveButton").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Fire").GetComponent<ParticleSystem> ().Play ();
				Invoke ("showSmoke", 2);
				AudioScript.instance.playMusic (200);
				AudioScript.instance.particle ();
		}
		
		void showSmoke ()
		{
				GameObject.Find ("Smoke1").GetComponent<ParticleSystem> ().Play ();
		
				// Slides nextButton to (3.8, -2.55) over one second, with no oncomplete callback.
				iTween.MoveTo (GameObject.Find ("nextButton"), iTween.Hash ("x", 3.8f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		}
		
		/// <summary>
		/// Puts the indicator at (pX, pY) in local space and makes it visible. It stops the
		/// indicator's iTween motion, removes any DownArrowEffect or LeftArrowEffect left from the
		/// last step and adds a new DownArrowEffect.
		/// </summary>
		public void downArrow1 (float pX, float pY)
		{
				
				Debug.Log ("in down arrow");
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

				// Stopping the tweens first keeps an earlier indicator animation from pulling it
				// away from the new position.
				iTween.Stop (GameObject.Find ("indicator1"));
				
				if (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> () != null) {
						Destroy (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> ());
				}
				if (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> () != null) {
						Destroy (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> ());
				}
				
				// The Vector2 converts to a Vector3 with z set to 0.
				GameObject.Find ("indicator1").transform.localPosition = new Vector2 (pX, pY);
				GameObject.Find ("indicator1").AddComponent<DownArrowEffect> ();
		}

		/// <summary>
		/// Records progress and returns to the selection scene. GetInt returns 0 when the Levels
		/// key is missing, so a first finish stores 1, and any stored value above 0 is left
		/// unchanged.
		/// </summary>
		void nextLevel ()
		{
				if(PlayerPrefs.GetInt("Levels")==0)
				{
					PlayerPrefs.SetInt("Levels", 1);
				}
				Application.LoadLevel ("1_Selection");
		}
		
		void Update ()
		{
				// Sets landscape-left orientation again on every frame.
				Screen.orientation = ScreenOrientation.LandscapeLeft;	
	}
}
