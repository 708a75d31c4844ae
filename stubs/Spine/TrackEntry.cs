// Stand-in for the Spine runtime's track entry: one animation played on a track, with the time it
// has played and the event fired each time that time passes the animation's end.
namespace Spine
{
    public class TrackEntry
    {
        internal Animation m_kAnimation;
        internal bool m_bLoop;
        internal float m_fDelay;
        internal float m_fTrackTime;
        internal int m_iEnds;
        internal TrackEntry m_kNext;

        public float AnimationEnd
        {
            get { return m_kAnimation.Duration; }
        }

        public event AnimationState.TrackEntryDelegate Complete;

        internal void OnComplete()
        {
            Complete?.Invoke(this);
        }
    }
}
