/*
 * Copies whatever the circular buffer holds, up to the 32767-byte array, into one reusable Packet.
 * Parse fills the packet and GetPacket hands it out. The same array is returned each time, so the
 * next Parse overwrites what an earlier caller received.
 */
namespace Common
{
    internal class HttpPacketParser : BasePacketParser
    {
        private readonly Circularbuffer buffer;
        private bool isOK;
        private Packet packet = new Packet(32767);
        private byte[] masks = new byte[4];

        public HttpPacketParser(Circularbuffer buffer)
        {
            this.buffer = buffer;
        }

        public override bool Parse()
        {
            if (this.isOK)
            {
                return true;
            }

            // With fewer than two buffered bytes the data is not ready, so Parse returns false and
            // copies nothing.
            if (this.buffer.Count < 2)
            {
                return false;
            }

            int count                 = System.Math.Min(this.buffer.Count, this.packet.Bytes.Length);
            packet.Length             = count;
            this.buffer.RecvFrom(this.packet.Bytes, count);
            
            return true;
        }

        public override Packet GetPacket()
        {
            this.isOK = false;
            return this.packet;
        }
    }
}
