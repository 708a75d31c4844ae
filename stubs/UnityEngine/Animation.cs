// Stand-in for the engine's legacy Animation and AnimationState: clips play for their length with the frames and
// then report their end (isPlaying false); nothing is drawn. A clip asked for by a name no file holds is a blank
// placeholder clip.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; wrapMode = clip.wrapMode; }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip.length; } }
        public float normalizedTime
        {
            get { return length > 0f ? time / length : 1f; }
            set { time = value * length; }
        }
        public float normalizedSpeed
        {
            get { return length > 0f ? speed / length : 0f; }
            set { speed = value * length; }
        }

        internal bool Loops { get { return wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever; } }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_kStates = new List<AnimationState>();
        [SerializeField] private AnimationClip m_kClip;

        public Animation() { }

        public AnimationClip clip { get { return m_kClip; } set { m_kClip = value; } }
        public bool playAutomatically { get; set; } = true;
        WrapMode m_eWrapMode;

        /// <summary>The default wrap mode; setting it sets it on every clip's state too.</summary>
        public WrapMode wrapMode
        {
            get { return m_eWrapMode; }
            set
            {
                m_eWrapMode = value;
                foreach (AnimationState s in m_kStates) s.wrapMode = value;
            }
        }

        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_kStates) if (s.enabled) return true;
                return false;
            }
        }

        /// <summary>The state of the named clip; a name no file holds gets a blank placeholder clip.</summary>
        public AnimationState this[string name] { get { return State(name); } }

        AnimationState State(string n)
        {
            if (n == null) n = m_kClip != null ? m_kClip.name : "";
            foreach (AnimationState s in m_kStates) if (s.name == n) return s;
            AnimationClip c = (m_kClip != null && m_kClip.name == n) ? m_kClip : new AnimationClip { name = n };
            AnimationState st = new AnimationState(c, n);
            if (m_eWrapMode != WrapMode.Default && c.wrapMode == WrapMode.Default) st.wrapMode = m_eWrapMode;
            m_kStates.Add(st);
            return st;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_kStates.Add(new AnimationState(clip, newName));
        }

        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName); }

        public void RemoveClip(string clipName) { m_kStates.RemoveAll(s => s.name == clipName); }

        public void RemoveClip(AnimationClip clip) { m_kStates.RemoveAll(s => s.clip == clip); }

        public AnimationClip GetClip(string name)
        {
            foreach (AnimationState s in m_kStates) if (s.name == name) return s.clip;
            return null;
        }

        public int GetClipCount() { return m_kStates.Count; }

        public bool Play() { return Play(PlayMode.StopSameLayer); }

        public bool Play(PlayMode mode)
        {
            if (m_kClip == null && m_kStates.Count == 0) return false;
            return Play(m_kClip != null ? m_kClip.name : m_kStates[0].name, mode);
        }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            if (!isActiveAndEnabled) return false;
            AnimationState st = State(animation);
            foreach (AnimationState s in m_kStates)
                if (s != st && (mode == PlayMode.StopAll || s.layer == st.layer)) { s.enabled = false; s.time = 0f; }
            if (!st.enabled) st.time = 0f;
            st.enabled = true;
            return true;
        }

        public AnimationState PlayQueued(string animation) { Play(animation); return State(animation); }
        public AnimationState PlayQueued(string animation, QueueMode queue) { Play(animation); return State(animation); }
        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode) { Play(animation, mode); return State(animation); }

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public void Blend(string animation) { Play(animation); }
        public void Blend(string animation, float targetWeight) { Play(animation); }

        public bool IsPlaying(string name)
        {
            foreach (AnimationState s in m_kStates) if (s.name == name) return s.enabled;
            return false;
        }

        public void Stop()
        {
            foreach (AnimationState s in m_kStates) { s.enabled = false; s.time = 0f; }
        }

        public void Stop(string name)
        {
            foreach (AnimationState s in m_kStates) if (s.name == name) { s.enabled = false; s.time = 0f; }
        }

        public void Rewind() { foreach (AnimationState s in m_kStates) s.time = 0f; }
        public void Rewind(string name) { foreach (AnimationState s in m_kStates) if (s.name == name) s.time = 0f; }

        /// <summary>Applies the current time of the playing clips (nothing to draw).</summary>
        public void Sample() { }

        public void SyncLayer(int layer) { }

        public IEnumerator GetEnumerator() { return m_kStates.ToArray().GetEnumerator(); }

        internal override void EngineEnable()
        {
            if (playAutomatically && m_kClip != null) Play(m_kClip.name);
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            foreach (AnimationState s in m_kStates)
            {
                if (!s.enabled) continue;
                s.time += deltaTime * s.speed;
                if (!s.Loops && (s.speed >= 0f ? s.time >= s.length : s.time <= 0f))
                {
                    s.enabled = false;
                    s.time = s.wrapMode == WrapMode.ClampForever ? s.length : 0f;
                }
            }
        }
    }
}
