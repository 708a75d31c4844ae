// Stand-in for UnityEngine.Time: the frame clock, advanced by EngineHost.Frame with each frame's delta.
namespace UnityEngine
{
    public static class Time
    {
        static float s_fTimeScale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return s_fTimeScale; }
            set { s_fTimeScale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float dt)
        {
            if (dt < 0f) dt = 0f;
            unscaledDeltaTime = dt;
            // deltaTime has no upper limit here, unlike Unity, which caps it at
            // Time.maximumDeltaTime.
            deltaTime = dt * s_fTimeScale;
            time += deltaTime;
            unscaledTime += dt;
            frameCount++;
        }
    }
}
