using UnityEngine;

public class TimeHandler : MonoBehaviour
{
    private tk2dTextMesh timer;
    public float f_Seconds = 50;
    public float f_Munites;
    public float f_Miliseconds;
    // Use this for initialization
    void Start()
    {
        // Fails with a null timer if there is no tk2dTextMesh on the same object.
        timer = gameObject.GetComponent<tk2dTextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
