// Stands in for DOTween (DG.Tweening): a running tween, here a component of the object it turns or
// moves, run on the engine's frames.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween : MonoBehaviour
    {
        internal Vector3 from;
        internal Vector3 to;
        internal float duration;
        internal float jumpPower;
        internal int numJumps;
        float elapsed;
        TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        void Update()
        {
            elapsed += Time.deltaTime;
            float done = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
            Vector3 at = from + (to - from) * done;
            if (numJumps > 0)
            {
                double arc = done * numJumps % 1;
                transform.localPosition = done < 1 ? at + new Vector3(0, jumpPower * (float)Math.Sin(arc * Math.PI)) : to;
            }
            else
                transform.eulerAngles = done < 1 ? at : to;
            if (done < 1)
                return;
            Destroy(this);
            if (onComplete != null)
                onComplete();
        }
    }
}
