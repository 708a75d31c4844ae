/*
 * Runs a WebSocket connection over a TcpClient, either as the accepting server side or as the
 * connecting client side, starting with the HTTP upgrade handshake. Outgoing data is framed
 * (header, a 4-byte mask on the client side, then body) into sendBuffer, and StartSend drains that
 * buffer to the socket one chunk at a time, with only one loop running. StartRecv reads raw
 * handshake text until the upgrade request or reply is seen, then fills recvBuffer chunk by chunk
 * and hands parsed packets through recvTcs to a caller waiting in Recv. isFinishFirstShakeHand
 * gates sending on accept channels and switches the receive loop from handshake mode to frame
 * mode, and an Id of zero ends every path. A small enum helper reads DescriptionAttribute text.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Security.Cryptography;

namespace Common
{
    /// <summary>
    /// One class serves both roles: ChannelType, fixed by the constructor used, picks the parser,
    /// the header layout and whether frame bodies are masked.
    /// </summary>
    public class WChannel : AChannel
    {
        private readonly TcpClient tcpClient;

        /// <summary>
        /// Bytes read after the handshake land here, and the parser built in the constructor reads
        /// packets from this same buffer.
        /// </summary>
        private readonly Circularbuffer recvBuffer = new Circularbuffer();
        /// <summary>
        /// Holds framed bytes waiting for StartSend; Send and SendWithoutHeader only append to it.
        /// </summary>
        private readonly Circularbuffer sendBuffer = new Circularbuffer();

        /// <summary>
        /// True while a StartSend loop is writing, so a second call returns instead of writing to
        /// the stream at the same time.
        /// </summary>
        private bool isSending;

        private readonly BasePacketParser parser;

        /// <summary>
        /// While false, sends only queue bytes, which go out on the next StartSend.
        /// </summary>
        private bool isConnected;
        private bool isFinishFirstShakeHand;
        /// <summary>
        /// Scratch space for handshake reads; each of those reads asks for at most 1024 bytes.
        /// </summary>
        private byte[] tempReceiveMsg = new byte[BaseDefine.MAX_MSG_LENGTH];

        /// <summary>
        /// Only connect channels replace this with random bytes; accept channels never write it,
        /// because only the client header path sends a mask.
        /// </summary>
        private byte[] kClientMask = new byte[4];

        /// <summary>
        /// Set by Recv when no packet is ready yet; the receive paths complete it once and clear
        /// it, so it covers one packet.
        /// </summary>
        private TaskCompletionSource<Packet> recvTcs;

        public override bool IsConnected()
        {
            return tcpClient.Connected;
        }

        public WChannel(TcpClient tcpClient, IPEndPoint ipEndPoint, WService service)
                : base(service, ChannelType.Connect)
        {
            this.tcpClient = tcpClient;
            parser = new WebSocketClientPacketParser(recvBuffer);

            this.RemoteAddress = ipEndPoint;
            // Marks the channel connected, so queued sends may start writing.
            this.ConnectAsync(ipEndPoint);

            // The key is made once here and sent with every frame this channel sends.
            kClientMask = createMaskingKey();
        }

        public WChannel(TcpClient tcpClient, WService service)
                : base(service, ChannelType.Accept)
        {
            this.tcpClient = tcpClient;
            parser = new WebSocketServerPacketParser(recvBuffer);

            this.RemoteAddress = (IPEndPoint)this.tcpClient.Client.RemoteEndPoint;
        }

        /// <summary>
        /// Only sets isConnected; it does not open the socket, so the TcpClient passed to the
        /// connect constructor must already be usable.
        /// </summary>
        protected void ConnectAsync(IPEndPoint ipEndPoint)
        {
            try
            {
                isConnected = true;
            }
            catch (SocketException e)
            {
                LoggerLib.Info($"connect IP: {ipEndPoint.ToString()} error: {e.SocketErrorCode}");
                OnError(this, e.SocketErrorCode);
                return;
            }
            catch (Exception e)
            {
                LoggerLib.Info($"connect IP: {ipEndPoint.ToString()} error: {e}");
                OnError(this, SocketError.SocketError);
                return;
            }
        }

        /// <summary>
        /// Four bytes from the cryptographic RNG, the mask length WebSocket frames use.
        /// </summary>
        private static byte[] createMaskingKey()
        {
            byte[] bytes = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            return bytes;
        }

        public override void Dispose()
        {
            // Every send and receive path here also checks for a zero Id before touching the
            // socket, so this guard makes a repeated call return early.
            if (this.Id == 0)
            {
                return;
            }

            base.Dispose();

            if (this.tcpClient.Connected)
            {
                // The stream is closed only while connected, and the client is closed in either
                // case.
                this.tcpClient.GetStream().Close();
            }

            this.tcpClient.Close();
        }

        /// <summary>
        /// Accept channels begin both loops here; the receive loop then waits for the client's
        /// upgrade request before anything can be sent.
        /// </summary>
        public override void OnAccepted()
        {
            this.isConnected = true;
            this.StartSend();
            this.StartRecv();
        }

        /// <summary>
        /// Builds an unmasked server frame header: 0x82 is FIN plus the binary opcode. For example,
        /// size 300 gives 0x82, 0x7E, 0x01, 0x2C, where 126 marks a 16-bit big-endian length.
        /// </summary>
        private void PackageServerMsgHeader(int size)
        {
            if (size < 126)
            {
                // first shakehand default data
                byte[] firstShakeHandDefaultData = new byte[2];
                firstShakeHandDefaultData[0] = 0x82;
                firstShakeHandDefaultData[1] = (byte)size;
                this.sendBuffer.SendTo(firstShakeHandDefaultData);
            }
            else if (size < 32767)
            {
                byte[] firstShakeHandDefaultData = new byte[4];
                firstShakeHandDefaultData[0] = 0x82; //130 10000010
                firstShakeHandDefaultData[1] = 0x7E; //126 01111110
                firstShakeHandDefaultData[2] = (byte)((size >> 8) & 255);
                firstShakeHandDefaultData[3] = (byte)(size & 255);
                this.sendBuffer.SendTo(firstShakeHandDefaultData);
            }
            else
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {size}");
                return;
            }
        }

        /// <summary>
        /// Same layout as the server header, but with the mask bit 0x80 set in the length byte,
        /// followed by the 4-byte key. For example, size 5 gives 0x82, 0x85 and then the key, and
        /// 0xFE is 0x80 | 126 for the 16-bit form.
        /// </summary>
        private void PackageClientMsgHeader(int size)
        {
            if (size < 126)
            {
                // first shakehand default data
                byte[] firstShakeHandDefaultData = new byte[2];
                firstShakeHandDefaultData[0] = 0x82;
                firstShakeHandDefaultData[1] = (byte)(size | 0x80);
                this.sendBuffer.SendTo(firstShakeHandDefaultData);
            }
            else if (size < 32767)
            {
                byte[] firstShakeHandDefaultData = new byte[4];
                firstShakeHandDefaultData[0] = 0x82;
                firstShakeHandDefaultData[1] = 0xFE;
                firstShakeHandDefaultData[2] = (byte)((size >> 8) & 255);
                firstShakeHandDefaultData[3] = (byte)(size & 255);
                this.sendBuffer.SendTo(firstShakeHandDefaultData);
            }
            else
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {size}");
                return;
            }

            // The key must come right after the length bytes and before the masked body that
            // PackageMsgBody queues.
            this.sendBuffer.SendTo(this.kClientMask);
        }

        private void PackageMsgHeader(int size)
        {
            if (this.ChannelType == ChannelType.Accept)
            {
                this.PackageServerMsgHeader(size);
            }
            else if (this.ChannelType == ChannelType.Connect)
            {
                this.PackageClientMsgHeader(size);
            }
            else
            {
                LoggerLib.Error("Logic Error!");
            }
        }

        /// <summary>
        /// The caller's array is handed to MiscHelper.Mask and then queued as it is, with no copy
        /// made here.
        /// </summary>
        private void PackageMsgBody(byte[] kBuffer)
        {
            if (this.ChannelType == ChannelType.Accept)
            {
                this.sendBuffer.SendTo(kBuffer);
            }
            else if (this.ChannelType == ChannelType.Connect)
            {
                MiscHelper.Mask(this.kClientMask, kBuffer);

                this.sendBuffer.SendTo(kBuffer);

            }
            else
            {
                LoggerLib.Error("Logic Error!");
            }
        }

        /// <summary>
        /// The whole list goes to Mask at once, then each buffer is queued in order behind the
        /// single header built from their summed length.
        /// </summary>
        private void PackageMsgBody(List<byte[]> kBufferList)
        {
            if (this.ChannelType == ChannelType.Accept)
            {
                foreach (byte[] buffer in kBufferList)
                {
                    this.sendBuffer.SendTo(buffer);
                }
            }
            else if (this.ChannelType == ChannelType.Connect)
            {
                MiscHelper.Mask(this.kClientMask, kBufferList);

                foreach (byte[] buffer in kBufferList)
                {
                    this.sendBuffer.SendTo(buffer);
                }
            }
            else
            {
                LoggerLib.Error("Logic Error!");
            }
        }

        /// <summary>
        /// Only the connecting side starts the handshake; accept channels call the base OnConnect
        /// later, once the client's request arrives.
        /// </summary>
        public override void OnConnect(Session kSession)
        {
            if (this.ChannelType != ChannelType.Connect)
            {
                return;
            }

            string kShakeHandData = GetFirstShakeHandRequestContent();
            // Raw bytes with no frame header, since the upgrade request is plain HTTP text.
            this.SendWithoutHeader(Encoding.UTF8.GetBytes(kShakeHandData));
        }

        /// <summary>
        /// The request carries a fixed Sec-WebSocket-Key; the reply is checked only for the
        /// presence of a Sec-WebSocket-Accept header, not for its value.
        /// </summary>
        public string GetFirstShakeHandRequestContent()
        {
            // WebSocket 第一次握手数据
            return $"GET /chat HTTP/1.1\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nHost: {this.RemoteAddress}\r\nOrigin: http://{this.RemoteAddress}\r\nSec-WebSocket-Key: hj0eNqbhE/A0GkBXDRrYYw==\r\nSec-WebSocket-Version: 13\r\n\r\n";
        }

        /// <summary>
        /// Queues bytes as they are. Accept channels need the handshake flag set first, which is
        /// why tryFirstShakeHandFromClient sets it before sending its reply through here.
        /// </summary>
        public void SendWithoutHeader(byte[] buffer)
        {
            if (this.ChannelType == ChannelType.Accept && !this.isFinishFirstShakeHand)
            {
                LoggerLib.Error("WebSocket's first shakehand is not finish");
                return;
            }

            if (this.Id == 0)
            {
                LoggerLib.Error("WChannel已经被Dispose, 不能发送消息");
                return;
            }

            if (buffer.Length >= 32767)
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {buffer.Length}");
                return;
            }

            this.sendBuffer.SendTo(buffer);

            // Bytes stay queued and are written by the next StartSend, such as the one OnAccepted
            // starts.
            if (!this.isConnected)
            {
                return;
            }

            this.StartSend();
        }

        /// <summary>
        /// Connect channels may send before the server's reply is seen, since the frame simply
        /// queues behind the upgrade request.
        /// </summary>
        public override void Send(byte[] buffer)
        {
            if (this.ChannelType == ChannelType.Accept && !this.isFinishFirstShakeHand)
            {
                LoggerLib.Error("WebSocket's first shakehand is not finish");
                return;
            }

            if (this.Id == 0)
            {
                LoggerLib.Error("WChannel已经被Dispose, 不能发送消息");
                return;
            }

            // 32767 keeps every frame within the 2-byte and 16-bit length forms the header
            // builders write.
            if (buffer.Length >= 32767)
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {buffer.Length}");
                return;
            }

            // Header and body are queued in this order, one after the other, so each frame stays
            // contiguous in sendBuffer.
            this.PackageMsgHeader(buffer.Length);

            this.PackageMsgBody(buffer);

            if (!this.isConnected)
            {
                return;
            }

            this.StartSend();
        }

        public override void Send(List<byte[]> buffers)
        {
            // Unlike the single-buffer Send, this check applies to both channel types, so a
            // connect channel cannot send a list until the server's reply has been seen.
            if (!this.isFinishFirstShakeHand)
            {
                LoggerLib.Error("WebSocket's first shakehand is not finish");
                return;
            }

            if (this.Id == 0)
            {
                LoggerLib.Error("WChannel已经被Dispose, 不能发送消息");
                return;
            }

            int size = buffers.Select(b => b.Length).Sum();

            if (size >= 32767)
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {size}");
                return;
            }

            // The check above keeps size below 32767, so the ushort cast cannot wrap.
            ushort messageSize = (ushort)size;
            this.PackageMsgHeader(messageSize);

            this.PackageMsgBody(buffers);

            if (!this.isConnected)
            {
                return;
            }

            this.StartSend();
        }

        /// <summary>
        /// Drains sendBuffer one chunk at a time. It is async void, so callers do not wait for it,
        /// and errors go to OnError.
        /// </summary>
        private async void StartSend()
        {
            try
            {
                if (this.Id == 0)
                {
                    return;
                }

                if (this.isSending)
                {
                    return;
                }

                while (true)
                {
                    if (this.Id == 0)
                    {
                        return;
                    }

                    // Once the buffer is empty, the loop gives up the isSending flag; later sends
                    // start a new loop.
                    if (this.sendBuffer.Count == 0)
                    {
                        this.CheckDisconnect();
                        this.isSending = false;
                        return;
                    }

                    // Set before the await, so a Send arriving during the write only appends, and
                    // this loop picks those bytes up on its next pass.
                    this.isSending = true;

                    // Writes up to the end of the first chunk or to the end of the data, whichever
                    // is smaller. For example, with FirstIndex 8000, Count 500 and ChunkSize 8192,
                    // it writes 192 bytes and then releases that chunk.
                    int sendSize = this.sendBuffer.ChunkSize - this.sendBuffer.FirstIndex;
                    if (sendSize > this.sendBuffer.Count)
                    {
                        sendSize = this.sendBuffer.Count;
                    }

                    await this.tcpClient.GetStream().WriteAsync(this.sendBuffer.First, this.sendBuffer.FirstIndex, sendSize);

                    this.sendBuffer.FirstIndex += sendSize;
                    if (this.sendBuffer.FirstIndex == this.sendBuffer.ChunkSize)
                    {
                        this.sendBuffer.FirstIndex = 0;
                        this.sendBuffer.RemoveFirst();
                    }
                }
            }
            catch (Exception e)
            {
                LoggerLib.Info($"{e}");

                this.OnError(this, SocketError.SocketError);
                return;
            }
        }

        /// <summary>
        /// One loop per channel. It reads handshake text until the flag is set, then reads frames
        /// into recvBuffer until the stream ends or fails.
        /// </summary>
        private async void StartRecv()
        {
            try
            {
                while (true)
                {
                    if (this.Id == 0)
                    {
                        return;
                    }

                    // 不需要交给状态机处理
                    if (this.ChannelType == ChannelType.Accept && !this.isFinishFirstShakeHand)
                    {
                        // Checked before each handshake read, so an accept channel over the
                        // session limit is closed without a reply.
                        if (this.CurrentSession.NetworkObject.SessionCount >= BaseDefine.CLIENT_NETWORK_MAX_CONNECTION_COUNT)
                        {
                            this.OnError(this, SocketError.NetworkReset);
                            LoggerLib.Error("Logic Error! touch max connection count limit");
                            return;
                        }

                        int secondShakeHandMsgSize = await this.tcpClient.GetStream().ReadAsync(
                                this.tempReceiveMsg      // 收到的数据包
                                , 0                      // offset
                                , 1024                   // 读取的目标数
                        );

                        // A read of zero bytes means the peer closed the stream.
                        if (secondShakeHandMsgSize == 0)
                        {
                            this.OnError(this, SocketError.NetworkReset);
                            return;
                        }

                        // A read without the key header leaves the flag unset and the loop reads
                        // again; each read is judged alone, and earlier bytes are not kept.
                        tryFirstShakeHandFromClient(this.tempReceiveMsg, secondShakeHandMsgSize);
                    }
                    else if (this.ChannelType == ChannelType.Connect && !this.isFinishFirstShakeHand)
                    {
                        int secondShakeHandMsgSize = await this.tcpClient.GetStream().ReadAsync(
                              this.tempReceiveMsg      // 收到的数据包
                              , 0                      // offset
                              , 1024                   // 读取的目标数
                      );

                        if (secondShakeHandMsgSize == 0)
                        {
                            this.OnError(this, SocketError.NetworkReset);
                            return;
                        }

                        tryFirstShakeHandFromServer(this.tempReceiveMsg, secondShakeHandMsgSize);
                    }
                    else
                    {
                        // Reads only into the free tail of the last chunk; a full chunk gets a new
                        // one appended, and the index goes back to zero.
                        int size = this.recvBuffer.ChunkSize - this.recvBuffer.LastIndex;
                        int n = await this.tcpClient.GetStream().ReadAsync(this.recvBuffer.Last, this.recvBuffer.LastIndex, size);
                        if (n == 0)
                        {
                            this.OnError(this, SocketError.NetworkReset);
                            return;
                        }

                        this.recvBuffer.LastIndex += n;
                        if (this.recvBuffer.LastIndex == this.recvBuffer.ChunkSize)
                        {
                            this.recvBuffer.AddLast();
                            this.recvBuffer.LastIndex = 0;
                        }

                        // With no caller waiting, bytes just accumulate, and the next Recv parses
                        // them itself.
                        if (this.recvTcs == null)
                        {
                            continue;
                        }

                        if (!this.parser.Parse())
                        {
                            continue;
                        }

                        // Only one packet is delivered per read; any further complete packets stay
                        // in the parser's buffer for the next Recv.
                        Packet message = this.parser.GetPacket();
                        // recvTcs is cleared before SetResult, so a continuation that calls Recv
                        // again can store a new source without it being wiped.
                        TaskCompletionSource<Packet> t = this.recvTcs;
                        this.recvTcs = null;
                        t.SetResult(message);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.IO.IOException)
            {
                this.OnError(this, SocketError.ConnectionReset);
            }
            catch (Exception e)
            {
                LoggerLib.Info($"{e}");
                this.OnError(this, SocketError.SocketError);
            }
        }

        /// <summary>
        /// The accept side's half of the handshake: any read whose text contains Sec-WebSocket-Key
        /// is answered and ends handshake mode.
        /// </summary>
        private void tryFirstShakeHandFromClient(byte[] kMsg,int iShakeHandMsgSize)
        {
            // 不符合WebSocket第一次握手
            if (!(Encoding.UTF8.GetString(kMsg, 0, iShakeHandMsgSize).Contains("Sec-WebSocket-Key")))
            {
                return;
            }

            // Must be set before SendWithoutHeader, which refuses to send on accept channels until
            // the handshake is marked finished.
            this.isFinishFirstShakeHand = true;

            this.SendWithoutHeader(this.PackageHandShakeData(kMsg, iShakeHandMsgSize));

            if(this.CurrentSession == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            // Only now does the base connect logic run for accept channels, after the 101 reply
            // has been queued.
            base.OnConnect(this.CurrentSession);

            return;
        }

        /// <summary>
        /// A channel counts as valid only once its handshake has finished, whichever side it is on.
        /// </summary>
        public override bool IsValid()
        {
            return this.isFinishFirstShakeHand;
        }

        /// <summary>
        /// The connect side's half of the handshake: any read containing Sec-WebSocket-Accept ends
        /// handshake mode; otherwise it logs, and the loop reads again.
        /// </summary>
        private void tryFirstShakeHandFromServer(byte[] kMsg, int iShakeHandMsgSize)
        {
            string kRecvMessage = Encoding.UTF8.GetString(kMsg, 0, iShakeHandMsgSize);

            if (!(kRecvMessage.Contains("Sec-WebSocket-Accept")))
            {
                LoggerLib.Error($"Logic Error! Content:{kRecvMessage}");
                return;
            }

            this.isFinishFirstShakeHand = true;

            // Frames the server sent right behind its reply may come in the same read; they go to
            // the receive buffer, as the bytes of any later read do.
            int iReplyLength = kRecvMessage.IndexOf("\r\n\r\n") + 4;
            if (iReplyLength >= 4)
            {
                this.recvBuffer.SendTo(kMsg.Skip(iReplyLength).Take(iShakeHandMsgSize - iReplyLength).ToArray());
            }

            if (this.CurrentSession == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            // The session hears of the connection before any pending receive is completed.
            base.OnConnect(this.CurrentSession);

            // A Recv already waiting gets the first of those frames, as it would after a read.
            if (this.recvTcs != null && this.parser.Parse())
            {
                TaskCompletionSource<Packet> t = this.recvTcs;
                this.recvTcs = null;
                t.SetResult(this.parser.GetPacket());
            }

            return;
        }

        /// <summary>
        /// Builds the 101 reply. The accept value is the Base64 SHA-1 of the client key joined with
        /// the fixed GUID from RFC 6455, the same computation a client uses to check the reply.
        /// </summary>
        private byte[] PackageHandShakeData(byte[] handShakeBytes, int length)
        {
            string ClientShakeHandRequestContext = System.Text.Encoding.UTF8.GetString(handShakeBytes, 0, length);

            string ClientKey = string.Empty;
            // The lazy group stops at the first CRLF after the header name, and Trim removes the
            // space that usually follows the colon.
            Match climatch = new Regex("Sec\\-WebSocket\\-Key:(.*?)\\r\\n").Match(ClientShakeHandRequestContext);
            if (climatch.Value != "")
            {
                ClientKey = Regex.Replace(climatch.Value, "Sec\\-WebSocket\\-Key:(.*?)\\r\\n", "$1").Trim();
            }
            string ServerKey = System.Convert.ToBase64String(System.Security.Cryptography.SHA1.Create().ComputeHash(System.Text.Encoding.ASCII.GetBytes(ClientKey + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));

            // WebSocket服务端响应握手数据
            StringBuilder ret = new StringBuilder();
            ret.Append("HTTP/1.1 101 Switching Protocols\r\n");
            ret.Append("Upgrade: websocket\r\n");
            ret.Append("Connection: Upgrade\r\n");
            ret.Append("Sec-WebSocket-Accept: " + ServerKey + "\r\n\r\n");

            return System.Text.Encoding.UTF8.GetBytes(ret.ToString());
        }

        /// <summary>
        /// Packets already parsed from buffered bytes are returned at once. Otherwise the returned
        /// task completes when the receive loop or the handshake code parses one.
        /// </summary>
        public override Task<Packet> Recv()
        {
            if (this.Id == 0)
            {
                throw new Exception("WChannel已经被Dispose, 不能接收消息");
            }

            if (this.parser.Parse())
            {
                return Task.FromResult(this.parser.GetPacket());
            }

            // Only one pending receive is kept; a new call here replaces the stored source.
            this.recvTcs = new TaskCompletionSource<Packet>();
            return this.recvTcs.Task;
        }
    }

    public static class HeadersHelper
    {
        /// <summary>
        /// Returns the DescriptionAttribute text for an enum value, or null when the value has no
        /// named member or the member has no such attribute.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);
            // Enum.GetName returns null for values matching no single member, such as combined
            // flags or an out-of-range cast.
            if (name == null)
            {
                return null;
            }

            var field = type.GetField(name);
            var attribute = Attribute
                    .GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute))
            as System.ComponentModel.DescriptionAttribute;
            return attribute?.Description;
        }
    }
}
