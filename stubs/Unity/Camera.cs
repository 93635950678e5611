// Stands in for the Unity engine: UnityEngine.Camera, an orthographic camera that shows 5 units
// above and below its centre.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float halfHeight = 5;

        public float aspect = 1.5f;

        /// <summary>
        /// The level's main camera: the first camera on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in SceneManagement.SceneManager.objects)
                    foreach (Component c in go.components)
                        if (c is Camera && go.activeInHierarchy)
                            return (Camera)c;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 at = transform.position;
            return new Vector3(at.x + (p.x / Screen.width * 2 - 1) * halfHeight * aspect, at.y + (p.y / Screen.height * 2 - 1) * halfHeight, at.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 at = transform.position;
            return new Vector3(((p.x - at.x) / (halfHeight * aspect) + 1) / 2 * Screen.width, ((p.y - at.y) / halfHeight + 1) / 2 * Screen.height, p.z - at.z);
        }
    }
}
