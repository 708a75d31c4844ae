// Stand-in for the protobuf runtime's FieldCodec<T>: how one value of a repeated field or map entry is
// tagged, read, written and sized.
extern alias gpb;
using System;

namespace Google.Protobuf
{
    public sealed class FieldCodec<T>
    {
        private readonly Func<CodedInputStream, T> m_kReader;
        private readonly Action<CodedOutputStream, T> m_kWriter;
        private readonly Func<T, int> m_kSizer;
        private readonly Func<T> m_kEmptyEntryValue;

        internal FieldCodec(uint tag, Func<CodedInputStream, T> kReader, Action<CodedOutputStream, T> kWriter,
            Func<T, int> kSizer, T defaultValue, bool bPackable, Func<T> kEmptyEntryValue = null)
        {
            Tag = tag;
            m_kReader = kReader;
            m_kWriter = kWriter;
            m_kSizer = kSizer;
            DefaultValue = defaultValue;
            m_kEmptyEntryValue = kEmptyEntryValue;
            // A scalar list under a length-delimited tag is written packed: one tag, one length, the values.
            PackedRepeatedField = bPackable &&
                gpb::Google.Protobuf.WireFormat.GetTagWireType(tag) == gpb::Google.Protobuf.WireFormat.WireType.LengthDelimited;
        }

        internal uint Tag { get; }

        internal T DefaultValue { get; }

        internal bool PackedRepeatedField { get; }

        internal T EmptyEntryValue()
        {
            return m_kEmptyEntryValue != null ? m_kEmptyEntryValue() : DefaultValue;
        }

        internal T Read(CodedInputStream input)
        {
            return m_kReader(input);
        }

        internal void WriteValue(CodedOutputStream output, T value)
        {
            m_kWriter(output, value);
        }

        internal int CalculateValueSize(T value)
        {
            return m_kSizer(value);
        }

        internal void WriteTagAndValue(CodedOutputStream output, T value)
        {
            output.WriteTag(Tag);
            m_kWriter(output, value);
        }

        internal int CalculateSizeWithTag(T value)
        {
            return CodedOutputStream.ComputeTagSize(Tag) + m_kSizer(value);
        }
    }
}
