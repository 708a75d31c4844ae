/*
 * Sends sixteen client requests to the game server, and each class ties one static ushort message
 * ID to an optional protocol body. A caller fills m_kMessage where the class has one, then calls
 * one of three Send overloads. The overloads differ only in how the Common.ASession is obtained:
 * from a parameterless factory, from a lookup keyed by m_kSessionID, or passed in directly. Every
 * overload returns silently when the session is null or IsValid is false, and the twelve
 * body-carrying classes also return when m_kMessage is null. The four classes without a body call
 * the one-argument SendMessage. No overload returns a value or logs anything, so a caller cannot
 * tell a skipped send from a completed one.
 */
using System;

namespace AutoGen
{
    /// <summary>
    /// Sends message 1242. Its reply is RltReadPrivateChatMessage 1249.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqReadPrivateChatMessage_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body is created along with the sender, so a caller can fill its fields at once. The
        /// field is public and writable, so it may be replaced or set to null, and every Send
        /// overload checks for null before sending. Values set here stay in the field between sends
        /// until a caller changes them.
        /// </summary>
        public Protocol.MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE();
        /// <summary>
        /// Static and writable, so all instances of this class share one ID. An assignment anywhere
        /// changes the ID that every later send of this class passes to SendMessage.
        /// </summary>
        public static ushort m_kMessageType = 1242; //消息ID

        /// <summary>
        /// Only the Func&lt;long, ASession&gt; overload reads this, and the other two ignore it.
        /// Its default of 0 makes that overload return before the lookup runs, so a positive id
        /// must be assigned first.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// The checks run in the order session null, IsValid, body null, so IsValid is never called
        /// on a null session. The factory is invoked even when the body later turns out to be null.
        /// </summary>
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

