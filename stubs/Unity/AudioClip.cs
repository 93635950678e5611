// Stands in for the Unity engine: UnityEngine.AudioClip, a named sound of a given length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; }

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }
}
