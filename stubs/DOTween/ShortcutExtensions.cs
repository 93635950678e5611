// Stands in for DOTween (DG.Tweening): the Transform shortcuts the game calls, a small working
// replacement written from its calls.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            Tween tween = target.gameObject.AddComponent<Tween>();
            tween.from = target.eulerAngles;
            tween.to = mode == RotateMode.WorldAxisAdd ? tween.from + endValue : endValue;
            tween.duration = duration;
            return tween;
        }

        /// <summary>
        /// localPosition goes to endValue in numJumps arcs of height jumpPower.
        /// </summary>
        public static Tween DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Tween tween = target.gameObject.AddComponent<Tween>();
            tween.from = target.localPosition;
            tween.to = endValue;
            tween.duration = duration;
            tween.jumpPower = jumpPower;
            tween.numJumps = numJumps;
            return tween;
        }
    }
}
