// Stand-in for the protobuf runtime's MessageParser<T>: makes a message and merges bytes into it.
using System;

namespace Google.Protobuf
{
    public sealed class MessageParser<T> where T : IMessage
    {
        private readonly Func<T> m_kFactory;

        public MessageParser(Func<T> kFactory)
        {
            m_kFactory = kFactory;
        }

        internal T CreateTemplate()
        {
            return m_kFactory();
        }

        public T ParseFrom(byte[] data, int offset, int length)
        {
            T kMessage = m_kFactory();
            CodedInputStream kInput = new CodedInputStream(data, offset, length);
            kMessage.MergeFrom(kInput);
            return kMessage;
        }

        public T ParseFrom(ByteString data)
        {
            byte[] kBytes = data.Inner.ToByteArray();
            return ParseFrom(kBytes, 0, kBytes.Length);
        }
    }
}
