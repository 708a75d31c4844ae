// Stand-in for the engine's AudioSource and AudioClip: a source plays its clip for the clip's length with the frames
// (isPlaying) and then stops. Audio is art that no file holds, so a clip is a blank placeholder of one second; nothing
// is heard.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal AudioClip() { }

        /// <summary>Length in seconds: a placeholder clip lasts one second.</summary>
        public float length { get { return 1f; } }
    }

    public class AudioSource : Behaviour
    {
        bool m_bPlaying;
        float m_fTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get { return m_bPlaying; } }

        public void Play()
        {
            if (clip == null || !isActiveAndEnabled) return;
            m_bPlaying = true;
            m_fTime = 0f;
        }

        public void Stop() { m_bPlaying = false; }

        internal override void EngineDisable() { Stop(); }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (!m_bPlaying) return;
            m_fTime += unscaledDeltaTime;
            if (clip == null || m_fTime >= clip.length) Stop();
        }
    }
}
