using UnityEngine;

public class Rotation : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
        // The 5 degree tilt is only the starting point; the tween then takes over.
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        
        
    // Runs once, with no loop, toward -15000 degrees at 20 degrees per second, which keeps it
    // spinning for about 750 seconds.
    iTween.RotateTo(gameObject, iTween.Hash(
        
            "z", -15000f,
            "speed", 20f,
            "easeType", iTween.EaseType.linear));


}
	
	// Update is called once per frame
	void Update () {
	}
}
