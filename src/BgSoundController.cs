/*
 * Keeps a single persistent instance. The first object to wake becomes Instance and survives scene
 * loads, and any later copy destroys its own game object.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

    private static BgSoundController instance = null;
    public static BgSoundController Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        // A duplicate returns before DontDestroyOnLoad, so only the surviving instance is kept
        // across loads.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
}
