// Stands in for the Unity engine: UnityEngine.Renderer; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder;
        public Material sharedMaterial = new Material();
    }
}
