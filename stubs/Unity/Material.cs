// Stands in for the Unity engine: UnityEngine.Material, holding texture offsets by property name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 offset;
            return offsets.TryGetValue(propertyName, out offset) ? offset : new Vector2(0, 0);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }
    }
}
