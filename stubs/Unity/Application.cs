// Stands in for the Unity engine: UnityEngine.Application. Levels are built by the loaders Play
// registers; OpenURL stands in for the device's store and browser and prints the address.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The level is switched at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            if (SceneManager.loaders.ContainsKey(name))
                SceneManager.pendingLevel = name;
            else
                Debug.Log("Level '" + name + "' is not in the build");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }
}
