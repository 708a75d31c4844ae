// Stand-in for UnityEngine.Profiling and UnityEngine.Rendering: the profiler's samples (ignored) and memory figures
// from the runtime; the rendering enums and settings kept as values.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}

namespace UnityEngine.Rendering
{
    public static class GraphicsSettings
    {
    }
}
