/*
 * Makes a sprite blink by switching its white tint between fully transparent and fully opaque.
 * Each state is held for a random time of zero to one second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
    float time;
    // Use this for initialization
    void Start () {
        StartCoroutine(blinkEffect());
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        time = UnityEngine.Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);

        gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        time = UnityEngine.Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);

        // After one off-and-on cycle the coroutine starts a fresh copy of itself, so blinking
        // continues for as long as the object runs coroutines.
        StartCoroutine(blinkEffect());
    }
}
