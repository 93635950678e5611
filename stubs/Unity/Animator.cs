// Stands in for the Unity engine: UnityEngine.Animator; no animation is played.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }
}
