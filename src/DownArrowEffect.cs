/*
 * Bobs the object 0.2 units down from its start position and back every half second, easing out,
 * in a ping-pong loop.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The target z is set to 0, so the motion also moves the object onto the z = 0 plane.
        iTween.MoveTo(gameObject, iTween.Hash(

            "position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, 0),
            "easeType", iTween.EaseType.easeOutSine,
            "time", 0.5f,
            "loopType", iTween.LoopType.pingPong));

    }

}
