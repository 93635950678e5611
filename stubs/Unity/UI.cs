// Stands in for the Unity engine: the UnityEngine.UI namespace, which scripts name and use nothing of.
namespace UnityEngine.UI
{
}
