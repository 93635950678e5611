using UnityEngine;

public class LoopRotate : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Rotating by zero does nothing; the spin comes only from the tween below.
        gameObject.transform.Rotate(new Vector3(0,0,0));

        // Turns to -1080 degrees, which is three full turns, then jumps back and repeats.
        iTween.RotateTo(gameObject, iTween.Hash(

            "z", -1080f,
            "loopType", iTween.LoopType.loop,
            "speed", 45f,
            "easeType", iTween.EaseType.linear));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
