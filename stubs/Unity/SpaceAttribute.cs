// Stands in for the Unity engine: UnityEngine.SpaceAttribute, inspector spacing.
namespace UnityEngine
{
    public class SpaceAttribute : System.Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }
}
