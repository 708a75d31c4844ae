// Stand-in for the protobuf runtime's FieldCodec factory: the codecs of repeated fields and map entries.
extern alias gpb;
using System;

namespace Google.Protobuf
{
    public static class FieldCodec
    {
        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(tag, input => input.ReadInt32(), (output, value) => output.WriteInt32(value),
                CodedOutputStream.ComputeInt32Size, 0, true);
        }

        public static FieldCodec<long> ForInt64(uint tag)
        {
            return new FieldCodec<long>(tag, input => input.ReadInt64(), (output, value) => output.WriteInt64(value),
                CodedOutputStream.ComputeInt64Size, 0L, true);
        }

        public static FieldCodec<bool> ForBool(uint tag)
        {
            return new FieldCodec<bool>(tag, input => input.ReadBool(), (output, value) => output.WriteBool(value),
                gpb::Google.Protobuf.CodedOutputStream.ComputeBoolSize, false, true);
        }

        public static FieldCodec<string> ForString(uint tag)
        {
            return new FieldCodec<string>(tag, input => input.ReadString(), (output, value) => output.WriteString(value),
                CodedOutputStream.ComputeStringSize, "", false);
        }

        /// <summary>An embedded message's codec; a map entry without a value reads as a new empty message.</summary>
        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : class, IMessage
        {
            return new FieldCodec<T>(tag,
                input => { T kMessage = parser.CreateTemplate(); input.ReadMessage(kMessage); return kMessage; },
                (output, value) => output.WriteMessage(value),
                CodedOutputStream.ComputeMessageSize, null, false, parser.CreateTemplate);
        }
    }
}
