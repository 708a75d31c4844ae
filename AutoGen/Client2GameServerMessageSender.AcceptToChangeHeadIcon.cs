/*
 * Sends client requests to the game server, with one sender class per request message. Each class
 * holds a ready protocol message for the caller to fill in and the fixed ID it goes out under. Its
 * three Send overloads differ only in how the session is found: from a parameterless factory, from
 * a factory keyed by m_kSessionID, or passed in directly. Every overload returns without sending,
 * and without any signal to the caller, when the session is missing or not valid or the message is
 * null.
 */
using System;

namespace AutoGen
{
    /// <summary>
    /// Sends message 1226. Its reply is RltAcceptAchieveReward 1227.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptAchieveReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Created along with the sender, so callers fill in its fields rather than assign a new
        /// message; only a null here stops the send.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_ACHIEVEREWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_ACHIEVEREWARD();
        /// <summary>
        /// Written with the message so the receiver can tell which request this is; being static,
        /// all instances of this sender share it.
        /// </summary>
        public static ushort m_kMessageType = 1226; //消息ID

        /// <summary>
        /// Read only by the keyed Send overload; a long defaults to 0, which that overload treats
        /// as no session and skips.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// kFunc must be non-null; it is invoked on every call, even when the message turns out to
        /// be null.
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

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // Zero and negative IDs are rejected before kFunc is called, so the factory never sees
            // them.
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
        /// For callers that already hold the session: the same checks as the factory overloads,
        /// without the lookup.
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
    /// Sends message 1373. Its reply is RltAcceptDailyTaskReward 1374.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptDailyTaskReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The same object is sent on every call, so reusing the sender resends whatever fields
        /// were last set.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_DAILY_TASK_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_DAILY_TASK_REWARD();
        /// <summary>
        /// The reply, 1374, arrives as a separate message; nothing in this class waits for it.
        /// </summary>
        public static ushort m_kMessageType = 1373; //消息ID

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
            // Both the default 0 and any negative value mean no session was set.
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
            // A null session is tolerated and simply sends nothing.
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
    /// Sends message 1375. Its reply is RltAcceptDailyTaskScoreReward 1376.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptDailyTaskScoreReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Handed to SendMessage as it stands at call time; nothing here copies it first.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_DAILY_TASK_SCORE_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_DAILY_TASK_SCORE_REWARD();
        public static ushort m_kMessageType = 1375; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            // A null result from the factory ends the call without sending.
            if (kSession == null)
                return;

            // A session that exists but reports itself not valid is skipped the same way as a
            // missing one.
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

