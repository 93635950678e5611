// Stands in for the Unity engine: UnityEngine.Cursor.
namespace UnityEngine
{
    public static class Cursor
    {
        public static bool visible = true;
    }
}
