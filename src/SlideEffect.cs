using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
    public static bool isSlideEffectDone = true;
    private float angle;
    private float time;

    private float speed;
    private string axis;
    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }


    // Use this for initialization
    void Start()
    {

    }


    /// <summary>
    /// Clears the shared done flag, waits half a second, then rotates the object on the given axis
    /// key. rotateDone is named as the tween's completion callback and sets the flag back. After
    /// waiting the tween's time, the component removes itself.
    /// </summary>
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(
            axis, angle,
            "time", time,
            "speed", speed,
            "onComplete", "rotateDone",
            "onCompleteTarget", gameObject
        ));
        yield return new WaitForSeconds(time);
        // Removing the component ends its coroutine, so nothing runs after this line.
        Destroy(gameObject.GetComponent<SlideEffect>());
    }

    /// <summary>
    /// Static, so the flag is shared by every SlideEffect; finishing any slide marks all of them
    /// done.
    /// </summary>
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }
    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;


    }

    // Update is called once per frame
    void Update()
    {

    }
}
