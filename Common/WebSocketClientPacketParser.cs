/*
 * Reads WebSocket frames sent by a server out of a circular buffer, one header field at a time,
 * resuming from the saved state when bytes run short. It requires the final-fragment bit, rejects
 * masked frames, takes a 7-bit length or a 2-byte or 8-byte extended length, and then reads the
 * body. Control frames are consumed and skipped in the same loop, so only data frames come out. A
 * finished packet holds Parse at true until GetPacket is called.
 */
using System;

namespace Common
{
    internal class WebSocketClientPacketParser : BasePacketParser
    {
        private readonly Circularbuffer buffer;

        private int payload_len;

        private ushort payload_len_ex;

        private ParserState state;

        private bool isOK;

        private Packet packet = new Packet(32767);

        private byte[] masks = new byte[4];

        private int opcode;

        public WebSocketClientPacketParser(Circularbuffer buffer)
        {
            this.buffer = buffer;
        }

        public override bool Parse()
        {
            if (isOK)
            {
                return true;
            }

            // Ends the loop; it is set when bytes run short, a header check fails or a data frame
            // is ready.
            var drone = false;
            while (!drone)
            {
                switch (state)
                {
                    case ParserState.PacketSize:
                        {
                            if (buffer.Count < 2)
                            {
                                drone = true;
                                break;
                            }

                            buffer.RecvFrom(packet.Bytes, 2);
                            // The low four bits of the first byte are the frame opcode; its high
                            // bit is the final-fragment flag.
                            opcode = packet.Bytes[0] & 0x0f;

                            // 接收头部2位
                            // 全部数据传输完毕 
                            if ((packet.Bytes[0] & 0x80) != 0x80)
                            {
                                LoggerLib.Error("Server provides for message framing in data transfer");
                                drone = true;
                                break;
                            }

                            // mask为 1 错误
                            if ((packet.Bytes[1] & 0x80) == 0x80)
                            {
                                LoggerLib.Error("Server msg have mask");
                                drone = true;
                                break;
                            }

                            // The low seven bits give the length: 0 to 125 is the body length
                            // itself, 126 means a 2-byte length follows, and 127 means an 8-byte
                            // one. For example, a second byte of 0x7E gives 126 and moves to
                            // PacketSizeEx.
                            payload_len = packet.Bytes[1] & 0x7f;
                            if (0 > payload_len)
                            {
                                LoggerLib.Error("Client msg length error");
                                drone = true;
                                break;
                            }
                            else if (payload_len < 126)
                            {
                                state = ParserState.PacketBody;
                            }
                            else if (126 == payload_len)
                            {
                                state = ParserState.PacketSizeEx;
                                payload_len_ex = 2;
                            }
                            else if (payload_len == 127)
                            {
                                state = ParserState.PacketSizeEx;
                                payload_len_ex = 8;
                            }
                            else
                            {
                                LoggerLib.Error("Logic Error!");
                                drone = true;
                                break;
                            }
                            break;
                        }

                    case ParserState.PacketSizeEx:
                        {
                            // payload_len_ex is only set to 2 or 8 in the header step, so these
                            // checks guard against entering this state any other way.
                            if (0 >= payload_len_ex)
                            {
                                LoggerLib.Error("Logic Error!");
                                drone = true;
                                break;
                            }
                            else if (2 != payload_len_ex && 8 != payload_len_ex)
                            {
                                LoggerLib.Error(string.Format("Logic Error! payload_len_ex: {0}", payload_len_ex));
                                drone = true;
                                break;
                            }

                            if (buffer.Count < payload_len_ex)
                            {
                                drone = true;
                                break;
                            }

                            buffer.RecvFrom(packet.Bytes, payload_len_ex);
                            if (2 == payload_len_ex)
                            {
                                // Extended lengths are big-endian: bytes 01 00 give 256.
                                payload_len = (packet.Bytes[0] << 8) | (packet.Bytes[1]);
                            }
                            else if (8 == payload_len_ex)
                            {
                                payload_len = ((packet.Bytes[0] << 24) | (packet.Bytes[1] << 16) | (packet.Bytes[2] << 8) | (packet.Bytes[3]) |
                                               (packet.Bytes[4] << 24) | (packet.Bytes[5] << 16) | (packet.Bytes[6] << 8) | (packet.Bytes[7]));
                            }

                            state = ParserState.PacketBody;
                            break;
                        }

                    case ParserState.PacketBody:
                        {
                            // Bodies over 65535 bytes are refused, and Parse returns false.
                            if (payload_len < 0 || payload_len > ushort.MaxValue)
                            {
                                LoggerLib.Error(string.Format("Error! Msg is too big， size: {0}", payload_len));
                                return false;
                            }

                            if (buffer.Count < payload_len)
                            {
                                drone = true;
                                break;
                            }

                            // The scratch packet grows to fit a larger body and is then kept for
                            // later frames.
                            if (packet.Bytes.Length < payload_len)
                            {
                                packet = new Packet(payload_len);
                            }

                            buffer.RecvFrom(packet.Bytes, payload_len);
                            packet.Length = payload_len;

                            // 控制帧(ping/pong/close)不作为数据包返回
                            if ((opcode & 0x08) == 0x08)
                            {
                                // The loop goes on to the next header, so a ping followed by a
                                // data frame in the same buffer yields the data frame in one call.
                                state = ParserState.PacketSize;
                                break;
                            }

                            isOK = true;
                            state = ParserState.PacketSize;
                            drone = true;
                            break;
                        }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Clears the ready flag so the next Parse reads a new frame; that parse reuses the
        /// returned object.
        /// </summary>
        public override Packet GetPacket()
        {
            isOK = false;
            return packet;
        }
    }
}
