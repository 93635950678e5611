// Stands in for the Unity engine: UnityEngine.Screen, a landscape screen of 1200 x 800.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1200; } }
        public static int height { get { return 800; } }
        public static ScreenOrientation orientation;
    }
}
