// Stand-in for the protobuf runtime's IMessage, in the non-generic form the generated messages implement.
namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);

        void WriteTo(CodedOutputStream output);

        int CalculateSize();
    }
}
