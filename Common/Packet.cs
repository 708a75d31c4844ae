/*
 * Pairs a byte array with Length, the count of valid bytes. The size constructor starts empty, and
 * the array constructor starts full.
 */
namespace Common
{
    public struct Packet
    {
        public byte[] Bytes { get; set; }
        public int Length { get; set; }

        public Packet(int length)
        {
            this.Length = 0;
            this.Bytes = new byte[length];
        }

        public Packet(byte[] bytes)
        {
            this.Bytes = bytes;
            this.Length = bytes.Length;
        }
    }
}
