// Stands in for the Unity engine: UnityEngine.RequireComponent. AddComponent adds the component it
// names first.
namespace UnityEngine
{
    public class RequireComponent : System.Attribute
    {
        internal readonly System.Type type;

        public RequireComponent(System.Type type)
        {
            this.type = type;
        }
    }
}
