/*
 * Runs a three-stage drag-and-drop assembly. Each instance sits on a slot object. When a dragged
 * piece's collider enters its trigger and the pair matches, the piece is locked, parented under
 * the stage's group (chainBack, chainSide or chainFront), then spun and jumped into the slot's
 * position. The four back-stage pieces match by tag; every other piece matches when its name is
 * the slot's name with " (1)" appended. Every placement increments the static partCounter shared
 * by all instances, and Update watches it reach 4, 11 and 21 to slide the finished group away and
 * bring the next one in. iTween calls sidePartsVisible and frontPartsVisible by name once the
 * incoming group arrives, and these reveal that stage's pieces; the last stage brings in
 * nextButton instead.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Attach to each slot object. The branch taken depends on this object's own tag or name, so one
/// script serves every slot in all three groups.
/// </summary>
public class AssemblingTriggers : MonoBehaviour
{
    /// <summary>
    /// Static, so every slot instance adds to one count. Worked through: four back placements reach
    /// 4 and Update bumps it to 5; six side placements reach 11 and it is bumped to 12; nine front
    /// placements reach 21.
    /// </summary>
    public static int partCounter = 0;

    private void Start()
    {
        partCounter = 0;
    }

    /// <summary>
    /// Runs for every collider entering this slot's trigger. The else-if chain takes at most one
    /// branch, so a piece that matches nothing changes no state but still reaches the print at the
    /// end. Each branch follows the same lock-then-animate order and differs only in the slot
    /// matched, the group parent, the final scale and, in a few cases, which later piece it
    /// unlocks.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // The four back-stage pairs match on tag: slot and piece carry the same tag. These tag
        // checks run before any name check in the chain.
        if (gameObject.transform.tag == "backBonet" && other.gameObject.transform.tag == "backBonet")
        {
            // Sound 200 plus the particle effect mark a successful placement; Update plays the
            // same pair when a stage changes.
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            // Disabling the collider right away stops the placed piece from entering this or
            // another slot's trigger again and being counted twice. The Destroy below only takes
            // effect at the end of the frame, so it cannot do this on its own.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // Pauses iTween tweens on the piece so they do not keep moving or scaling it while the
            // DOTween spin and jump run.
            iTween.Pause(other.gameObject);
            // Assigning parent keeps the piece's world position, so the jump below starts where
            // the piece was dropped. From here on the piece travels with chainBack when Update
            // slides that group away.
            other.gameObject.transform.parent = GameObject.Find("chainBack").transform;
            // Sorting order 3 draws the placed piece above sprites with lower orders in the same
            // sorting layer.
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            // Without its drag component the piece can no longer be picked up once placed.
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            // Scale is set after reparenting, so these values are relative to chainBack's own
            // scale. Each branch uses its own pair of values.
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            // FastBeyond360 makes the tween turn all the way to z 361 over 1 second instead of
            // taking the shortest path. From a start angle of 0 that is one full visible spin,
            // ending one degree past the start.
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            // Jumps to the slot's localPosition with jump power 1, a single hop, over 1 second,
            // while the spin runs. The slot's local x and y are applied as the piece's local
            // coordinates under chainBack, and z is forced to 0. The slot is found again by exact
            // name.
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("back bonut").transform.localPosition.x, GameObject.Find("back bonut").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            // No other code in this class lowers the count, except the resets in Start and at 21 in
            // Update.
            partCounter++;
        }
        else if (gameObject.transform.tag == "BackLightLeft" && other.gameObject.transform.tag == "BackLightLeft")
        {
            // Same sequence as the bonnet branch, with the left back light slot as the jump
            // target.
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainBack").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("back light left side").transform.localPosition.x, GameObject.Find("back light left side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.tag == "BackLightRight" && other.gameObject.transform.tag == "BackLightRight")
        {
            // Same sequence again for the right back light; the name passed to Find must match the
            // scene object character for character.
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainBack").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("back light Righ side").transform.localPosition.x, GameObject.Find("back light Righ side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.tag == "BackMirror" && other.gameObject.transform.tag == "BackMirror")
        {
            // Fourth and last back-stage branch; once it runs the count reaches 4 and Update
            // starts the side stage.
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainBack").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Back mirror").transform.localPosition.x, GameObject.Find("Back mirror").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "back red light back left side icon" && other.gameObject.transform.name == "back red light back left side icon (1)")
        {
            // Here the dragged piece is only a handle. It is hidden below, and the separate
            // "(2)1" object is reparented and animated into the slot instead.
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            // The hidden handle still loses its collider and drag component like any placed piece,
            // so it cannot be dropped a second time.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            // The copy is looked up by name on each use. It, not the handle, goes under chainSide,
            // so only the copy travels with that group.
            GameObject.Find("back red light back left side icon (2)1").transform.parent = GameObject.Find("chainSide").transform;
            GameObject.Find("back red light back left side icon (2)1").GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            // Alpha 0 hides the handle and alpha 1 shows the copy, so the swap happens within the
            // same frame.
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("back red light back left side icon (2)1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            // This scale lands on the hidden handle, which stays where it was dropped; the copy
            // keeps its own scale.
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            GameObject.Find("back red light back left side icon (2)1").transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            // The copy spins and jumps to this slot's localPosition in place of the handle.
            GameObject.Find("back red light back left side icon (2)1").transform.DOLocalJump(new Vector3(GameObject.Find("back red light back left side icon").transform.localPosition.x, GameObject.Find("back red light back left side icon").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front  Light right side" && other.gameObject.transform.name == "front  Light right side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            // Same handle-and-copy swap as the branch above, here for the front right light in the
            // side view.
            GameObject.Find("front  Light right side (2)1").transform.parent = GameObject.Find("chainSide").transform;
            GameObject.Find("front  Light right side (2)1").GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("front  Light right side (2)1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            other.gameObject.transform.localScale = new Vector2(0.666f, 1f);
            GameObject.Find("front  Light right side (2)1").transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            GameObject.Find("front  Light right side (2)1").transform.DOLocalJump(new Vector3(GameObject.Find("front  Light right side").transform.localPosition.x, GameObject.Find("front  Light right side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "mirror right side" && other.gameObject.transform.name == "mirror right side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            // The mirror branches move the piece itself into chainSide, unlike the two swap
            // branches above.
            other.gameObject.transform.parent = GameObject.Find("chainSide").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            // Each side piece has its own scale pair; this one also stretches y slightly.
            other.gameObject.transform.localScale = new Vector2(0.7333333f, 1.04f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("mirror right side").transform.localPosition.x, GameObject.Find("mirror right side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "mirror Left side" && other.gameObject.transform.name == "mirror Left side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainSide").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.6866667f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("mirror Left side").transform.localPosition.x, GameObject.Find("mirror Left side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "Right side door" && other.gameObject.transform.name == "Right side door (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainSide").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.68f, 1.02f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Right side door").transform.localPosition.x, GameObject.Find("Right side door").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            // Placing the right door is what makes the right mirror draggable. sidePartsVisible
            // shows the mirror but gives it no drag component, so the mirror can only be placed
            // after this door.
            partCounter++;
            GameObject.Find("mirror right side (1)").AddComponent<AssemblingDrag>();
            GameObject.Find("mirror right side (1)").AddComponent<ButtonEffect>();
        }
        else if (gameObject.transform.name == "left side door" && other.gameObject.transform.name == "left side door (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            // Doors also go under chainSide, so they leave with the side group at count 11.
            other.gameObject.transform.parent = GameObject.Find("chainSide").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.6866667f, 1.05f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("left side door").transform.localPosition.x, GameObject.Find("left side door").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
            // Same rule on the left: the left mirror becomes draggable only once the left door is
            // placed.
            GameObject.Find("mirror Left side (1)").AddComponent<AssemblingDrag>();
            GameObject.Find("mirror Left side (1)").AddComponent<ButtonEffect>();
        }
        else if (gameObject.transform.name == "front view black layer" && other.gameObject.transform.name == "front view black layer (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            // Front-stage pieces go under chainFront, the group Update brings in at count 11 and
            // sends away at 21.
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.78123f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front view black layer").transform.localPosition.x, GameObject.Find("front view black layer").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "Layer 1 copy 4" && other.gameObject.transform.name == "Layer 1 copy 4 (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.78123f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Layer 1 copy 4").transform.localPosition.x, GameObject.Find("Layer 1 copy 4").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
            // Layer 1 copy 2 (1) becomes draggable only after Layer 1 copy 4 is placed;
            // frontPartsVisible makes it visible without adding drag.
            GameObject.Find("Layer 1 copy 2 (1)").AddComponent<AssemblingDrag>();
            GameObject.Find("Layer 1 copy 2 (1)").AddComponent<ButtonEffect>();
        }
        else if (gameObject.transform.name == "Layer 1 copy 2" && other.gameObject.transform.name == "Layer 1 copy 2 (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.78123f, 1.1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("Layer 1 copy 2").transform.localPosition.x, GameObject.Find("Layer 1 copy 2").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front light right side" && other.gameObject.transform.name == "front light right side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            // Both front lights use 0.8 by 1.1, where most other front pieces are 0.78123 wide.
            other.gameObject.transform.localScale = new Vector2(0.8f, 1.1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front light right side").transform.localPosition.x, GameObject.Find("front light right side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front light left side" && other.gameObject.transform.name == "front light left side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.8f, 1.1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front light left side").transform.localPosition.x, GameObject.Find("front light left side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front view car mirror Right side" && other.gameObject.transform.name == "front view car mirror Right side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.78123f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front view car mirror Right side").transform.localPosition.x, GameObject.Find("front view car mirror Right side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front view car mirror left side" && other.gameObject.transform.name == "front view car mirror left side (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.78123f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front view car mirror left side").transform.localPosition.x, GameObject.Find("front view car mirror left side").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front lights middel black layer" && other.gameObject.transform.name == "front lights middel black layer (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.8f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front lights middel black layer").transform.localPosition.x, GameObject.Find("front lights middel black layer").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        else if (gameObject.transform.name == "front mirror" && other.gameObject.transform.name == "front mirror (1)")
        {
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.Pause(other.gameObject);
            other.gameObject.transform.parent = GameObject.Find("chainFront").transform;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            Destroy(other.gameObject.GetComponent<AssemblingDrag>());
            other.gameObject.transform.localScale = new Vector2(0.7968546f, 1f);
            other.gameObject.transform.DORotate(new Vector3(0f, 0f, 361f), 1f, RotateMode.FastBeyond360);
            other.gameObject.transform.DOLocalJump(new Vector3(GameObject.Find("front mirror").transform.localPosition.x, GameObject.Find("front mirror").transform.localPosition.y, 0f), 1f, 1, 1f).OnComplete(delegate
            {
            });
            partCounter++;
        }
        // Logs the shared count after every trigger entry, matched or not.
        print("partCounter" + partCounter);
    }

    /// <summary>
    /// iTween's oncomplete calls this by name when chainSide finishes moving in, which is why no C#
    /// code calls it. Renaming it breaks that link without a compile error. It makes the side
    /// pieces opaque and gives four of them drag and button behaviour; the two mirrors are only
    /// shown and wait for their doors.
    /// </summary>
    private void sidePartsVisible()
    {
        // Find only sees active objects with this exact name. If one is missing, the chained call
        // throws and the pieces after it stay hidden.
        GameObject.Find("back red light back left side icon (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        // AddComponent adds a fresh instance on every call, so this method relies on running once
        // per stage. The count bump in Update makes sure of that.
        GameObject.Find("back red light back left side icon (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("back red light back left side icon (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front  Light right side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front  Light right side (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front  Light right side (1)").AddComponent<ButtonEffect>();
        GameObject.Find("Right side door (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Right side door (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("Right side door (1)").AddComponent<ButtonEffect>();
        GameObject.Find("left side door (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("left side door (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("left side door (1)").AddComponent<ButtonEffect>();
        // The mirrors only become opaque here; their AssemblingDrag is added in OnTriggerEnter2D
        // when the matching door is placed.
        GameObject.Find("mirror right side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("mirror Left side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// iTween calls this by name when chainFront arrives after the count reaches 11. It reveals all
    /// nine front pieces and makes eight of them draggable.
    /// </summary>
    private void frontPartsVisible()
    {
        GameObject.Find("front view black layer (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front view black layer (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front view black layer (1)").AddComponent<ButtonEffect>();
        GameObject.Find("Layer 1 copy 4 (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Layer 1 copy 4 (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("Layer 1 copy 4 (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front mirror (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front mirror (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front mirror (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front light right side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front light right side (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front light right side (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front view car mirror Right side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front view car mirror Right side (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front view car mirror Right side (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front view car mirror left side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front view car mirror left side (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front view car mirror left side (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front lights middel black layer (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front lights middel black layer (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front lights middel black layer (1)").AddComponent<ButtonEffect>();
        GameObject.Find("front light left side (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("front light left side (1)").AddComponent<AssemblingDrag>();
        GameObject.Find("front light left side (1)").AddComponent<ButtonEffect>();
        // Only shown here; its drag arrives when Layer 1 copy 4 is placed.
        GameObject.Find("Layer 1 copy 2 (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Every instance polls the shared count each frame. Each stage branch changes the count in the
    /// same frame, so only the first instance to see 4, 11 or 21 acts and the others skip it.
    /// </summary>
    private void Update()
    {
        // 4 means all back pieces are placed: the tags backBonet, BackLightLeft, BackLightRight
        // and BackMirror each add one.
        if (partCounter == 4)
        {
            // Bumping to 5 stops this branch from firing again next frame, and the side stage then
            // counts up from 5, so its six placements end at 11.
            partCounter++;
            // chainBack slides to world x 8.77, y 2.09 after a 1.5 second delay, starting half a
            // second before chainSide moves.
            iTween.MoveTo(GameObject.Find("chainBack"), iTween.Hash("x", 8.77f, "y", 2.09f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
            // chainSide starts 2 seconds from now and moves for 1 second to x 0.7, y 2.11, so
            // sidePartsVisible runs on this object about 3 seconds after the fourth back piece
            // lands.
            iTween.MoveTo(GameObject.Find("chainSide"), iTween.Hash("x", 0.7f, "y", 2.11f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.spring, "oncomplete", "sidePartsVisible", "oncompleteTarget", gameObject));
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
        }
        // 11 is 5 plus the six side placements: red back light, front right light, both mirrors
        // and both doors.
        if (partCounter == 11)
        {
            // Bumping to 12 blocks a repeat, and the front stage counts up from 12, so its nine
            // placements end at 21.
            partCounter++;
            // The finished side group leaves for the same spot chainBack went to.
            iTween.MoveTo(GameObject.Find("chainSide"), iTween.Hash("x", 8.77f, "y", 2.09f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
            // chainFront comes in at x 0.56, y 2.11, and frontPartsVisible runs when it arrives.
            iTween.MoveTo(GameObject.Find("chainFront"), iTween.Hash("x", 0.56f, "y", 2.11f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.spring, "oncomplete", "frontPartsVisible", "oncompleteTarget", gameObject));
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
        }
        // 21 is 12 plus the nine front placements, which ends the assembly.
        if (partCounter == 21)
        {
            // Resetting to 0 keeps this branch from firing again; Start also resets the static count
            // when the scene is loaded again.
            partCounter = 0;
            // chainFront leaves for the same x 8.77, y 2.09 used for the earlier groups.
            iTween.MoveTo(GameObject.Find("chainFront"), iTween.Hash("x", 8.77f, "y", 2.09f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
            // nextButton moves in local coordinates to 3.8, -2.55 with linear easing, starting 2
            // seconds from now. This is the only stage change that brings in a control rather than
            // a new group.
            iTween.MoveTo(GameObject.Find("nextButton"), iTween.Hash("x", 3.8f, "y", -2.55f, "isLocal", true, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
            AudioScript.instance.playMusic(200);
            AudioScript.instance.particle();
        }
    }
}
