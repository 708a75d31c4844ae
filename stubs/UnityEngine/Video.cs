// Stand-in for UnityEngine.Video: VideoPlayer prepares on the next frame and plays its clip for the clip's length
// (a placeholder video lasts one second), then raises loopPointReached so flows waiting for the end go on. Nothing
// is shown or heard.
using System;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }
    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }

    public sealed class VideoClip : Object
    {
        internal VideoClip() { }
        public double length { get; internal set; } = 1.0;
        public ulong frameCount { get { return (ulong)(length * frameRate); } }
        public double frameRate { get; internal set; } = 30.0;
        public uint width { get { return 2; } }
        public uint height { get { return 2; } }
        public string originalPath { get { return name; } }
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event EventHandler started;
        public event EventHandler seekCompleted;
        public event ErrorEventHandler errorReceived;
        public event FrameReadyEventHandler frameReady;

        [SerializeField] private VideoClip m_kClip;
        readonly float[] m_kVolumes = new float[8];
        bool m_bPreparing;
        bool m_bPrepared;
        bool m_bPlaying;
        bool m_bPaused;
        double m_dTime;
        RenderTexture m_kTexture;

        public VideoPlayer() { for (int i = 0; i < m_kVolumes.Length; i++) m_kVolumes[i] = 1f; }

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get { return m_kClip; } set { m_kClip = value; m_bPrepared = false; } }
        public VideoRenderMode renderMode { get; set; } = VideoRenderMode.RenderTexture;
        public RenderTexture targetTexture { get; set; }
        public Camera targetCamera { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.Direct;
        public VideoAspectRatio aspectRatio { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool waitForFirstFrame { get; set; } = true;
        public bool isLooping { get; set; }
        public bool skipOnDrop { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public bool isPrepared { get { return m_bPrepared; } }
        public bool isPlaying { get { return m_bPlaying && !m_bPaused; } }
        public bool isPaused { get { return m_bPaused; } }
        public bool canSetTime { get { return true; } }
        public double time { get { return m_dTime; } set { m_dTime = value; } }
        public long frame { get { return (long)(m_dTime * ClipOrPlaceholder.frameRate); } set { m_dTime = value / ClipOrPlaceholder.frameRate; } }
        public ulong frameCount { get { return ClipOrPlaceholder.frameCount; } }
        public double length { get { return ClipOrPlaceholder.length; } }
        public float frameRate { get { return (float)ClipOrPlaceholder.frameRate; } }
        public ushort audioTrackCount { get { return 1; } }
        public bool sendFrameReadyEvents { get; set; }

        /// <summary>The current frame as a texture (blank: nothing is decoded).</summary>
        public Texture texture
        {
            get
            {
                if (!m_bPrepared) return null;
                if (m_kTexture == null) m_kTexture = new RenderTexture(2, 2, 0) { name = "VideoTexture" };
                return targetTexture != null ? (Texture)targetTexture : m_kTexture;
            }
        }

        VideoClip ClipOrPlaceholder
        {
            get
            {
                if (m_kClip == null) m_kClip = new VideoClip { name = string.IsNullOrEmpty(url) ? gameObject.name : url };
                return m_kClip;
            }
        }

        public void Prepare()
        {
            if (m_bPrepared || m_bPreparing) return;
            m_bPreparing = true;
        }

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            if (!m_bPrepared) Prepare();
            if (m_bPlaying && m_bPaused) { m_bPaused = false; return; }
            m_bPlaying = true;
            m_bPaused = false;
        }

        public void Pause() { if (m_bPlaying) m_bPaused = true; }

        public void Stop()
        {
            m_bPlaying = false;
            m_bPaused = false;
            m_bPreparing = false;
            m_bPrepared = false;
            m_dTime = 0;
        }

        public void StepForward() { m_dTime += 1.0 / ClipOrPlaceholder.frameRate; }

        public void SetDirectAudioVolume(ushort trackIndex, float volume) { if (trackIndex < m_kVolumes.Length) m_kVolumes[trackIndex] = volume; }
        public float GetDirectAudioVolume(ushort trackIndex) { return trackIndex < m_kVolumes.Length ? m_kVolumes[trackIndex] : 0f; }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
        public bool GetDirectAudioMute(ushort trackIndex) { return false; }
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }

        internal override void EngineEnable()
        {
            if (playOnAwake && (m_kClip != null || !string.IsNullOrEmpty(url))) Play();
        }

        internal override void EngineDisable() { Stop(); }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (m_bPreparing)
            {
                m_bPreparing = false;
                m_bPrepared = true;
                EventHandler p = prepareCompleted;
                if (p != null) p(this);
                if (!m_bPlaying || m_bPaused) return;
                EventHandler s = started;
                if (s != null) s(this);
                return;
            }
            if (!m_bPlaying || m_bPaused || !m_bPrepared) return;
            m_dTime += unscaledDeltaTime * playbackSpeed;
            if (m_dTime < ClipOrPlaceholder.length) return;
            if (isLooping) m_dTime = 0;
            else m_bPlaying = false;
            EventHandler end = loopPointReached;
            if (end != null) end(this);
            if (!isLooping && !m_bPlaying) m_dTime = 0;
        }
    }
}
