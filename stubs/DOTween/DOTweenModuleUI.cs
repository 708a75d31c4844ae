// Stand-in for DOTween's shortcuts on UI components: each makes a tween of one of the component's
// values with the component as its target.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Builds tweens of UI component values, each with its component as target.
    /// </summary>
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            var kTween = new TweenerCore<Color, float, NoOptions>(() => target.color, c => target.color = c, endValue, duration,
                (s, a, t) => new Color(s.r, s.g, s.b, s.a + (a - s.a) * t));
            kTween.m_kTarget = target;
            return kTween;
        }

        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
        {
            return ShortcutExtensions.FloatTween(target, () => target.fillAmount, x => target.fillAmount = x, endValue, duration);
        }

        /// <summary>
        /// Writes endValue out over the duration, showing a growing part of it from the start.
        /// </summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true)
        {
            // richTextEnabled is ignored here, while the library keeps rich-text tags whole when
            // it is set.
            var kTween = new TweenerCore<string, string, NoOptions>(() => target.text, x => target.text = x, endValue, duration,
                (s, e, t) => e.Substring(0, (int)Math.Round(e.Length * Math.Clamp(t, 0f, 1f))));
            kTween.m_kTarget = target;
            return kTween;
        }

        /// <summary>
        /// snapping is ignored here and in both RectTransform shortcuts, while the library rounds
        /// values to whole numbers when it is set.
        /// </summary>
        public static TweenerCore<float, float, FloatOptions> DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.FloatTween(target, () => target.verticalNormalizedPosition, x => target.verticalNormalizedPosition = x, endValue, duration);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            var kTween = DOTween.To(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
            kTween.m_kTarget = target;
            return kTween;
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            var kTween = DOTween.To(() => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
            kTween.m_kTarget = target;
            return kTween;
        }
    }
}
