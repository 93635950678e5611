/*
 * Scrolls the material's main texture horizontally at speed cycles per second, based on time since
 * start, and puts the original offset back when disabled. On start it also lifts two named
 * particle systems to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{

    // speed is the rate at which the object will be scrolling
    public float speed;

    private Vector2 savedOffset;

    void Start()
    {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
    }

    void Update()
    {
        float x1 = Time.time * speed;
        // Repeat wraps the offset into 0 to 1. For example, speed 0.3 at 5 seconds gives 1.5,
        // which wraps to 0.5.
        x1 = Mathf.Repeat(x1, 1);
        Debug.Log("X1 :" + x1);
        Vector2 offset = new Vector2(x1, 0);
        // sharedMaterial is the asset itself, so every renderer using it scrolls together, and the
        // offset is kept outside play mode.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {
        // Restores the offset read in Start, so the asset keeps its starting offset after play.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }




}
