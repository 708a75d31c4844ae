/*
 * Serves TCP connections. Each accepted or dialled TcpClient is wrapped in a TChannel and kept in
 * idChannels under the channel's Id until Remove or Dispose disposes it. Only the endpoint
 * constructor starts a listener, so a service built with the parameterless constructor can connect
 * out, but AcceptChannel throws. AcceptChannel keeps awaiting clients, closing each one
 * CanConnectFunc turns away, and returns the first one it admits. ConnectChannel logs and returns
 * null on failure, and Update does nothing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Linq;

namespace Common
{
    public sealed class TService : AService
    {
        /// <summary>
        /// Null after the parameterless constructor or after Dispose; AcceptChannel and Dispose
        /// test it before using it.
        /// </summary>
        private TcpListener acceptor;

        private Func<string, bool> CanConnectFunc;

        private readonly Dictionary<long, TChannel> idChannels = new Dictionary<long, TChannel>();

        /// <summary>
        /// The open channels by id.
        /// </summary>
        public Dictionary<long, TChannel> Channels
        {
            // Returns the live dictionary itself, not a copy, so callers see later additions and
            // removals and can also change it.
            get
            {
                return this.idChannels;
            }
        }

        /// <summary>
        /// Listens on the endpoint; CanConnectFunc, given the remote "ip:port", may turn a client away.
        /// </summary>
        public TService(IPEndPoint ipEndPoint, Func<string, bool> kCanConnectFunc)
        {
            CanConnectFunc = kCanConnectFunc;

            acceptor = new TcpListener(ipEndPoint);
            acceptor.Start();
        }

        public TService()
        {
        }

        public override void Dispose()
        {
            TChannel[] kChannels;
            // Channels are added from the accept and connect continuations, which may run on pool threads.
            lock (idChannels) kChannels = idChannels.Values.ToArray();
            // The loop runs over the copy, so a channel that removes itself from idChannels while
            // being disposed does not disturb it; the dictionary itself is not cleared here.
            foreach (TChannel channel in kChannels)
            {
                channel.Dispose();
            }

            if (acceptor == null)
            {
                return;
            }

            this.acceptor.Stop();
            this.acceptor = null;
        }

        public override AChannel GetChannel(long id)
        {
            TChannel channel = null;
            this.idChannels.TryGetValue(id, out channel);
            return channel;
        }

        public override async Task<AChannel> AcceptChannel()
        {
            if (acceptor == null)
            {
                throw new Exception("service construct must use host and port param");
            }

            TcpClient tcpClient;
            while (true)
            {
                // Each pass waits for the next client; with a null CanConnectFunc the first client
                // is admitted.
                tcpClient = await acceptor.AcceptTcpClientAsync();

                //连接判定
                if (CanConnectFunc == null
                    || CanConnectFunc(tcpClient.Client.RemoteEndPoint.ToString()))
                {
                    break;
                }

                // GetStream throws on a socket that is not connected, so the stream is closed only
                // while the connection is still up; Close then releases the client either way.
                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                }
                tcpClient.Close();
            }

            TChannel channel = new TChannel(tcpClient, this);
            // The indexer replaces any entry with the same Id instead of throwing as Add would.
            lock (this.idChannels) this.idChannels[channel.Id] = channel;

            return channel;
        }

        /// <summary>
        /// Null when the connection fails.
        /// </summary>
        public override async Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint)
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                await tcpClient.ConnectAsync(ipEndPoint.Address, ipEndPoint.Port);

                TChannel channel = new TChannel(tcpClient, ipEndPoint, this);
                lock (this.idChannels) this.idChannels[channel.Id] = channel;
                return channel;
            }
            catch (Exception exception)
            {
                // Only the message is logged; the partly opened client is closed below and the
                // caller gets null instead of an exception.
                LoggerLib.Error(exception.Message);

                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                }
                tcpClient.Close();

                return null;
            }
        }

        public override void Remove(long id)
        {
            TChannel channel;
            // An unknown id returns at once, so a second Remove for the same id does nothing.
            if (!this.idChannels.TryGetValue(id, out channel))
            {
                return;
            }

            lock (this.idChannels) this.idChannels.Remove(id);
            channel.Dispose();
        }

        public override void Update()
        {
        }
    }
}
