// Stand-in for the protobuf runtime's MessageExtensions: a message as bytes.
extern alias gpb;
namespace Google.Protobuf
{
    public static class MessageExtensions
    {
        public static byte[] ToByteArray(this IMessage message)
        {
            byte[] kResult = new byte[message.CalculateSize()];
            CodedOutputStream kOutput = new CodedOutputStream(kResult);
            message.WriteTo(kOutput);
            kOutput.CheckNoSpaceLeft();
            return kResult;
        }

        public static ByteString ToByteString(this IMessage message)
        {
            return new ByteString(gpb::Google.Protobuf.ByteString.CopyFrom(message.ToByteArray()));
        }
    }
}
