// Stand-in for DOTween's shortcuts on transforms: each makes a tween of one of the transform's
// values with the transform as its target, and DOKill kills the tweens of a target.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Builds transform tweens through Vector3Tween or FloatTween, which set the target that DOKill
    /// matches.
    /// </summary>
    public static class ShortcutExtensions
    {
        internal static TweenerCore<Vector3, Vector3, VectorOptions> Vector3Tween(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            var kTween = DOTween.To(getter, setter, endValue, duration);
            kTween.m_kTarget = target;
            return kTween;
        }

        internal static TweenerCore<float, float, FloatOptions> FloatTween(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var kTween = DOTween.To(getter, setter, endValue, duration);
            kTween.m_kTarget = target;
            return kTween;
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            // snapping is ignored in every shortcut here, while the library rounds the values to
            // whole numbers when it is set.
            return Vector3Tween(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return FloatTween(target, () => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector3Tween(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return FloatTween(target, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return FloatTween(target, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Vector3Tween(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        /// <summary>
        /// Moves by byValue on top of whatever else moves the transform: each frame adds only the
        /// change of its own part since the last frame.
        /// </summary>
        public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 kDone = Vector3.zero;
            return Vector3Tween(target, () => kDone, v => { target.position += v - kDone; kDone = v; }, byValue, duration);
        }

        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 kDone = Vector3.zero;
            return Vector3Tween(target, () => kDone, v => { target.localPosition += v - kDone; kDone = v; }, byValue, duration);
        }

        /// <summary>
        /// Swings the scale out by punch and back, vibrato times more, fading out to the start scale
        /// at the end.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // elasticity is ignored here, while the library uses it to set how far the swing goes
            // past the start scale on the way back.
            var kTween = new TweenerCore<Vector3, Vector3, VectorOptions>(() => target.localScale, v => target.localScale = v, punch, duration,
                (s, p, t) => s + p * ((float)Math.Sin(t * Math.PI * (vibrato + 1)) * (1 - t)));
            kTween.m_kTarget = target;
            kTween.m_kEase = Ease.Linear;
            return kTween;
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }
    }
}
