/*
 * Defines four senders for requests that go from the client to the login server. Each sender pairs
 * a fixed numeric message type with an optional protocol payload. A caller fills m_kMessage, and
 * m_kSessionID when the session is looked up by ID, then calls one of three Send overloads. The
 * overloads differ only in how they get the target session: from a factory, from a lookup keyed by
 * m_kSessionID, or passed in directly. Each overload checks the session for null and validity, and
 * the payload for null, before calling ASession.SendMessage; any failed check returns silently and
 * nothing is sent.
 */
using System;
using Common;

namespace AutoGen
{
    /// <summary>
    /// The attribute marks the direction as client to login server; the other three classes here
    /// carry the same pair.
    /// </summary>
    [MessageSender(AppType.AT_Client, AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqBind_Sender: IMessageSender
    {
        /// <summary>
        /// Public, static and writable, so every instance shares this type number, and a write to
        /// it changes what all of them send.
        /// </summary>
        public static ushort m_kMessageType = 1356;

        /// <summary>
        /// Created once per sender and sent as-is on every call, so fields set on it stay in place
        /// between sends unless the caller resets them.
        /// </summary>
        public Protocol.MG_CL_REQ_BIND m_kMessage = new Protocol.MG_CL_REQ_BIND();

        /// <summary>
        /// Defaults to 0, and the ID-lookup overload returns before calling its lookup unless this
        /// is positive.
        /// </summary>
        public long m_kSessionID;

        public override void Send(Func<ASession> kFunc)
        {
            // The factory is called on every send, before any check runs.
            ASession kSession = kFunc();
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// Resolves the session by passing m_kSessionID to the supplied lookup, so an ID of 42
        /// calls kFunc(42).
        /// </summary>
        public override void Send(Func<long, ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            ASession kSession = kFunc(m_kSessionID);
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(ASession kSession)
        {
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }
    [MessageSender(AppType.AT_Client, AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqEnterGameServer_Sender: IMessageSender
    {
        public static ushort m_kMessageType = 208;

        public Protocol.MG_CL_REQ_ENTER_GAMESERVER m_kMessage = new Protocol.MG_CL_REQ_ENTER_GAMESERVER();

        public long m_kSessionID;

        public override void Send(Func<ASession> kFunc)
        {
            ASession kSession = kFunc();
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Func<long, ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            ASession kSession = kFunc(m_kSessionID);
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(ASession kSession)
        {
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }
    /// <summary>
    /// The heartbeat has no payload field, so its overloads skip the message null check and call
    /// the type-only SendMessage.
    /// </summary>
    [MessageSender(AppType.AT_Client, AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqHeartBeat_Sender: IMessageSender
    {
        public static ushort m_kMessageType = 1133;

        public long m_kSessionID;

        public override void Send(Func<ASession> kFunc)
        {
            ASession kSession = kFunc();
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(Func<long, ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            ASession kSession = kFunc(m_kSessionID);
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(ASession kSession)
        {
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }
    }
    [MessageSender(AppType.AT_Client, AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqRealNameAuthentication_Sender: IMessageSender
    {
        public static ushort m_kMessageType = 129;

        public Protocol.MG_CL_REQ_REALNAME_AUTHENTICATION m_kMessage = new Protocol.MG_CL_REQ_REALNAME_AUTHENTICATION();

        public long m_kSessionID;

        public override void Send(Func<ASession> kFunc)
        {
            ASession kSession = kFunc();
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Func<long, ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            ASession kSession = kFunc(m_kSessionID);
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(ASession kSession)
        {
            if (null == kSession)
                return;

            if (!kSession.IsValid())
                return;

            if (null == m_kMessage)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }
}
