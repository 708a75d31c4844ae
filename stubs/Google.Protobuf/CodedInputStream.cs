// Stand-in for the protobuf runtime's CodedInputStream; the reading of varints, strings and lengths is
// handed on to the NuGet package's CodedInputStream.
extern alias gpb;

namespace Google.Protobuf
{
    public sealed class CodedInputStream
    {
        private readonly gpb::Google.Protobuf.CodedInputStream m_kInner;
        private uint m_iLastTag;

        internal CodedInputStream(byte[] buffer, int offset, int length)
        {
            m_kInner = new gpb::Google.Protobuf.CodedInputStream(buffer, offset, length);
        }

        internal uint LastTag
        {
            get { return m_iLastTag; }
        }

        internal bool IsAtEnd
        {
            get { return m_kInner.IsAtEnd; }
        }

        /// <summary>The next field's tag, or 0 at the end of the input (the package refuses a zero tag inside it).</summary>
        public uint ReadTag()
        {
            m_iLastTag = m_kInner.ReadTag();
            return m_iLastTag;
        }

        public void SkipLastField()
        {
            m_kInner.SkipLastField();
        }

        public int ReadInt32()
        {
            return m_kInner.ReadInt32();
        }

        public long ReadInt64()
        {
            return m_kInner.ReadInt64();
        }

        public bool ReadBool()
        {
            return m_kInner.ReadBool();
        }

        public int ReadEnum()
        {
            return m_kInner.ReadEnum();
        }

        public string ReadString()
        {
            return m_kInner.ReadString();
        }

        public ByteString ReadBytes()
        {
            return new ByteString(m_kInner.ReadBytes());
        }

        /// <summary>Merges a length-delimited embedded message into kMessage.</summary>
        public void ReadMessage(IMessage kMessage)
        {
            CodedInputStream kInput = ReadLengthDelimited();
            kMessage.MergeFrom(kInput);
        }

        /// <summary>A stream over the next length-delimited record (embedded message, packed list, map entry).</summary>
        internal CodedInputStream ReadLengthDelimited()
        {
            byte[] kBytes = m_kInner.ReadBytes().ToByteArray();
            return new CodedInputStream(kBytes, 0, kBytes.Length);
        }
    }
}
