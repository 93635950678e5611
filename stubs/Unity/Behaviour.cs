// Stands in for the Unity engine: UnityEngine.Behaviour, a component that can be switched off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                bool running = on && awake && gameObject.activeInHierarchy;
                on = value;
                if (running && !value)
                    Call("OnDisable");
            }
        }
    }
}
