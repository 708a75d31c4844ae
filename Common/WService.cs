/*
 * Follows the same flow as TService but for WChannel. Accepted or dialled TcpClients are wrapped
 * in a WChannel and kept in idChannels by Id until Remove or Dispose disposes them. A listener
 * exists only after the endpoint constructor. AcceptChannel loops until CanConnectFunc admits a
 * client, and ConnectChannel logs and returns null on failure. Unlike TService, it takes no lock
 * around idChannels, and Update does nothing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Linq;

namespace Common
{
    public sealed class WService : AService
    {
        /// <summary>
        /// Null after the parameterless constructor or after Dispose; in that case AcceptChannel
        /// throws and Dispose skips stopping it.
        /// </summary>
        private TcpListener acceptor;

        private Func<string, bool> CanConnectFunc;

        private readonly Dictionary<long, WChannel> idChannels = new Dictionary<long, WChannel>();

        /// <summary>
        /// Listens on the endpoint; CanConnectFunc, given the remote "ip:port", may turn a client away.
        /// </summary>
        public WService(IPEndPoint ipEndPoint, Func<string, bool> kCanConnectFunc)
        {
            CanConnectFunc = kCanConnectFunc;

            acceptor = new TcpListener(ipEndPoint);
            acceptor.Start();
        }

        public WService()
        {
        }

        public override void Dispose()
        {
            // ToArray copies the values first, so the loop is not enumerating the dictionary while
            // channels are disposed; the entries stay in idChannels afterwards.
            foreach (WChannel channel in idChannels.Values.ToArray())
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
            WChannel channel = null;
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
                tcpClient = await acceptor.AcceptTcpClientAsync();

                //连接判定
                if (CanConnectFunc == null
                    || CanConnectFunc(tcpClient.Client.RemoteEndPoint.ToString()))
                {
                    break;
                }

                // The stream is closed only on a connected client because GetStream throws
                // otherwise; Close then releases the client either way.
                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                }
                tcpClient.Close();
            }

            WChannel channel = new WChannel(tcpClient, this);
            // The indexer overwrites an entry with the same Id rather than throwing.
            this.idChannels[channel.Id] = channel;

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

                WChannel channel = new WChannel(tcpClient, ipEndPoint, this);
                this.idChannels[channel.Id] = channel;
                return channel;
            }
            catch (Exception exception)
            {
                LoggerLib.Error(exception.Message);

                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                }
                tcpClient.Close();

                // Callers must check for null; the exception that caused the failure is not
                // rethrown.
                return null;
            }
        }

        public override void Remove(long id)
        {
            WChannel channel;
            // Unknown ids return at once, so a repeated Remove does nothing.
            if (!this.idChannels.TryGetValue(id, out channel))
            {
                return;
            }

            this.idChannels.Remove(id);
            channel.Dispose();
        }

        public override void Update()
        {
        }
    }
}
