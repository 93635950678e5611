// Stands in for the Unity engine: UnityEngine.Input. Play sets where the mouse is.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition;
    }
}