        /// <summary>
        /// Example: with m_kSessionID left at 0 or set to -3, the method returns at once and kFunc
        /// is never invoked. With 42, it calls kFunc(42) and then applies the same three checks as
        /// the other overloads.
        /// </summary>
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

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// For a caller that already holds the session, so no factory or lookup runs; a failed
        /// guard returns without logging.
        /// </summary>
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
    /// Sends message 1282. Its reply is RltRecommendRoles 1283. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqRecommendRoles_Sender: Common.IMessageSender
    {
        /// <summary>
        /// With no body field, this sender needs no setup except m_kSessionID, and that only for
        /// the id-based overload.
        /// </summary>
        public static ushort m_kMessageType = 1282; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// One check fewer than the body-carrying senders: only the session's presence and validity
        /// decide whether the ID goes out.
        /// </summary>
        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // The one-argument SendMessage overload sends the ID with nothing attached.
            kSession.SendMessage(m_kMessageType);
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
    /// Sends message 1224. Its reply is RltResolveSkill 1225.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqResolveSkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Nothing in this class sets fields on the request, so the caller fills it before calling
        /// Send.
        /// </summary>
        public Protocol.MG_CG_REQ_RESOLVE_SKILL m_kMessage = new Protocol.MG_CG_REQ_RESOLVE_SKILL();
        public static ushort m_kMessageType = 1224; //消息ID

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
            // The comparison 0 >= m_kSessionID rejects negative ids as well as the default 0.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// The same guard sequence as the delegate overloads, without the session lookup.
        /// </summary>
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
    /// Sends message 1205. Its reply is RltScoreRaceRank 1206. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqScoreRaceRank_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Nothing in this class waits for or reads the reply named in its summary, and Send
        /// returns as soon as SendMessage does.
        /// </summary>
        public static ushort m_kMessageType = 1205; //消息ID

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
            // Returning before kFunc runs means an unset id costs no lookup at all.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// If IsValid rejects the session passed in, the request is dropped with no sign to the
        /// caller.
        /// </summary>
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
    /// Sends message 1284. Its reply is RltSearchRole 1285.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqSearchRole_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The sender can be reused: each Send call re-runs the checks and passes whatever this
        /// field holds at that moment.
        /// </summary>
        public Protocol.MG_CG_REQ_SEARCH_ROLE m_kMessage = new Protocol.MG_CG_REQ_SEARCH_ROLE();
        public static ushort m_kMessageType = 1284; //消息ID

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

            // To send one filled request over several sessions, call this overload once per
            // session; the body is not cleared afterwards.
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;

            // kFunc receives the stored id unchanged, and any non-null, valid session it returns
            // is used as is.
            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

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
    /// Sends message 1240.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqSendChatMessage_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Its summary names no reply, and nothing here expects one.
        /// </summary>
        public Protocol.MG_CG_REQ_SEND_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_REQ_SEND_CHAT_MESSAGE();
        public static ushort m_kMessageType = 1240; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // This check comes after both session checks, so a null body is found only after the
            // session has been obtained.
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
    /// Sends message 1241. Its reply is RltSendPrivateChatMessage 1247.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqSendPrivateChatMessage_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Public like the other fields, so a caller can read back or overwrite what the next Send
        /// will pass.
        /// </summary>
        public Protocol.MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE();
        public static ushort m_kMessageType = 1241; //消息ID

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
            // kFunc is invoked at most once per call, and only when this id check passes.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// No try/catch here or in any overload, so an exception thrown by IsValid or SendMessage
        /// reaches the caller.
        /// </summary>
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
    /// Sends message 1421. Its reply is RltSyncChatMessage 1422.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqSyncChatMessage_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Filled by the caller; the sender only checks that the reference is non-null.
        /// </summary>
        public Protocol.MG_CG_REQ_SYNC_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_REQ_SYNC_CHAT_MESSAGE();
        public static ushort m_kMessageType = 1421; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // A null body is the only reason an otherwise ready send is skipped in this class.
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

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// Works on any ASession given to it, regardless of m_kSessionID.
        /// </summary>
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
    /// Sends message 1391. Its reply is RltUnLockBattleFieldSkin 1396.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUnLockBattleFieldSkin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The request object sent under ID 1391; Send passes it to SendMessage without touching
        /// its contents.
        /// </summary>
        public Protocol.MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN m_kMessage = new Protocol.MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN();
        public static ushort m_kMessageType = 1391; //消息ID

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
            // A lookup returning null for a positive id also ends the call silently, just like a
            // non-positive id.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// The order of checks matches the other overloads, so the same inputs are rejected
        /// whichever overload is used.
        /// </summary>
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
    /// Sends message 1408. Its reply is RltUnLockBiographies 1410.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUnLockBiographies_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Allocated per sender instance, so two instances of this class hold independent requests
        /// but share the static ID.
        /// </summary>
        public Protocol.MG_CG_REQ_UNLOCK_BIOGRAPHIES m_kMessage = new Protocol.MG_CG_REQ_UNLOCK_BIOGRAPHIES();
        public static ushort m_kMessageType = 1408; //消息ID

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

            // The id is read at call time, so changing m_kSessionID between calls sends to a
            // different looked-up session.
            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// Returns without a result; a caller that needs to know whether anything was sent must
        /// check the session and body itself beforehand.
        /// </summary>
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
    /// Sends message 1401. Its reply is RltUnLockCharacterFrameID 1403.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUnLockCharacterFrameID_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Kept until replaced, so fields set for one unlock request persist into the next send
        /// unless the caller resets them.
        /// </summary>
        public Protocol.MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID m_kMessage = new Protocol.MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID();
        public static ushort m_kMessageType = 1401; //消息ID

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
            // Session ids start at 1 for this overload: 1 passes this check, and 0 does not.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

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
    /// Sends message 1439. Its reply is RltUnLockMainSceneSkin 1441.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUnLockMainSceneSkin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The request sent under ID 1439; this class reads none of its fields.
        /// </summary>
        public Protocol.MG_CG_REQ_UNLOCK_MAINSCENE_SKIN m_kMessage = new Protocol.MG_CG_REQ_UNLOCK_MAINSCENE_SKIN();
        public static ushort m_kMessageType = 1439; //消息ID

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

            // Whatever kFunc returns for the stored id still has to pass IsValid before anything
            // is sent.
            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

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
    /// Sends message 1209. Its reply is RltUpdateSKillStage 1213.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUpdateSKillStage_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The request sent under ID 1209 and filled by the caller; note the ID is not in sequence
        /// with neighbouring classes and is fixed per class.
        /// </summary>
        public Protocol.MG_CG_REQ_UPDATE_SKILL_STAGE m_kMessage = new Protocol.MG_CG_REQ_UPDATE_SKILL_STAGE();
        public static ushort m_kMessageType = 1209; //消息ID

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
            // An id that fails this check skips the lookup entirely, which also keeps kFunc from
            // seeing 0 or negative keys.
            if (0 >= m_kSessionID)
                return;

            Common.ASession kSession = kFunc.Invoke(m_kSessionID);
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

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
    /// Sends message 1222. Its reply is RltUpdateSkillLevel 1223.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqUpdateSkillLevel_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Replacing this with a new request object between sends is allowed and is what the next
        /// Send will pass.
        /// </summary>
        public Protocol.MG_CG_REQ_UPDATE_SKILL_LEVEL m_kMessage = new Protocol.MG_CG_REQ_UPDATE_SKILL_LEVEL();
        public static ushort m_kMessageType = 1222; //消息ID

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

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// Sending the same instance through this overload to several sessions reuses the one body
        /// each time.
        /// </summary>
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
    /// Sends message 1233. Its reply is RltWinFirstRank 1235. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqWinFirstRank_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Bodyless, so every call sends only this ID.
        /// </summary>
        public static ushort m_kMessageType = 1233; //消息ID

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
            // This is the only precondition checked before the lookup in a bodyless sender.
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
    /// Sends message 1232. Its reply is RltWinningStreakRank 1234. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqWinningStreakRank_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Bodyless as well, so all three overloads reduce to the session checks followed by
        /// SendMessage with the ID alone.
        /// </summary>
        public static ushort m_kMessageType = 1232; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // Reached only for a non-null session whose IsValid returned true.
            kSession.SendMessage(m_kMessageType);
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

            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(Common.ASession kSession)
        {
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // Each call sends again, so calling Send twice issues two requests.
            kSession.SendMessage(m_kMessageType);
        }
    }
}
