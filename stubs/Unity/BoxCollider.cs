// Stands in for the Unity engine: UnityEngine.BoxCollider, a 3D collider that Drag requires; it
// takes no part in the 2D physics.
namespace UnityEngine
{
    public class BoxCollider : Component
    {
    }
}
