/*
 * Frames each outgoing message with a header from PackageMsgHeader and queues header and body in a
 * send Circularbuffer, which one async loop writes out. Incoming bytes fill a receive
 * Circularbuffer that a TcpPacketParser reads. Messages sent before OnAccepted wait in the queue,
 * and OnAccepted starts both loops. Recv returns a packet at once if buffered bytes already hold
 * one; otherwise it parks a TaskCompletionSource for the receive loop to complete. The receive
 * loop also broadcasts each read's byte count on TChannel_Event.onReadAsync. Id 0 means disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// A TCP connection. Each message goes out as the frame TcpPacketParser reads: one bool byte (true
    /// when the size needs four bytes), the size as Int16 or Int32, then the body.
    /// </summary>
    public class TChannel : AChannel
    {
        /// <summary>
        /// Both loops use its stream; Dispose closes it.
        /// </summary>
        private readonly TcpClient tcpClient;

        /// <summary>
        /// Shared with the TcpPacketParser built in each constructor.
        /// </summary>
        private readonly Circularbuffer recvBuffer = new Circularbuffer();
        private readonly Circularbuffer sendBuffer = new Circularbuffer();

        /// <summary>
        /// Guards the single send loop; outside code reads it through IsSending.
        /// </summary>
        private bool isSending;

        private readonly BasePacketParser parser;

        /// <summary>
        /// Set by OnAccepted; until then Send frames and queues messages without writing them.
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// The one pending Recv, or null when nobody waits.
        /// </summary>
        private TaskCompletionSource<Packet> recvTcs;

        /// <summary>
        /// True while queued data is being written.
        /// </summary>
        public bool IsSending
        {
            get
            {
                return this.isSending;
            }
        }

        public override bool IsConnected()
        {
            return tcpClient.Connected;
        }

        /// <summary>
        /// The client is already connected (TService.ConnectChannel).
        /// </summary>
        public TChannel(TcpClient tcpClient, IPEndPoint ipEndPoint, TService service)
                : base(service, ChannelType.Connect)
        {
            this.tcpClient = tcpClient;
            parser = new TcpPacketParser(recvBuffer);

            this.RemoteAddress = ipEndPoint;
        }

        /// <summary>
        /// Accepted side: the remote address is read from the socket.
        /// </summary>
        public TChannel(TcpClient tcpClient, TService service)
                : base(service, ChannelType.Accept)
        {
            this.tcpClient = tcpClient;
            parser = new TcpPacketParser(recvBuffer);

            this.RemoteAddress = (IPEndPoint)this.tcpClient.Client.RemoteEndPoint;
        }

        /// <summary>
        /// A second call returns at the Id check, so the client is closed only once.
        /// </summary>
        public override void Dispose()
        {
            if (this.Id == 0)
            {
                return;
            }

            base.Dispose();

            if (this.tcpClient.Connected)
            {
                this.tcpClient.GetStream().Close();
            }

            this.tcpClient.Close();
        }

        /// <summary>
        /// Starts the loops; what the connect callback queued goes out now.
        /// </summary>
        public override void OnAccepted()
        {
            this.isConnected = true;
            if (this.sendBuffer.Count > 0)
            {
                this.StartSend();
            }
            this.StartRecv();
        }

        /// <summary>
        /// Example: a 1000-byte body gets false (1 byte) and the size as Int16 (2 bytes), 3 bytes
        /// of header in all. A 40000-byte body gets true and the size as Int32, 5 bytes in all.
        /// </summary>
        private void PackageMsgHeader(int size)
        {
            // short.MaxValue is 32767, so a 32767-byte body still gets the two-byte size and a
            // 32768-byte body gets four.
            bool isBigOne = size > short.MaxValue;
            // BitConverter writes one byte for a bool and uses the machine's byte order for the
            // size, so the reader has to read it the same way.
            this.sendBuffer.SendTo(BitConverter.GetBytes(isBigOne));
            if (isBigOne)
            {
                this.sendBuffer.SendTo(BitConverter.GetBytes(size));
            }
            else
            {
                this.sendBuffer.SendTo(BitConverter.GetBytes((short)size));
            }
        }

        public override void Send(byte[] buffer)
        {
            if (this.Id == 0)
            {
                LoggerLib.Error("TChannel已经被Dispose, 不能发送消息");
                return;
            }

            // An oversized message is dropped before its header is queued, so no part of it is
            // sent.
            if (buffer.Length > BaseDefine.NETWORK_MAX_PACKET_SIZE)
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {buffer.Length}");
                return;
            }

            this.PackageMsgHeader(buffer.Length);
            this.sendBuffer.SendTo(buffer);

            if (!this.isConnected)
            {
                return;
            }

            this.StartSend();
        }

        public override void Send(List<byte[]> buffers)
        {
            if (this.Id == 0)
            {
                LoggerLib.Error("TChannel已经被Dispose, 不能发送消息");
                return;
            }

            // The list is one message. With buffers of 10 and 20 bytes, the header carries 30 and
            // the two bodies follow back to back.
            int size = buffers.Select(b => b.Length).Sum();
            if (size > BaseDefine.NETWORK_MAX_PACKET_SIZE)
            {
                LoggerLib.Error($"Send message size is too big ... buffer.Length: {size}");
                return;
            }

            this.PackageMsgHeader(size);
            foreach (byte[] buffer in buffers)
            {
                this.sendBuffer.SendTo(buffer);
            }

            if (!this.isConnected)
            {
                return;
            }

            this.StartSend();
        }

        /// <summary>
        /// The loop reads Count on each pass, so messages queued during an awaited write go out in
        /// the same run. Example: with FirstIndex 0 and 10000 bytes queued, the first write sends
        /// 8192 bytes and the chunk is recycled; the next write sends 1808.
        /// </summary>
        private async void StartSend()
        {
            try
            {
                if (this.Id == 0)
                {
                    return;
                }

                // One send loop at a time.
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

                    // An empty queue ends the loop; on a short connection, CheckDisconnect closes
                    // the session at this point.
                    if (this.sendBuffer.Count == 0)
                    {
                        this.isSending = false;
                        this.CheckDisconnect();
                        return;
                    }

                    // Set before the await, so Send calls made during the write only queue their
                    // bytes.
                    this.isSending = true;

                    int sendSize = this.sendBuffer.ChunkSize - this.sendBuffer.FirstIndex;
                    if (sendSize > this.sendBuffer.Count)
                    {
                        sendSize = this.sendBuffer.Count;
                    }

                    await this.tcpClient.GetStream().WriteAsync(this.sendBuffer.First, this.sendBuffer.FirstIndex, sendSize);

                    // A frame may span chunks. The loop just sends bytes in order and never looks
                    // at where frames begin or end.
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
                // A failed write is logged and isSending is cleared so a later Send can restart;
                // then the error is reported. The unsent bytes stay queued.
                LoggerLib.Info($"{e}");
                this.isSending = false;
                this.OnError(this, SocketError.SocketError);
            }
        }

        /// <summary>
        /// Being async void, the method catches every exception here, which ends the loop. An
        /// ObjectDisposedException ends it without a report.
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

                    // The read fills at most the free tail of the last chunk.
                    int size = this.recvBuffer.ChunkSize - this.recvBuffer.LastIndex;
                    int n = await this.tcpClient.GetStream().ReadAsync(this.recvBuffer.Last, this.recvBuffer.LastIndex, size);
                    // Zero bytes read means the peer closed the stream.
                    if (n == 0)
                    {
                        this.OnError(this, SocketError.NetworkReset);
                        return;
                    }

                    this.recvBuffer.LastIndex += n;
                    // A full chunk gets a new one at once, which keeps LastIndex below ChunkSize
                    // for the next read.
                    if (this.recvBuffer.LastIndex == this.recvBuffer.ChunkSize)
                    {
                        this.recvBuffer.AddLast();
                        this.recvBuffer.LastIndex = 0;
                    }

                    // The byte count of every read is broadcast, whether or not a packet is parsed
                    // from it.
                    EventLib.Broadcast(TChannel_Event.onReadAsync, n);

                    // Bytes are parsed only while a caller waits in Recv; otherwise the next Recv
                    // parses them first.
                    if (this.recvTcs == null)
                    {
                        continue;
                    }

                    if (!this.parser.Parse())
                    {
                        continue;
                    }

                    Packet message = this.parser.GetPacket();
                    // recvTcs is cleared before SetResult, since an inline continuation may call
                    // Recv and park a new one.
                    TaskCompletionSource<Packet> t = this.recvTcs;
                    this.recvTcs = null;
                    t.SetResult(message);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.IO.IOException)
            {
                // An IOException from the stream is reported as ConnectionReset; any other failure
                // is reported as SocketError.
                this.OnError(this, SocketError.ConnectionReset);
            }
            catch (Exception e)
            {
                LoggerLib.Info($"{e}");
                this.OnError(this, SocketError.SocketError);
            }
        }

        /// <summary>
        /// Throws once disposed, where Send only logs.
        /// </summary>
        public override Task<Packet> Recv()
        {
            if (this.Id == 0)
            {
                throw new Exception("TChannel已经被Dispose, 不能接收消息");
            }

            // Bytes the loop read while no Recv waited are parsed here first.
            if (this.parser.Parse())
            {
                return Task.FromResult(this.parser.GetPacket());
            }

            // Otherwise the receive loop completes this task when later bytes finish a packet.
            this.recvTcs = new TaskCompletionSource<Packet>();
            return this.recvTcs.Task;
        }
    }
}
