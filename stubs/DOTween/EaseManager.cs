// Stand-in for DOTween's ease curves: maps the elapsed part of a tween (0..1) to the part of the way
// from the start to the end value.
using System;

namespace DG.Tweening
{
    static class EaseManager
    {
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InCirc:
                    return 1f - (float)Math.Sqrt(1f - t * t);
                case Ease.OutBack:
                    const float s = 1.70158f;
                    return 1f + (s + 1f) * (t - 1f) * (t - 1f) * (t - 1f) + s * (t - 1f) * (t - 1f);
                case Ease.OutQuart:
                    return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t);
                case Ease.InOutQuart:
                    return t < 0.5f ? 8f * t * t * t * t : 1f - (float)Math.Pow(2f - 2f * t, 4) / 2f;
                case Ease.InQuint:
                    return t * t * t * t * t;
                default:
                    return 1f - (1f - t) * (1f - t);
            }
        }
    }
}
