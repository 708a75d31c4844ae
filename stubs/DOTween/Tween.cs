// Stand-in for DOTween's tween: a timed change that plays from its creation on, advances with the
// frames until its duration has passed, then fires onComplete and is killed.
namespace DG.Tweening
{
    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal object m_kTarget;
        internal Ease m_kEase = Ease.OutQuad;
        internal Sequence m_kSequence;
        internal float m_fElapsed;
        internal bool m_bStarted;
        internal bool m_bActive = true;
        internal bool m_bPlaying = true;

        protected Tween()
        {
            DOTween.Add(this);
        }

        public abstract float Duration(bool includeLoops = true);

        public bool IsActive()
        {
            return m_bActive;
        }

        public void Play()
        {
            m_bPlaying = true;
        }

        public void Pause()
        {
            m_bPlaying = false;
        }

        /// <summary>
        /// Stops the tween where it is; with complete it first goes to its end.
        /// </summary>
        public void Kill(bool complete = false)
        {
            if (!m_bActive)
                return;
            if (complete)
                Complete(true);
            m_bActive = false;
        }

        internal void Complete(bool bCallbacks)
        {
            Goto(Duration(), bCallbacks);
        }

        internal void Step(float fDelta)
        {
            if (m_bActive && m_bPlaying)
                Goto(m_fElapsed + fDelta, true);
        }

        /// <summary>
        /// Moves the tween to fTo (clamped to its duration), applies its values and, on reaching the
        /// end, fires onComplete and kills it.
        /// </summary>
        internal void Goto(float fTo, bool bCallbacks)
        {
            if (!m_bActive)
                return;
            float fDuration = Duration();
            float fFrom = m_fElapsed;
            bool bFirst = !m_bStarted;
            m_bStarted = true;
            m_fElapsed = fTo < fDuration ? fTo : fDuration;
            Apply(fFrom, m_fElapsed, bFirst, bCallbacks);
            if (m_bActive && m_fElapsed >= fDuration)
            {
                if (bCallbacks || m_kSequence == null)
                    onComplete?.Invoke();
                m_bActive = false;
            }
        }

        internal abstract void Apply(float fFrom, float fTo, bool bFirst, bool bCallbacks);
    }
}
