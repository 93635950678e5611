using UnityEngine;

/// <summary>
/// The car-assembling level's controller: its next button leads back to the selection.
/// </summary>
public class AssemblingScene : MonoBehaviour
{
    void nextLevel()
    {
        // Unlocks level 3 only when the saved level is exactly 2, so replaying an older stage
        // never lowers progress.
        if (PlayerPrefs.GetInt("Levels") == 2)
        {
            PlayerPrefs.SetInt("Levels", 3);
        }
        Application.LoadLevel("1_Selection");
    }
}
