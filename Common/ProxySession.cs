/*
 * Session that forwards every send through a real gateway Session, stamping each message with this
 * proxy's account id and session id so the far end can route it. Validity checks are delegated to
 * the real session. OnSendFinish is raised with the proxy id after each forwarded send.
 */
using Google.Protobuf;
using System;

namespace Common
{
    public class ProxySession : ASession
    {
        /// <summary>
        /// 真正的Session
        /// </summary>
        public Session RealSession { get; set; }

        public Action<long> OnSendFinish { get; set; }

        public string CurrentRemoteEndPoint { get; set; } = string.Empty;

        /// <summary>
        /// Id comes from the caller, not from the real session, so several proxies can share one
        /// gateway Session and still stay distinct.
        /// </summary>
        public ProxySession(long iSessionID, long iUID, Session kGatewaySession, string kEndPoint)
        {
            Id = iSessionID;
            UID = iUID;
            RealSession = kGatewaySession;
            CurrentRemoteEndPoint = kEndPoint;
        }

        public override string RemoteEndPoint()
        {
            return CurrentRemoteEndPoint;
        }

        /// <summary>
        /// Notifies the real session with opcode 0, carrying UID and Id, and then disposes this
        /// proxy; an invalid proxy returns early and is left undisposed.
        /// </summary>
        public override void Disconnect()
        {
            if (!IsValid())
            {
                return;
            }

            RealSession.SendMessage(0, UID, Id);
            Dispose();
        }

        public override bool IsValid()
        {
            if (RealSession == null)
            {
                LoggerLib.Error("Logic Error!");
                return false;
            }

            // A real session whose Id is zero or negative counts as invalid before it is even
            // asked.
            if (0 >= RealSession.Id)
            {
                LoggerLib.Error("Logic Error!");
                return false;
            }

            return RealSession.IsValid();
        }

        public override void SendMessage(ushort kOpCode)
        {
            if (!IsValid())
            {
                return;
            }

            RealSession.SendMessage(kOpCode, UID, Id);
            OnSendFinish?.Invoke(Id);
        }

        public override void SendMessage(ushort kOpCode, byte[] kMessageData)
        {
            if (!IsValid())
            {
                return;
            }

            RealSession.SendMessage(kOpCode, UID, Id, kMessageData);
            OnSendFinish?.Invoke(Id);
        }

        public override void SendMessage(ushort kOpCode, IMessage kMessage)
        {
            if (!IsValid())
            {
                return;
            }

            RealSession.SendMessage(kOpCode, UID, Id, kMessage);
            OnSendFinish?.Invoke(Id);
        }
    }
}
