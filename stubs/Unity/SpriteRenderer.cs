// Stands in for the Unity engine: UnityEngine.SpriteRenderer, white at first.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
