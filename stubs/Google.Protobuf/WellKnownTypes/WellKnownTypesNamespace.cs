// Stand-in for the protobuf runtime's Google.Protobuf.WellKnownTypes namespace. Some generated messages
// name it in a using directive but draw nothing from it; this internal type only makes the namespace exist.
namespace Google.Protobuf.WellKnownTypes
{
    internal static class WellKnownTypesNamespace
    {
    }
}
