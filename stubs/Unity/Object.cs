// Stands in for the Unity engine: UnityEngine.Object, the base of every scene object.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Carried out at the end of the frame, as in Unity.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                SceneManagement.SceneManager.destroyQueue.Add(obj);
        }

        /// <summary>
        /// The object (with its children) stays when another level is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            go.kept = true;
        }
    }
}
