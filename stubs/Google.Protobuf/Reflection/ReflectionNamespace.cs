// Stand-in for the protobuf runtime's Google.Protobuf.Reflection namespace. The generated messages name it
// in a using alias (pbr) but draw nothing from it; this internal type only makes the namespace exist.
namespace Google.Protobuf.Reflection
{
    internal static class ReflectionNamespace
    {
    }
}
