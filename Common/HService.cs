/*
 * Runs a TCP service that accepts or opens connections, wraps each TcpClient in an HChannel and
 * tracks it by channel id. Only the endpoint constructor starts listening, so a service built with
 * no arguments can connect outward but cannot accept. Accepted clients must pass the optional
 * endpoint filter first. Remove and Dispose close tracked channels, and Update runs queued actions
 * on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Linq;

namespace Common
{
    public sealed class HService : AService
    {
        private TcpListener acceptor;

        /// <summary>
        /// Receives the remote endpoint as text from EndPoint.ToString; returning false rejects the
        /// client.
        /// </summary>
        private Func<string, bool> CanConnectFunc;

        private readonly Dictionary<long, HChannel> idChannels = new Dictionary<long, HChannel>();
        private readonly EQueue<Action> actions = new EQueue<Action>();

        public HService(IPEndPoint ipEndPoint, Func<string, bool> kCanConnectFunc)
        {
            CanConnectFunc = kCanConnectFunc;

            acceptor = new TcpListener(ipEndPoint);
            acceptor.Start();
        }

        public HService()
        {
        }

        public override void Dispose()
        {
            // Loops over a copy of the keys rather than the live key collection while channels are
            // disposed.
            foreach (long id in idChannels.Keys.ToArray())
            {
                idChannels[id].Dispose();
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
            HChannel channel = null;
            this.idChannels.TryGetValue(id, out channel);
            return channel;
        }

        /// <summary>
        /// 只有accept需要异步,其余操作都可以在主线程同步返回
        /// </summary>
        public override async Task<AChannel> AcceptChannel()
        {
            // The listener is null after the parameterless constructor or after Dispose.
            if (acceptor == null)
            {
                throw new Exception("service construct must use host and port param");
            }

            TcpClient tcpClient;
            // A null filter accepts the first client; rejected clients are closed, and the loop
            // waits for the next one.
            while (true)
            {
                tcpClient = await acceptor.AcceptTcpClientAsync();

                //连接判定
                if (CanConnectFunc == null
                    || CanConnectFunc(tcpClient.Client.RemoteEndPoint.ToString()))
                {
                    break;
                }

                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                }
                tcpClient.Close();
            }

            // Sets 1000 ms timeouts, which apply to the client's synchronous send and receive
            // calls.
            tcpClient.SendTimeout = 1000;
            tcpClient.ReceiveTimeout = 1000;

            HChannel channel = new HChannel(tcpClient, this);
            // Uses the indexer, so an entry with the same id is replaced, not rejected.
            this.idChannels[channel.Id] = channel;

            return channel;
        }

        public override async Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint)
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                tcpClient.SendTimeout = 1000;
                tcpClient.ReceiveTimeout = 1000;

                await tcpClient.ConnectAsync(ipEndPoint.Address, ipEndPoint.Port);

                HChannel channel = new HChannel(tcpClient, ipEndPoint, this);
                this.idChannels[channel.Id] = channel;
                return channel;
            }
            catch (Exception exception)
            {
                // On any failure it logs the error, closes the socket and returns null, so callers
                // must check for null.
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
            HChannel channel;
            if (!this.idChannels.TryGetValue(id, out channel))
            {
                return;
            }

            // An id mapped to null stays in the dictionary.
            if (channel == null)
            {
                return;
            }
            this.idChannels.Remove(id);
            channel.Dispose();
        }

        public override void Update()
        {
            // Checks Count on every pass, so actions queued by a running action also run in this
            // same call.
            while (actions.Count > 0)
            {
                var action = actions.Dequeue();
                action();
            }
        }
    }
}
