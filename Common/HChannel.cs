/*
 * Wraps a TcpClient as a channel: outgoing bytes are queued in one Circularbuffer and written by
 * an async send loop, and incoming bytes are read into another Circularbuffer that an
 * HttpPacketParser reads from. Send may be called before OnAccepted. Its bytes wait in the queue
 * until OnAccepted sets isConnected and starts both loops. Recv returns a packet at once when the
 * buffered bytes already make one. Otherwise it parks a TaskCompletionSource, and the receive loop
 * completes it when later bytes finish a packet. Id 0 marks a disposed channel, and Send, Recv and
 * both loops check it and stop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// An HTTP connection: bytes go out as given, with no frame header, and whatever arrives is
    /// handed up as one packet (HttpPacketParser).
    /// </summary>
    public class HChannel : AChannel
    {
        /// <summary>
        /// Owned by this channel: both loops use its stream, and Dispose closes it.
        /// </summary>
        private readonly TcpClient tcpClient;

        /// <summary>
        /// The parser is built on recvBuffer, so the receive loop fills the same buffer the parser
        /// takes packets from.
        /// </summary>
        private readonly Circularbuffer recvBuffer = new Circularbuffer();
        private readonly Circularbuffer sendBuffer = new Circularbuffer();

        /// <summary>
        /// Keeps one send loop at a time. It is true from the first write until the queue runs
        /// empty or a write fails.
        /// </summary>
        private bool isSending;

        private readonly BasePacketParser parser;

        /// <summary>
        /// False until OnAccepted, so Send before then only queues bytes.
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// The pending Recv, or null when nobody waits; the receive loop completes it and clears
        /// it.
        /// </summary>
        private TaskCompletionSource<Packet> recvTcs;

        public override bool IsConnected()
        {
            return tcpClient.Connected;
        }

        public HChannel(TcpClient tcpClient, IPEndPoint ipEndPoint, HService service)
                : base(service, ChannelType.Connect)
        {
            this.tcpClient = tcpClient;
            parser = new HttpPacketParser(recvBuffer);

            this.RemoteAddress = ipEndPoint;
        }

        public HChannel(TcpClient tcpClient, HService service)
                : base(service, ChannelType.Accept)
        {
            this.tcpClient = tcpClient;
            parser = new HttpPacketParser(recvBuffer);

            this.RemoteAddress = (IPEndPoint)this.tcpClient.Client.RemoteEndPoint;
        }

        /// <summary>
        /// The Id check makes a second call return before it touches the closed client again.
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

        public override void Send(byte[] buffer)
        {
            if (this.Id == 0)
            {
                LoggerLib.Error("HChannel已经被Dispose, 不能发送消息");
                return;
            }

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
                LoggerLib.Error("HChannel已经被Dispose, 不能发送消息");
                return;
            }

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
        /// Each pass writes at most the rest of the first chunk. With ChunkSize 8192, FirstIndex
        /// 8000 and 500 bytes queued, the first write sends 192 bytes. FirstIndex then reaches 8192
        /// and the chunk is recycled, and the second write sends the remaining 308.
        /// </summary>
        private async void StartSend()
        {
            try
            {
                if (this.Id == 0)
                {
                    return;
                }

                // A Send made during an awaited write returns here. The running loop reads Count
                // on each pass, so it sends the new bytes too.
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

                    // With a short connection the session closes here, once the reply is out.
                    if (this.sendBuffer.Count == 0)
                    {
                        this.isSending = false;
                        this.CheckDisconnect();
                        return;
                    }

                    // Set before the await, so Send calls made while the write is pending do not
                    // start a second loop.
                    this.isSending = true;

                    int sendSize = this.sendBuffer.ChunkSize - this.sendBuffer.FirstIndex;
                    if (sendSize > this.sendBuffer.Count)
                    {
                        sendSize = this.sendBuffer.Count;
                    }

                    await this.tcpClient.GetStream().WriteAsync(this.sendBuffer.First, this.sendBuffer.FirstIndex, sendSize);

                    // The index moves only after the write completes; a chunk written to its end
                    // goes back to the buffer's cache.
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
                // Clearing isSending lets a later Send start a new loop. The unsent bytes stay
                // queued because FirstIndex was not moved.
                LoggerLib.Info($"{e}");
                this.isSending = false;
                this.OnError(this, SocketError.SocketError);
            }
        }

        /// <summary>
        /// Reads straight into the free tail of the last chunk. That tail is never empty, because
        /// LastIndex stays below ChunkSize.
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

                    int size = this.recvBuffer.ChunkSize - this.recvBuffer.LastIndex;
                    int n = await this.tcpClient.GetStream().ReadAsync(this.recvBuffer.Last, this.recvBuffer.LastIndex, size);
                    // A read of 0 bytes means the remote side closed the stream.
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

                    if (this.recvTcs == null)
                    {
                        continue;
                    }

                    if (!this.parser.Parse())
                    {
                        continue;
                    }

                    Packet message = this.parser.GetPacket();
                    // recvTcs is cleared before SetResult because the continuation may run inline,
                    // call Recv and set a new one.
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
                this.OnError(this, SocketError.ConnectionReset);
            }
            catch (Exception e)
            {
                LoggerLib.Info($"{e}");
                this.OnError(this, SocketError.SocketError);
            }
        }

        public override Task<Packet> Recv()
        {
            if (this.Id == 0)
            {
                throw new Exception("HChannel已经被Dispose, 不能接收消息");
            }

            // The loop does not parse bytes that arrive while no Recv waits, so those bytes are
            // tried here first.
            if (this.parser.Parse())
            {
                return Task.FromResult(this.parser.GetPacket());
            }

            this.recvTcs = new TaskCompletionSource<Packet>();
            return this.recvTcs.Task;
        }
    }
}
