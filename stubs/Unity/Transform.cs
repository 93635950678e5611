// Stands in for the Unity engine: UnityEngine.Transform, an object's place in the level. Only the z
// angle turns an object, as in a 2D game.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Angles are kept exactly as set or as summed by Rotate and the eulerAngles setter. Unity
        /// gives angles back wrapped into 0 up to 360, but here a value such as 370 or -10 stays as
        /// it is.
        /// </summary>
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Keeps the world position, turn and scale, as in Unity.
                Vector3 at = position;
                Vector3 angles = eulerAngles;
                Vector3 scale = lossyScale;
                parentTransform = value;
                position = at;
                eulerAngles = angles;
                Vector3 outer = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
                localScale = new Vector3(Part(scale.x, outer.x), Part(scale.y, outer.y), Part(scale.z, outer.z));
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Vector3 eulerAngles
        {
            get { return parentTransform == null ? localEulerAngles : localEulerAngles + parentTransform.eulerAngles; }
            set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null)
                    return localScale;
                Vector3 outer = parentTransform.lossyScale;
                return new Vector3(localScale.x * outer.x, localScale.y * outer.y, localScale.z * outer.z);
            }
        }

        public void Rotate(Vector3 eulers)
        {
            localEulerAngles += eulers;
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position += Turn(translation, eulerAngles.z);
        }

        Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            Vector3 local = Turn(scaled, localEulerAngles.z) + localPosition;
            return parentTransform == null ? local : parentTransform.TransformPoint(local);
        }

        Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            Vector3 turned = Turn(local - localPosition, -localEulerAngles.z);
            return new Vector3(Part(turned.x, localScale.x), Part(turned.y, localScale.y), Part(turned.z, localScale.z));
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180;
            return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
        }

        static float Part(float whole, float by)
        {
            return by == 0 ? 0 : whole / by;
        }
    }
}
