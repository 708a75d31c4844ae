// Stand-in for the protobuf runtime's CodedOutputStream; the writing of tags, varints, strings and
// lengths, and the size rules, are handed on to the NuGet package's CodedOutputStream.
extern alias gpb;

namespace Google.Protobuf
{
    /// <summary>
    /// Passes every write and size computation on to the package's CodedOutputStream over the same
    /// array; WriteMessage writes the message's computed size before its fields, so that size and
    /// what WriteTo writes must agree.
    /// </summary>
    public sealed class CodedOutputStream
    {
        private readonly gpb::Google.Protobuf.CodedOutputStream m_kInner;

        internal CodedOutputStream(byte[] flatArray)
        {
            m_kInner = new gpb::Google.Protobuf.CodedOutputStream(flatArray);
        }

        internal void CheckNoSpaceLeft()
        {
            m_kInner.CheckNoSpaceLeft();
        }

        public void WriteRawTag(byte b1)
        {
            m_kInner.WriteRawTag(b1);
        }

        public void WriteRawTag(byte b1, byte b2)
        {
            m_kInner.WriteRawTag(b1, b2);
        }

        internal void WriteTag(uint tag)
        {
            m_kInner.WriteTag(tag);
        }

        internal void WriteLength(int length)
        {
            m_kInner.WriteLength(length);
        }

        public void WriteInt32(int value)
        {
            m_kInner.WriteInt32(value);
        }

        public void WriteInt64(long value)
        {
            m_kInner.WriteInt64(value);
        }

        public void WriteBool(bool value)
        {
            m_kInner.WriteBool(value);
        }

        public void WriteEnum(int value)
        {
            m_kInner.WriteEnum(value);
        }

        public void WriteString(string value)
        {
            m_kInner.WriteString(value);
        }

        public void WriteBytes(ByteString value)
        {
            m_kInner.WriteBytes(value.Inner);
        }

        /// <summary>Writes an embedded message: its length, then its fields.</summary>
        public void WriteMessage(IMessage value)
        {
            m_kInner.WriteLength(value.CalculateSize());
            value.WriteTo(this);
        }

        public static int ComputeInt32Size(int value)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeInt32Size(value);
        }

        public static int ComputeInt64Size(long value)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeInt64Size(value);
        }

        public static int ComputeEnumSize(int value)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeEnumSize(value);
        }

        public static int ComputeStringSize(string value)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeBytesSize(ByteString value)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeBytesSize(value.Inner);
        }

        public static int ComputeMessageSize(IMessage value)
        {
            return ComputeLengthDelimitedSize(value.CalculateSize());
        }

        /// <summary>A length prefix and the length bytes after it.</summary>
        internal static int ComputeLengthDelimitedSize(int length)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeLengthSize(length) + length;
        }

        internal static int ComputeTagSize(uint tag)
        {
            return gpb::Google.Protobuf.CodedOutputStream.ComputeRawVarint32Size(tag);
        }
    }
}