            // The ID goes to the factory unchanged; which session it maps to is up to the factory.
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
    /// Sends message 1245. Its reply is RltAcceptEmail 1252.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptEmail_Sender: Common.IMessageSender
    {
        /// <summary>
        /// All three overloads send this one field; none of them builds a message of its own.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_EMAIL m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_EMAIL();
        public static ushort m_kMessageType = 1245; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// The checks run in the order session, validity, message; the first one that fails ends
        /// the call.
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

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // This overload sends only when m_kSessionID is positive.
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

            // The message is checked last, so a null message is only noticed once a valid session
            // has been found.
            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1444. Its reply is RltAcceptSeasonPassPermitReward 1446.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptSeasonPassPermitReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Null only if a caller assigns null, since it starts as a fresh instance.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_REWARD();
        public static ushort m_kMessageType = 1444; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// For when the caller has no session ID and the factory decides which session to use.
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
        /// For when the target session is known by ID; set m_kSessionID before calling.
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
        /// No exception is raised for any rejected input; the method just returns.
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
    /// Sends message 1443. Its reply is RltAcceptSeasonPassPermitScoreReward 1445.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Shared by the three overloads, which differ only in where the session comes from.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD();
        public static ushort m_kMessageType = 1443; //消息ID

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
            // With m_kSessionID left at 0 this returns at once; set to 42, the factory is called
            // with 42.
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
            // Sends through the given session only when it is non-null and valid.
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
    /// Sends message 1426. Its reply is RltAcceptSeasonTaskReward 1428.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptSeasonTaskReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Fill this in before calling Send; every overload sends it unchanged.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD();
        /// <summary>
        /// A ushort, so an ID fits in 0 to 65535.
        /// </summary>
        public static ushort m_kMessageType = 1426; //消息ID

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
            // Negative IDs fail the same test as 0, because the condition is 0 >= m_kSessionID.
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

            // As in the other overloads, the message is checked after the session.
            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1425. Its reply is RltAcceptSeasonTaskScoreReward 1427.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptSeasonTaskScoreReward_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Callers set the request fields here; the sender itself never writes to it.
        /// </summary>
        public Protocol.MG_CG_REQ_ACCEPT_SEASON_TASK_SCORE_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_SEASON_TASK_SCORE_REWARD();
        public static ushort m_kMessageType = 1425; //消息ID

        /// <summary>
        /// Keeps its last value, so a sender reused for another session needs this updated first.
        /// </summary>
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

            // Reached only with a positive ID.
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
            // A null session is checked first, so IsValid is never called on null.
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
    /// Sends message 1271. Its reply is RltAutoAcceptEmail 1273.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAutoAcceptEmail_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Sent under 1271 by every overload; the message type does not change per call.
        /// </summary>
        public Protocol.MG_CG_REQ_AUTO_ACCEPT_EMAIL m_kMessage = new Protocol.MG_CG_REQ_AUTO_ACCEPT_EMAIL();
        public static ushort m_kMessageType = 1271; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            // The factory runs before any other check, so it is called even when the send is then
            // dropped.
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
            // Guards the keyed lookup; an unset ID ends the call here.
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

            // An invalid session is dropped silently, the same as a missing one.
            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1272. Its reply is RltAutoDeleteEmail 1274.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAutoDeleteEmail_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Fresh instance per sender; callers fill it in before Send.
        /// </summary>
        public Protocol.MG_CG_REQ_AUTO_DELETE_EMAIL m_kMessage = new Protocol.MG_CG_REQ_AUTO_DELETE_EMAIL();
        public static ushort m_kMessageType = 1272; //消息ID

        /// <summary>
        /// Needed only for the keyed overload; the other two ignore it.
        /// </summary>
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
            // Positive IDs only: 0 and below return before the factory is invoked.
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
        /// Sends straight through the given session when it passes the null and validity checks.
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
    /// Sends message 1448. Its reply is RltBuySeasonPassPermitEXP 1450.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqBuySeasonPassPermitEXP_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Sent as is by whichever overload is called.
        /// </summary>
        public Protocol.MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP m_kMessage = new Protocol.MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP();
        /// <summary>
        /// Static and shared by all instances of this sender class.
        /// </summary>
        public static ushort m_kMessageType = 1448; //消息ID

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
            // A session ID of 0, the default for a long, means this overload sends nothing.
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
            // Returns quietly on a null session instead of throwing.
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
    /// Sends message 1447. Its reply is RltBuySeasonPassPermitVIP 1449.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqBuySeasonPassPermitVIP_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Every overload checks this field for null last, after the session checks.
        /// </summary>
        public Protocol.MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP m_kMessage = new Protocol.MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP();
        public static ushort m_kMessageType = 1447; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// kFunc must be non-null; invoking a null delegate throws before any check runs.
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

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // The factory is asked for a session only when the ID is above 0.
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

            // Skips a session that reports itself not valid.
            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1216. Its reply is RltChangeAutoResolveLotterySkill 1217.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeAutoResolveLotterySkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Fill in the request before calling any Send overload.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL m_kMessage = new Protocol.MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL();
        /// <summary>
        /// Goes out with the message so the receiver can route it; the reply comes back as 1217.
        /// </summary>
        public static ushort m_kMessageType = 1216; //消息ID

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
            // For example, m_kSessionID = -1 fails here, just as 0 does.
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
        /// No lookup: the caller supplies the session and this overload only checks it.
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
    /// Sends message 1392. Its reply is RltChangeBattleFieldSkin 1397.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeBattleFieldSkin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The one message this sender sends; reassigning it to null blocks every overload.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN m_kMessage = new Protocol.MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN();
        public static ushort m_kMessageType = 1392; //消息ID

        /// <summary>
        /// Left at 0, the keyed overload sends nothing.
        /// </summary>
        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            // A missing session from the factory ends the send with no error.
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

        public override void Send(Common.ASession kSession)
        {
            // Null sessions are accepted as input and produce no send.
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
    /// Sends message 1362. Its reply is RltChangeBorrowSkill 1363.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeBorrowSkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Sent unchanged; fields set before Send are what goes out.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_BORROWSKILL m_kMessage = new Protocol.MG_CG_REQ_CHANGE_BORROWSKILL();
        public static ushort m_kMessageType = 1362; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            // The session is fetched fresh on each call rather than kept in the sender.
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
            // Rejects IDs of 0 or below before any lookup.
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

            // A session that is not valid gets nothing sent to it.
            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1192. Its reply is RltChangeCharacterFrameID 1194.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeCharacterFrameID_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Holds the request the caller prepares; Send does not alter it.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID m_kMessage = new Protocol.MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID();
        public static ushort m_kMessageType = 1192; //消息ID

        /// <summary>
        /// Used only by the overload that takes a keyed factory.
        /// </summary>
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
            // With the ID unset, this overload returns before the factory is called.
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

            // Checked last; the session must already be non-null and valid to get here.
            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }

    /// <summary>
    /// Sends message 1191. Its reply is RltChangeCharacterHeadIconID 1193.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeCharacterHeadIconID_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Request object for this sender, reused on each Send.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID m_kMessage = new Protocol.MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID();
        /// <summary>
        /// The reply to this request comes back as message 1193.
        /// </summary>
        public static ushort m_kMessageType = 1191; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// Same order as the other overloads: get the session, check it, check the message, send.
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

        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // Only positive IDs go on to the factory lookup.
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
            // A null or invalid session ends the call without sending or raising an error.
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
