/*
 * Runs the drop slots of a drag-and-assemble mini game. Each instance sits on a slot, and a piece
 * whose name is the slot's name with " (1)" added is matched when it enters the slot's trigger.
 * The matched piece is locked, spun and jumped onto the slot, and a shared counter goes up.
 * Placing pieces opens later pieces in stages by attaching MiniGameDrag and ScaleBtnEffect to
 * them: back seats, then the side seats and front mirror, then the dash board, then the staring
 * and gear board. Update watches the counter to open the dash board stage and, once every piece is
 * in, to move the object named nextButton.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System;
public class MiniGameTriggers : MonoBehaviour
{
	/// <summary>
	/// Static, so every slot instance adds to and reads the same count. It holds one per placed
	/// piece, plus one extra that Update adds when it opens the dash board.
	/// </summary>
	private static int partCounter = 0;

	private void Start()
	{
		// Each instance resets the shared count when it starts, so a reloaded scene begins at zero
		// instead of keeping the previous round's static total.
		partCounter = 0;
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// A piece dropped on the wrong slot matches no branch, so nothing happens and it is not
		// counted.
		if (gameObject.transform.name == "staring" && other.gameObject.transform.name == "staring (1)")
		{
			// Disabling the piece's collider stops further trigger events from it. A placed piece
			// is therefore counted once, even if it passes over other slots while jumping.
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			// Pauses any iTween motion on the piece so it does not compete with the DOTween rotate
			// and jump that follow.
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			// Adds a 361 degree turn about the world z axis over one second while the piece jumps.
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			// Jumps once, with power 1, over one second. The slot's local x and y become the
			// piece's local end point, with z set to 0.
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("staring").transform.localPosition.x, GameObject.Find("staring").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			// These sorting orders layer the finished set: back seats 4, side seats 5, gear board
			// and mirror 6, staring 7, dash board 8.
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
			partCounter++;
			print("partCounter " + partCounter);
		}
		else if (gameObject.transform.name == "Right side seats" && other.gameObject.transform.name == "Right side seats (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Right side seats").transform.localPosition.x, GameObject.Find("Right side seats").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			partCounter++;
			print("partCounter " + partCounter);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
		}
		else if (gameObject.transform.name == "Left side seats" && other.gameObject.transform.name == "Left side seats (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Left side seats").transform.localPosition.x, GameObject.Find("Left side seats").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			partCounter++;
			print("partCounter " + partCounter);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
		}
		else if (gameObject.transform.name == "gear board" && other.gameObject.transform.name == "gear board (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("gear board").transform.localPosition.x, GameObject.Find("gear board").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			partCounter++;
			print("partCounter " + partCounter);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
		}
		else if (gameObject.transform.name == "front mirror" && other.gameObject.transform.name == "front mirror (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front mirror").transform.localPosition.x, GameObject.Find("front mirror").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			partCounter++;
			print("partCounter " + partCounter);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
		}
		else if (gameObject.transform.name == "Dash board" && other.gameObject.transform.name == "Dash board (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.WorldAxisAdd);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Dash board").transform.localPosition.x, GameObject.Find("Dash board").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
			// Placing the dash board opens the last stage, attaching the components to the staring
			// and gear board pieces.
			GameObject.Find("staring (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("staring (1)").AddComponent<ScaleBtnEffect>();
			GameObject.Find("gear board (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("gear board (1)").AddComponent<ScaleBtnEffect>();
			partCounter++;
			print("partCounter " + partCounter);
		}
		// The back seats are the first stage. Their names differ from every branch above, so at
		// most one branch runs for a single trigger event.
		if (gameObject.transform.name == "back seats" && other.gameObject.transform.name == "back seats (1)")
		{
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Pause(other.gameObject);
			AudioScript.instance.playMusic(200);
			AudioScript.instance.particle();
			Destroy(other.gameObject.GetComponent<MiniGameDrag>());
			other.gameObject.transform.localScale = new Vector2(1f, 1f);
			partCounter++;
			print("partCounter " + partCounter);
			other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
			other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("back seats").transform.localPosition.x, GameObject.Find("back seats").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
			{
			});
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
			// Placing the back seats attaches MiniGameDrag and ScaleBtnEffect to both side seats
			// and the front mirror, the pieces that bring the count to 4.
			GameObject.Find("Right side seats (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("Right side seats (1)").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Left side seats (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("Left side seats (1)").AddComponent<ScaleBtnEffect>();
			GameObject.Find("front mirror (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("front mirror (1)").AddComponent<ScaleBtnEffect>();
		}
	}

	private void Update()
	{
		// Back seats, two side seats and the mirror give 4. The count is bumped to 5 at once, so
		// this block runs a single time, on whichever instance updates first.
		if (partCounter == 4)
		{
			partCounter++;
			GameObject.Find("Dash board (1)").AddComponent<MiniGameDrag>();
			GameObject.Find("Dash board (1)").AddComponent<ScaleBtnEffect>();
		}
		else if (partCounter >= 8)
		{
			partCounter = 0;
			// Moves nextButton to local (3.8, -2.55) over one second, with linear easing and no
			// delay.
			iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 3.8f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
	}
}
