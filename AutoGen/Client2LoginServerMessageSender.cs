/*
 * Three client-to-login-server senders with the same layout as the game-server ones: a static
 * ushort ID, an optional body in m_kMessage, and three Send overloads. The overloads get a session
 * from a factory, from a lookup by m_kSessionID, or directly, and return silently when the session
 * is null or invalid or the body is null. ReqConnect has no body, while ReqLogin and ReqRegister
 * carry one.
 */
using System;

namespace AutoGen
{
    /// <summary>
    /// Sends message 1086. Its reply is RltConnect 1087. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqConnect_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Without a body, this sender is ready once created; the id-based overload still needs a
        /// positive m_kSessionID.
        /// </summary>
        public static ushort m_kMessageType = 1086; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // Rejects 0 and negatives before kFunc runs; an id of 7 would be looked up as
            // kFunc(7).
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(Common.ASession kSession)
        {
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }
    }

    /// <summary>
    /// Sends message 2. Its reply is RltLogin 5.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqLogin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Filled by the caller before Send; this class only checks the reference for null and
        /// never reads its fields.
        /// </summary>
        public Protocol.MG_CL_REQ_LOGIN m_kMessage = new Protocol.MG_CL_REQ_LOGIN();
        public static ushort m_kMessageType = 2; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // The body check comes last, so the lookup has already run when a null body stops the
            // send.
            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Common.ASession kSession)
        {
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1125. Its reply is RltRegister 1126.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqRegister_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The request type MG_CL_REQ_RESISTER is what goes out under ID 1125, passed unchanged to
        /// SendMessage.
        /// </summary>
        public Protocol.MG_CL_REQ_RESISTER m_kMessage = new Protocol.MG_CL_REQ_RESISTER();
        public static ushort m_kMessageType = 1125; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            // No exception is caught, so a throw from kFunc, IsValid or SendMessage reaches the
            // caller.
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Common.ASession kSession)
        {
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }
}
