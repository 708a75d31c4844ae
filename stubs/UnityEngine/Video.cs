// Stand-in for UnityEngine.Video: VideoPlayer finishes preparing in the next frame (prepareCompleted), plays its video
// for the video's length and then raises loopPointReached, so flows waiting for the end go on. The video is art that no
// file holds, so it is a blank placeholder of one second; nothing is shown or heard.
namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;

        /// <summary>Length of the placeholder video, in seconds.</summary>
        const float LENGTH = 1f;

        bool m_bPreparing;
        bool m_bPrepared;
        bool m_bPlaying;
        float m_fTime;
        RenderTexture m_kTexture;

        /// <summary>The frame being shown, once prepared (a blank texture: nothing is decoded).</summary>
        public Texture texture
        {
            get
            {
                if (!m_bPrepared) return null;
                if (m_kTexture == null) m_kTexture = new RenderTexture { name = "VideoTexture" };
                return m_kTexture;
            }
        }

        public void Prepare()
        {
            if (!m_bPrepared) m_bPreparing = true;
        }

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            Prepare();
            m_bPlaying = true;
        }

        public void Stop()
        {
            m_bPlaying = false;
            m_bPreparing = false;
            m_bPrepared = false;
            m_fTime = 0f;
        }

        /// <summary>The volume of an audio track (nothing is heard).</summary>
        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }

        internal override void EngineDisable() { Stop(); }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (m_bPreparing)
            {
                m_bPreparing = false;
                m_bPrepared = true;
                EventHandler p = prepareCompleted;
                if (p != null) p(this);
                return;
            }
            if (!m_bPlaying || !m_bPrepared) return;
            m_fTime += unscaledDeltaTime;
            if (m_fTime < LENGTH) return;
            m_bPlaying = false;
            m_fTime = 0f;
            EventHandler end = loopPointReached;
            if (end != null) end(this);
        }
    }
}
