// Stands in for the Unity engine: UnityEngine.Time. Every frame lasts 0.02 s.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return 0.02f; } }
    }
}
