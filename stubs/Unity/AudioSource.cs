// Stands in for the Unity engine: UnityEngine.AudioSource. No sound is made: a start or a stop
// prints the clip's name, and a source that does not loop stops when its clip has run out.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        public AudioClip clip;
        public bool loop;
        public bool playOnAwake;
        public float volume;

        public bool isPlaying
        {
            get { return playing && (loop || clip == null || Time.time < startedAt + clip.length); }
        }

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
            Debug.Log("sound started: " + clip?.name);
        }

        public void Stop()
        {
            if (isPlaying)
                Debug.Log("sound stopped: " + clip?.name);
            playing = false;
        }
    }
}
