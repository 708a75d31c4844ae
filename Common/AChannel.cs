using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// One connection of a service. Session.Start gives it its session and connect callback, calls
    /// OnConnect and then OnAccepted, and from then on reads with Recv and writes with Send.
    /// </summary>
    public abstract class AChannel : Disposer
    {
        public ChannelType ChannelType { get; private set; }

        protected AService service;

        public IPEndPoint RemoteAddress { get; protected set; }

        public NetworkProtocol CurrentNetworkProtocol { get; set; }

        public Session CurrentSession { get; set; }

        /// <summary>
        /// Set from the network when the connection is made: the channel closes its session once what
        /// was queued has been sent.
        /// </summary>
        public bool ShortConnectionFlag { get; set; }

        public Action<Session> m_kOnConnectFunc;

        public event Action<AChannel, SocketError> ErrorCallback;

        protected AChannel(AService service, ChannelType channelType)
        {
            this.ChannelType = channelType;
            this.service = service;
        }

        /// <summary>
        /// A disposed channel reports nothing more.
        /// </summary>
        protected void OnError(AChannel channel, SocketError e)
        {
            if (this.Id == 0)
            {
                return;
            }

            this.ErrorCallback?.Invoke(channel, e);
        }

        /// <summary>
        /// The connection is up: hands the session to the connect callback.
        /// </summary>
        public virtual void OnConnect(Session kSession)
        {
            this.m_kOnConnectFunc?.Invoke(kSession);
        }

        public virtual void OnAccepted()
        {
        }

        public abstract bool IsConnected();

        public virtual bool IsValid()
        {
            return this.IsConnected();
        }

        /// <summary>
        /// Called when the send queue has run empty.
        /// </summary>
        protected void CheckDisconnect()
        {
            if (!this.ShortConnectionFlag)
            {
                return;
            }

            this.CurrentSession?.Disconnect();
        }

        public abstract void Send(byte[] buffer);

        public abstract void Send(List<byte[]> buffers);

        public abstract Task<Packet> Recv();

        /// <summary>
        /// Leaves the service; a second call does nothing.
        /// </summary>
        public override void Dispose()
        {
            if (this.Id == 0)
            {
                return;
            }

            long id = this.Id;

            base.Dispose();

            this.service.Remove(id);
        }
    }
}
