// Stands in for the Unity engine: UnityEngine.BoxCollider2D, a box of 1 x 1 scaled by the
// object's scale, at its world position.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
    }
}
