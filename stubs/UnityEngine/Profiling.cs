// Stand-in for the namespaces UnityEngine.Profiling and UnityEngine.Rendering: files import them but call nothing in
// them, so each holds one empty class of the engine's (the profiler, the graphics settings).
namespace UnityEngine.Profiling
{
    public static class Profiler { }
}

namespace UnityEngine.Rendering
{
    public static class GraphicsSettings { }
}
