// Stand-in for the engine's audio: AudioSource plays its clip for the clip's length with the frames (isPlaying, time)
// and then stops unless it loops; AudioListener keeps its volume. Nothing is heard.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public class AudioSource : Behaviour
    {
        [SerializeField] private AudioClip m_kClip;
        bool m_bPlaying;
        bool m_bPaused;
        float m_fTime;

        public AudioClip clip { get { return m_kClip; } set { m_kClip = value; } }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool bypassEffects { get; set; }
        public bool isPlaying { get { return m_bPlaying && !m_bPaused; } }
        public float time { get { return m_fTime; } set { m_fTime = value; } }
        public int timeSamples { get { return m_kClip == null ? 0 : (int)(m_fTime * m_kClip.frequency); } set { if (m_kClip != null) m_fTime = (float)value / m_kClip.frequency; } }

        public void Play()
        {
            if (m_kClip == null || !isActiveAndEnabled) return;
            m_bPlaying = true;
            m_bPaused = false;
            m_fTime = 0f;
        }

        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

        public void Stop()
        {
            m_bPlaying = false;
            m_bPaused = false;
            m_fTime = 0f;
        }

        public void Pause() { if (m_bPlaying) m_bPaused = true; }
        public void UnPause() { m_bPaused = false; }

        internal override void EngineEnable()
        {
            if (playOnAwake && m_kClip != null && !m_bPlaying) Play();
        }

        internal override void EngineDisable() { Stop(); }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (!m_bPlaying || m_bPaused || m_kClip == null) return;
            m_fTime += (ignoreListenerPause || !AudioListener.pause ? unscaledDeltaTime : 0f) * pitch;
            if (m_fTime >= m_kClip.length)
            {
                if (loop) m_fTime = m_kClip.length > 0f ? m_fTime % m_kClip.length : 0f;
                else Stop();
            }
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
