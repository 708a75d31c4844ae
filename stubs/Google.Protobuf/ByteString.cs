// Stand-in for the protobuf runtime's ByteString (an immutable run of bytes, the type of "bytes" fields);
// it holds the NuGet package's ByteString.
extern alias gpb;

namespace Google.Protobuf
{
    public sealed class ByteString
    {
        public static readonly ByteString Empty = new ByteString(gpb::Google.Protobuf.ByteString.Empty);

        internal readonly gpb::Google.Protobuf.ByteString Inner;

        internal ByteString(gpb::Google.Protobuf.ByteString kInner)
        {
            Inner = kInner;
        }

        public int Length
        {
            get { return Inner.Length; }
        }
    }
}
