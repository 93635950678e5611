// Stands in for the Unity engine: UnityEngine.Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Wraps t into 0 up to length.
        /// </summary>
        public static float Repeat(float t, float length)
        {
            return t - (float)System.Math.Floor(t / length) * length;
        }
    }
}
