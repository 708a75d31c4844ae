// Stand-in for the engine's legacy Animation and AnimationState: a clip played by name runs for its length with the
// frames and then reports its end (isPlaying false), unless its wrap mode loops; nothing is drawn. The clips are art
// that no file holds, so a clip asked for by name is a blank placeholder clip of half a second.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Loop = 2 }

    public sealed class AnimationClip : Object
    {
        internal AnimationClip() { }

        /// <summary>Length in seconds: a placeholder clip lasts half a second.</summary>
        public float length { get { return 0.5f; } }
    }

    public sealed class AnimationState
    {
        readonly AnimationClip m_kClip;

        internal AnimationState(string name) { this.name = name; m_kClip = new AnimationClip { name = name }; }

        internal string name { get; private set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float length { get { return m_kClip.length; } }
        internal WrapMode wrapMode { get; set; }
    }

    public sealed class Animation : Behaviour
    {
        readonly List<AnimationState> m_kStates = new List<AnimationState>();
        WrapMode m_eWrapMode;

        /// <summary>The wrap mode of the clips; setting it sets it on every clip's state.</summary>
        public WrapMode wrapMode
        {
            get { return m_eWrapMode; }
            set
            {
                m_eWrapMode = value;
                foreach (AnimationState s in m_kStates) s.wrapMode = value;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_kStates) if (s.enabled) return true;
                return false;
            }
        }

        /// <summary>The state of the named clip.</summary>
        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in m_kStates) if (s.name == name) return s;
                AnimationState st = new AnimationState(name) { wrapMode = m_eWrapMode };
                m_kStates.Add(st);
                return st;
            }
        }

        /// <summary>Plays the default clip; the placeholder has none, so nothing plays.</summary>
        public bool Play() { return false; }

        /// <summary>Plays the named clip from its start (or on from where it is if it plays already), stopping the others.</summary>
        public bool Play(string animation)
        {
            if (!isActiveAndEnabled) return false;
            AnimationState st = this[animation];
            foreach (AnimationState s in m_kStates)
                if (s != st) { s.enabled = false; s.time = 0f; }
            if (!st.enabled) st.time = 0f;
            st.enabled = true;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in m_kStates) { s.enabled = false; s.time = 0f; }
        }

        /// <summary>Applies the clips' current time to the object (nothing to draw).</summary>
        public void Sample() { }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            foreach (AnimationState s in m_kStates)
            {
                if (!s.enabled) continue;
                s.time += deltaTime;
                if (s.wrapMode != WrapMode.Loop && s.time >= s.length)
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            }
        }
    }
}
