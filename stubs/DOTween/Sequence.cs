// Stand-in for DOTween's sequence: tweens, callbacks and intervals one after another on one
// timeline; the sequence plays its tweens and fires its callbacks as its time passes them.
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// Lays items on one timeline by start time: Append and AppendInterval move the end forward,
    /// and AppendCallback marks the current end.
    /// </summary>
    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, object>> m_kItems = new List<KeyValuePair<float, object>>();
        float m_fDuration;

        internal Sequence()
        {
        }

        public override float Duration(bool includeLoops = true)
        {
            return m_fDuration;
        }

        public Sequence Append(Tween t)
        {
            t.m_kSequence = this;
            m_kItems.Add(new KeyValuePair<float, object>(m_fDuration, t));
            m_fDuration += t.Duration();
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            m_kItems.Add(new KeyValuePair<float, object>(m_fDuration, callback));
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            m_fDuration += interval;
            return this;
        }

        internal override void Apply(float fFrom, float fTo, bool bFirst, bool bCallbacks)
        {
            for (int i = 0; i < m_kItems.Count && m_bActive; i++)
            {
                float fAt = m_kItems[i].Key;
                if (fAt > fTo)
                    break;
                if (m_kItems[i].Value is Tween kTween)
                {
                    kTween.Goto(fTo - fAt, bCallbacks);
                }
                else if (bCallbacks && (fAt > fFrom || (bFirst && fAt >= fFrom)))
                {
                    ((TweenCallback)m_kItems[i].Value)?.Invoke();
                }
            }
        }
    }
}
