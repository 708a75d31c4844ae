/*
 * Incremental framer that pulls length-prefixed packets out of a circular receive buffer. Each
 * frame is one flag byte that chooses the length width, then a 2-byte or 4-byte length, then the
 * body. The state field remembers how far parsing got, so Parse can be called again as more bytes
 * arrive. Once a packet is complete, Parse keeps returning true until GetPacket clears the flag,
 * so the caller must take each packet before the next one is parsed.
 */
using System;

namespace Common
{
    internal class TcpPacketParser : BasePacketParser
    {
        private readonly Circularbuffer buffer;

        private bool isBigOne;

        private int packetSize;

        private ParserState state;

        private bool isOK;

        /// <summary>
        /// Reused for every packet and also as scratch space for header bytes; it is replaced by a
        /// larger one only when a body does not fit.
        /// </summary>
        private Packet packet = new Packet(32767);

        public TcpPacketParser(Circularbuffer buffer)
        {
            this.buffer = buffer;
        }

        public override bool Parse()
        {
            if (isOK)
            {
                return true;
            }

            var finished = false;
            while (!finished)
            {
                switch (state)
                {
                    case ParserState.PacketSize:
                        {
                            if (buffer.Count < 1)
                            {
                                finished = true;
                                break;
                            }

                            buffer.RecvFrom(packet.Bytes, 1);
                            // Any nonzero flag byte selects a 4-byte length; a zero byte selects 2
                            // bytes.
                            isBigOne = System.BitConverter.ToBoolean(packet.Bytes, 0);

                            state = ParserState.PacketSizeEx;
                            break;
                        }

                    case ParserState.PacketSizeEx:
                        {
                            int nSizeType = isBigOne ? 4 : 2;
                            if (buffer.Count < nSizeType)
                            {
                                finished = true;
                                break;
                            }

                            buffer.RecvFrom(packet.Bytes, nSizeType);

                            // BitConverter uses the host byte order, so on a little-endian host a
                            // 2-byte length of 10 00 reads as 16. A 4-byte length above
                            // int.MaxValue comes out negative and is rejected below.
                            if (isBigOne)
                            {
                                packetSize = System.BitConverter.ToInt32(packet.Bytes, 0);
                            }
                            else
                            {
                                packetSize = System.BitConverter.ToUInt16(packet.Bytes, 0);
                            }

                            if (packetSize < 0 || packetSize > BaseDefine.NETWORK_MAX_PACKET_SIZE)
                            {
                                LoggerLib.Error(string.Format("isBigOne {0} packet too large, size: {1}",
                                                              isBigOne,
                                                              packetSize));
                                return false;
                            }

                            state = ParserState.PacketBody;
                            break;
                        }

                    case ParserState.PacketBody:
                        {
                            if (buffer.Count < packetSize)
                            {
                                finished = true;
                                break;
                            }

                            if (packet.Bytes.Length < packetSize)
                            {
                                packet = new Packet(packetSize);
                            }

                            buffer.RecvFrom(packet.Bytes, packetSize);
                            packet.Length = packetSize;

                            isOK = true;
                            state = ParserState.PacketSize;
                            finished = true;
                            break;
                        }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Hands back the shared packet object. Its bytes are overwritten by the next successful
        /// Parse, so copy them before parsing again.
        /// </summary>
        public override Packet GetPacket()
        {
            isOK = false;
            return packet;
        }
    }
}
