// Stands in for the Unity engine: UnityEngine.WaitForSeconds, a coroutine's pause.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
