// Stand-in for DOTween's typed tweener: reads the start value when it starts, then sets the value
// between the start and the end value by the eased part of its duration that has passed.
using System;

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        readonly DOGetter<T1> m_kGetter;
        readonly DOSetter<T1> m_kSetter;
        readonly T2 m_kEndValue;
        readonly Func<T1, T2, float, T1> m_kLerp;
        T1 m_kStartValue;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T1, T2, float, T1> lerp)
        {
            m_kGetter = getter;
            m_kSetter = setter;
            m_kEndValue = endValue;
            m_fDuration = duration;
            m_kLerp = lerp;
        }

        internal override void Apply(float fFrom, float fTo, bool bFirst, bool bCallbacks)
        {
            if (bFirst)
                m_kStartValue = m_kGetter();
            float t = m_fDuration > 0 ? fTo / m_fDuration : 1f;
            m_kSetter(m_kLerp(m_kStartValue, m_kEndValue, EaseManager.Evaluate(m_kEase, t)));
        }
    }
}
