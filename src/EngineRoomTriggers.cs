/*
 * Runs the drop-in checks for an engine-assembly scene: each instance sits on a slot object, and
 * when a dragged part with a matching name or tag enters its trigger, OnTriggerEnter2D locks the
 * part, tweens it onto the slot and adds to the shared static EnginePartCounter. Update runs on
 * every instance and watches that counter for the exact values 3, 7 and 11, unlocking the next
 * buttons or the next step. Oil, water and gun contacts start iTween sequences whose completion
 * callbacks are private methods of this class, invoked by name on this gameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG;
using UnityEngine.UI;

public class EngineRoomTriggers : MonoBehaviour {
	/// <summary>
	/// Static, so every slot instance in the scene shares one count. Static fields also keep their
	/// value across scene loads, so Start sets it back to 0, as does the reset at 11 in Update.
	/// </summary>
	static int EnginePartCounter = 0;

	// Use this for initialization
	void Start () {
		EnginePartCounter = 0;
	}

	/// <summary>
	/// Name-based branches require this object to be the slot and the other to be its "(1)" copy,
	/// so a part carrying this script does not match them from its own side. The tag-based oil,
	/// water and gun branches match whenever both objects share the tag.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
			if(this.gameObject.transform.name == "wires"  &&(other.gameObject.transform.name == "wires (1)"))
			{
					// Turning off the part's collider keeps it from entering a trigger again and
					// adding to the counter a second time.
					other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
					// Halts any iTween motion still running on the part before DOTween takes over
					// its transform.
					iTween.Pause(other.gameObject);
					other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
					// Destroy takes effect at the end of the frame, so the drag component still
					// exists for the rest of this call.
					Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
					other.gameObject.transform.localScale = new Vector2(1f,1f);

			if(other.gameObject.transform.name == "wires (1)")
			{
					// FastBeyond360 makes 361 mean one full turn plus one degree over one second.
					// Without it, the tween would take the shortest path to 1 degree.
					other.gameObject.transform.DORotate(new Vector3(0f,0f,361f),1f,RotateMode.FastBeyond360);
					// Jumps the part once, 1 unit high over 1 second, to the slot's local x and y
					// with z 0. The slot is looked up by name, so it must be active for Find to
					// return it.
					other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("wires").transform.localPosition.x, GameObject.Find("wires").transform.localPosition.y, 0f),1.0f,1,1.0f,false).OnComplete(()=>{
							return;
						});
			 }

			EnginePartCounter = EnginePartCounter+1;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
		}

			// A contact between "engine" and "engine (1)" also satisfies the second engine branch below. Both
			// branches run, so one engine fit raises the counter by 2.
			if(this.gameObject.transform.name == "engine"  &&(other.gameObject.transform.name == "engine (1)"))
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				iTween.Pause(other.gameObject);
				other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
				Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
				other.gameObject.transform.localScale = new Vector2(1f,1f);

			if(other.gameObject.transform.name == "engine (1)")
			{
				other.gameObject.transform.DORotate(new Vector3(0f,0f,361f),1f,RotateMode.FastBeyond360);
				other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("engine").transform.localPosition.x, GameObject.Find("engine").transform.localPosition.y, 0f),1.0f,1,1.0f,false).OnComplete(()=>{
					return;
				});
				other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
			}
			
			EnginePartCounter = EnginePartCounter+1;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();	
			}

			if(this.gameObject.transform.name == "a_c"  &&(other.gameObject.transform.name == "a_c (1)"))
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				iTween.Pause(other.gameObject);
				other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
				Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
				other.gameObject.transform.localScale = new Vector2(1f,1f);

			if(other.gameObject.transform.name == "a_c (1)")
			{
					other.gameObject.transform.DORotate(new Vector3(0f,0f,361f),1f,RotateMode.FastBeyond360);
					other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("a_c").transform.localPosition.x, GameObject.Find("a_c").transform.localPosition.y, 0f),1.0f,1,1.0f,false).OnComplete(()=>{
						return;
						});					
				}
			EnginePartCounter = EnginePartCounter+1;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			}

			if(this.gameObject.transform.name == "battery"  && (other.gameObject.transform.name == "battery (1)"))
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				iTween.Pause(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localScale = new Vector2(1f,1f);
			// Snapping the battery here sets where its jump starts; the jump still ends at the
			// battery slot's position read below.
			other.gameObject.transform.localPosition = new Vector2(-2.78f,1.23f);

			if(other.gameObject.transform.name == "battery (1)")
			{
				other.gameObject.transform.DORotate(new Vector3(0f,0f,361f),1f,RotateMode.FastBeyond360);
				other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("battery").transform.localPosition.x, GameObject.Find("battery").transform.localPosition.y, 0f),1.0f,1,1.0f,false).OnComplete(()=>{
						return;
					});
				}
			EnginePartCounter = EnginePartCounter+1;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			}

			if(this.gameObject.transform.name == "engine"  &&(other.gameObject.transform.name == "engine (1)"))
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				iTween.Pause(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localScale = new Vector2(1f,1f);
			// This runs after the first engine branch has already started its jump. Both branches'
			// tweens then target the same engine slot.
			other.gameObject.transform.localPosition = new Vector2(-2.78f,1.23f);

			other.gameObject.transform.DORotate(new Vector3(0f,0f,361f),1f,RotateMode.FastBeyond360);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("engine").transform.localPosition.x, GameObject.Find("engine").transform.localPosition.y, 0f),1.0f,1,1.0f,false).OnComplete(()=>{
				return;
			});

			EnginePartCounter = EnginePartCounter+1;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			// This branch is also where the current button gains ScaleBtnEffect and has its
			// tk2dButton enabled.
			GameObject.Find("current button").AddComponent<ScaleBtnEffect>();
			GameObject.Find("current button").GetComponent<tk2dButton>().enabled = true;

		}

	// Oil matches by tag on both objects, unlike the name-based parts above.
	if(this.gameObject.transform.tag=="oil" && other.gameObject.transform.tag=="oil")
		{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localPosition = new Vector2(1.2f,1.97f);
			// The three oilBottle tweens form a timed pour: tilt to -90 degrees in 0.5 s, tilt
			// back from 4 s to 4.5 s, then slide to x 7.57 from 5 s to 6 s. The return tilt calls
			// activeWaterBottle by name through iTween's SendMessage, so renaming that method
			// breaks the chain without a compile error.
			iTween.RotateTo(GameObject.Find("oilBottle" ), iTween.Hash("x", 0f, "y", 0f, "z", -90f, "isLocal", true, "time",.5f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", gameObject));
			iTween.RotateTo(GameObject.Find("oilBottle" ), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "isLocal", true, "time",.5f, "delay",4f,  "easetype", iTween.EaseType.linear, "oncomplete","activeWaterBottle", "oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("oilBottle" ), iTween.Hash("x", 7.57f, "y", 1.74f, "z", 0f, "isLocal", true, "time", 1f, "delay", 5f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", gameObject));
			// Invoke by method name stops both the oil and water particles at 3 s, while the
			// bottle is still tipped.
			Invoke("stop",3f);
			// Alpha 0 hides indicator1 but leaves its object active, so later Find calls on it
			// still succeed.
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			EnginePartCounter = EnginePartCounter+1;
			GameObject.Find("oilParticle").GetComponent<ParticleSystem>().Play();
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
		}

		// Same pour sequence as oil, but the return tilt calls stop at 4.5 s and no button is
		// unlocked here. The bottle leaves toward x -6.85 from 5 s to 6 s.
		if(this.gameObject.transform.tag=="water" && other.gameObject.transform.tag=="water") 
		{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localPosition = new Vector2(-2.35f,-0.89f);
			iTween.RotateTo(GameObject.Find("WaterBottle" ), iTween.Hash("x", 0f, "y", 0f, "z", -90f, "isLocal", true, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", gameObject ));
			iTween.RotateTo(GameObject.Find("WaterBottle" ), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "isLocal", true, "time",.5f, "delay", 4f,  "easetype", iTween.EaseType.linear, "oncomplete","stop", "oncompletetarget", gameObject ));
			iTween.MoveTo(GameObject.Find("WaterBottle" ), iTween.Hash("x", -6.85f, "y", -0.89f, "z", 0f, "isLocal", true, "time",1f, "delay",5f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", gameObject));
			Invoke ("stop" , 3f);
			EnginePartCounter = EnginePartCounter+1;
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find("waterParticle").GetComponent<ParticleSystem>().Play();
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
		}

			// Red and blue wires reach the slot with a 0.1 s iTween move instead of the DOTween
			// jump, and also start a spark particle and the spark sound coroutine.
			if(this.gameObject.transform.name=="red wire" && other.gameObject.transform.name=="red wire (1)") 
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 31;
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localScale = new Vector2(1f,1f);
			other.gameObject.transform.localPosition = new Vector2(-2.78f,1.23f);

			// MoveTo finds its target by the name "red wire (1)" rather than using other, so it
			// moves whichever active object has that name.
			iTween.MoveTo(GameObject.Find("red wire (1)"), iTween.Hash("x", GameObject.Find("red wire").transform.localPosition.x, "y", GameObject.Find("red wire").transform.localPosition.y, "z", 0f, "isLocal", true, "time", .1f, "delay",0f, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompletetarget", gameObject));

			GameObject.Find("sparkRd").GetComponent<ParticleSystem>().Play();

			EnginePartCounter = EnginePartCounter+1;
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			StartCoroutine(sparkSound());

			}

		if(this.gameObject.transform.name=="blue wire" && other.gameObject.transform.name=="blue wire (1)") 
			{
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 31;
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			other.gameObject.transform.localScale = new Vector2(1f,1f);
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
				EnginePartCounter = EnginePartCounter+1;
			iTween.MoveTo(GameObject.Find("blue wire (1)"), iTween.Hash("x", GameObject.Find("blue wire").transform.localPosition.x, "y", GameObject.Find("blue wire").transform.localPosition.y, "z", 0f, "isLocal", true, "time", .1f, "delay",0f, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("sparkBlue").GetComponent<ParticleSystem>().Play();
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			StartCoroutine(sparkSound());

			}

		// Logs the count after every trigger entry, matched or not, and before the gun branch,
		// which does not change it.
		print ("EnginePartCounter "+EnginePartCounter );


			// The gun branch leaves both the counter and the gun's collider untouched, so each new
			// contact between two gun-tagged objects restarts this sequence.
			if(this.gameObject.transform.tag == "gun"  && other.gameObject.transform.tag == "gun")
			{
			GameObject.Find("gun").transform.localPosition = new Vector2(-1.416f,0.542f);
			// Moves the gun from x -1.416 to -1.647 over 0.8 s, then iTween calls gunBack by name
			// on this gameObject.
			iTween.MoveTo(GameObject.Find("gun"), iTween.Hash("x", -1.647f, "y",  0.542f, "z", 0f, "isLocal", true, "time", .8f, "delay",0f, "easetype", iTween.EaseType.linear, "oncomplete","gunBack", "oncompletetarget", gameObject));
			Destroy(other.gameObject.GetComponent<EngineRoomDrag>());
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			// Swaps the nut sprites by alpha, showing "nut ani 1" and hiding "nut ani 11", then
			// starts the Animator on the first one.
			GameObject.Find ("nut ani 1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("nut ani 11").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("nut ani 1").GetComponent<Animator> ().enabled = true;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			StartCoroutine(drillSound());
		}
	}
	/// <summary>
	/// Runs when the gun's inward move finishes. It slides the gun out to x 7.38 over 1 s, unlocks
	/// the engine button and reveals the final cover.
	/// </summary>
	void gunBack()
	{
		iTween.MoveTo(GameObject.Find("gun"), iTween.Hash("x", 7.38f, "y",  0.599f, "z", 0f, "isLocal", true, "time", 1f, "delay",0f, "easetype", iTween.EaseType.linear, "oncomplete",string.Empty, "oncompletetarget", gameObject));
		GameObject.Find("engine button").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("engine button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("final-cover").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

	}

	/// <summary>
	/// Called by iTween when the oil pour's return tilt ends, at about 4.5 s, which makes the water
	/// button usable after the oil step.
	/// </summary>
	void activeWaterBottle()
	{
		GameObject.Find("water button").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("water button").GetComponent<tk2dButton>().enabled = true;
	
	}

	/// <summary>
	/// Reached through Invoke from both pour branches and from the water return tilt. It stops both
	/// systems whichever pour called it, and both objects must be active for Find to return them.
	/// </summary>
	void stop()
	{
		GameObject.Find ("oilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("waterParticle").GetComponent<ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// Plays sound 14, waits 0.8 s, then calls playMusic with -14. drillSound follows the same
	/// pattern with 15 and 1 s.
	/// </summary>
	IEnumerator sparkSound()
	{
		AudioScript.instance.playMusic (14);
		yield return new WaitForSeconds (0.8f);
		AudioScript.instance.playMusic (-14);
	}
	IEnumerator drillSound()
	{
		AudioScript.instance.playMusic (15);
		yield return new WaitForSeconds (1f);
		AudioScript.instance.playMusic (-15);
	}

	/// <summary>
	/// The counter is static and each threshold block first moves it off its threshold. So although
	/// every instance runs Update each frame, a block fires once rather than once per instance. The
	/// tests use equality, so a count that steps over 3, 7 or 11 never fires that block, for
	/// example an engine fit taking it from 6 to 8.
	/// </summary>
	void Update (){

		if (EnginePartCounter == 3) 
		{
			EnginePartCounter = EnginePartCounter+1;
			// After SetActive(false), GameObject.Find can no longer return these buttons.
			GameObject.Find("a_c button").SetActive(false);
			GameObject.Find("battery button").SetActive(false);
			GameObject.Find("piples button").SetActive(false);
			GameObject.Find("Engine_Assembling").GetComponent<EngineAssembling>().activeRemainButtons();
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
		}

		 else if (EnginePartCounter == 7) 
		{
			EnginePartCounter = EnginePartCounter+1;
			// Adding ScaleBtnEffect and enabling the tk2dButton makes the oil step available.
			GameObject.Find("oil button").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("oil button").GetComponent<tk2dButton>().enabled = true;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();

		}
		else if (EnginePartCounter == 11) 
		{
			EnginePartCounter = EnginePartCounter+1;
			print ("nextStep");
			// Reset to 0 so the count starts again from the beginning, since the field is static.
			EnginePartCounter = 0;
			AudioScript.instance.playMusic (200);
			AudioScript.instance.particle ();
			// The next button slides to local (3.8, -2.55) over 1 s after a 5 s delay. No z is
			// given, so iTween leaves z as it is.
			iTween.MoveTo(GameObject.Find("nextButton" ), iTween.Hash("x", 3.8f, "y", -2.55f,  "isLocal", true, "time",1f, "delay",5f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", gameObject))	;
		}
	}
}
