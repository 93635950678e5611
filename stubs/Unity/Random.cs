// Stands in for the Unity engine: UnityEngine.Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// Both ends can come.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * source.Next(int.MaxValue) / (int.MaxValue - 1f);
        }

        /// <summary>
        /// The upper end is left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }
    }
}
