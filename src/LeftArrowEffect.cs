using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Nudges 0.03 units to the right and back every half second, and z is pinned to 0.
        iTween.MoveTo(gameObject, iTween.Hash(

            "position", new Vector3(gameObject.transform.position.x +0.03f , gameObject.transform.position.y, 0),
            "easeType", iTween.EaseType.easeOutSine,
            "time", 0.5f,
            "loopType", iTween.LoopType.pingPong));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
