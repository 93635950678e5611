/*
 * On start, chooses an elastic ping-pong scale animation by the object's exact name, so each
 * listed part pulses between its current scale and its own target x and y. Any unlisted name falls
 * through to a uniform 1.1 target. Only x and y are animated, so z scale is left as it is.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Names are compared exactly, including spaces, case and the " (1)" suffix.
        if (gameObject.transform.name == "wires (1)")
        {
            // iTween scales to the target over the given time, then the ping-pong loop reverses it
            // back. For example, wires (1) moves toward 0.5 on both axes in half a second and
            // returns in another half.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.5f,
                "y", 0.5f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "a_c (1)")
        {
            // a_c (1) targets 0.8 uniformly on the same half-second cycle.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.8f,
                "y", 0.8f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic  ,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "battery (1)")
        {
            // The battery and engine parts share the same 0.6 target and timing.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.6f,
                "y", 0.6f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "engine (1)")
        {
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.6f,
                "y", 0.6f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }

        else if (gameObject.transform.name == "back seats (1)")
        {
            // Back seats use the smallest uniform target, 0.32.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.32f,
                "y", 0.32f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "staring (1)")
        {
            // Uses a 0.75 target with the standard half-second cycle.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.75f,
                "y", 0.75f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "Right side seats (1)")
        {
            // The two side-seat entries are identical: a slightly flattened target of 0.4 by 0.35
            // on a faster 0.35-second leg.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.4f,
                "y", 0.35f,
                "time", 0.35f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "Left side seats (1)")
        {
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.4f,
                "y", 0.35f,
                "time", 0.35f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "gear board (1)")
        {
            // The gear board is stretched taller than wide, 0.55 by 0.88, and moves more slowly,
            // taking one second per direction.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.55f,
                "y", 0.88f,
                "time", 1f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "front mirror (1)")
        {
            // The front mirror targets a uniform scale of 1 on a one-second leg.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 1f,
                "y", 1f,
                "time", 1f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else if (gameObject.transform.name == "Dash board (1)")
        {
            // The dashboard target is narrow and tall, 0.21 by 1.05, on a half-second leg.
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 0.21f,
                "y", 1.05f,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutElastic,
                "loopType", iTween.LoopType.pingPong));
        }
        else 
        { 
        // Default for any other object: a uniform 1.1 target on a half-second leg.
        iTween.ScaleTo(gameObject, iTween.Hash(
            "x", 1.1f,
            "y", 1.1f,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic,
            "loopType", iTween.LoopType.pingPong));

            
        }
            }
	
	
}
