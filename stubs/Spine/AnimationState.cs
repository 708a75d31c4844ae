// Stand-in for the Spine runtime's animation state: tracks of animations, each playing its current
// entry and then the entries queued after it; Update advances them and fires an entry's Complete
// when its time passes its animation's end (each loop for a looping entry).
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        readonly SkeletonData m_kData;
        readonly List<TrackEntry> m_kTracks = new List<TrackEntry>();

        public AnimationState(SkeletonData data)
        {
            m_kData = data;
        }

        /// <summary>
        /// Plays the animation on the track at once, dropping what the track played or had queued.
        /// </summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            while (m_kTracks.Count <= trackIndex)
                m_kTracks.Add(null);
            var kEntry = new TrackEntry { m_kAnimation = m_kData.FindAnimation(animationName), m_bLoop = loop };
            m_kTracks[trackIndex] = kEntry;
            return kEntry;
        }

        /// <summary>
        /// Queues the animation after the last one of the track. A delay of 0 or less starts it that
        /// long before the last one's end; an empty track plays it at once.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry kLast = trackIndex < m_kTracks.Count ? m_kTracks[trackIndex] : null;
            if (kLast == null)
                return SetAnimation(trackIndex, animationName, loop);
            while (kLast.m_kNext != null)
                kLast = kLast.m_kNext;
            var kEntry = new TrackEntry { m_kAnimation = m_kData.FindAnimation(animationName), m_bLoop = loop };
            kEntry.m_fDelay = delay <= 0 ? System.Math.Max(kLast.AnimationEnd + delay, 0) : delay;
            kLast.m_kNext = kEntry;
            return kEntry;
        }

        public void ClearTracks()
        {
            m_kTracks.Clear();
        }

        public void Update(float delta)
        {
            for (int i = 0; i < m_kTracks.Count; i++)
            {
                TrackEntry kEntry = m_kTracks[i];
                if (kEntry == null)
                    continue;
                kEntry.m_fTrackTime += delta;
                float fEnd = kEntry.AnimationEnd;
                // The ends passed so far: one for a non-looping entry, one each loop for a looping
                // one (one each update for a looping animation that has no length).
                int iEnds = kEntry.m_fTrackTime < fEnd ? 0 : !kEntry.m_bLoop ? 1 : fEnd > 0 ? (int)(kEntry.m_fTrackTime / fEnd) : kEntry.m_iEnds + 1;
                if (iEnds > kEntry.m_iEnds)
                {
                    kEntry.m_iEnds = iEnds;
                    kEntry.OnComplete();
                }
                TrackEntry kNext = kEntry.m_kNext;
                if (kNext != null && m_kTracks.Count > i && m_kTracks[i] == kEntry && kEntry.m_fTrackTime >= kNext.m_fDelay)
                {
                    kNext.m_fTrackTime = kEntry.m_fTrackTime - kNext.m_fDelay;
                    m_kTracks[i] = kNext;
                }
            }
        }
    }
}
