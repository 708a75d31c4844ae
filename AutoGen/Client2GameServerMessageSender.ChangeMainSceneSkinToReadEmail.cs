/*
 * Each class here sends one client-to-game-server request. It holds a static message type number
 * and, in most classes, a protocol body that the caller fills in before calling Send. Each of the
 * three Send overloads gets a session in its own way: from a delegate, by looking up m_kSessionID,
 * or passed in directly. It then checks the session and the body and gives both to the session's
 * SendMessage. A failed check returns quietly, so the caller never learns that nothing was sent.
 * The two senders for 1377 and 1379 have no body and pass only the type number.
 */
using System;

namespace AutoGen
{
    /// <summary>
    /// Sends message 1440. Its reply is RltChangeMainSceneSkin 1442.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeMainSceneSkin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body is created along with the sender, and every Send overload passes this same
        /// instance, so fields set between two Send calls change what the next call hands to the
        /// session.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_MAINSCENE_SKIN m_kMessage = new Protocol.MG_CG_REQ_CHANGE_MAINSCENE_SKIN();
        /// <summary>
        /// Static, so all instances of this class share one value. It is the first argument to
        /// SendMessage. The reply listed above is 1442, two above this ID, so a reply number can't
        /// be found by adding one.
        /// </summary>
        public static ushort m_kMessageType = 1440; //消息ID

        /// <summary>
        /// Only the overload taking Func&lt;long, ASession&gt; reads this. It starts at 0, and that
        /// overload sends nothing until it holds a positive value.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// Invokes kFunc once per call, then checks for null, then validity, then the body. A null
        /// kFunc throws NullReferenceException at the invoke, before any check runs.
        /// </summary>
        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            // Must run before IsValid, because calling IsValid on a null reference would throw.
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // This fails only if a caller set the public field to null, since the initializer
            // always creates a body.
            if (m_kMessage == null)
                return;

            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// The id test runs before the lookup. With m_kSessionID at 0, kFunc is never called and
        /// nothing is sent.
        /// </summary>
        public override void Send(Func<long, Common.ASession> kFunc)
        {
            // Example: an id of 7 passes this test, while 0 and -3 return here.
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
        /// For a caller that already holds a session. No lookup runs, but the same null, validity
        /// and body checks apply.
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
    /// Sends message 1236. Its reply is RltChangeShowAchieveID 1237.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeShowAchieveID_Sender: Common.IMessageSender
    {
        /// <summary>
        /// This one instance is passed on every Send, so its fields must be set before the call
        /// that should carry them.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_SHOWACHIEVE_ID m_kMessage = new Protocol.MG_CG_REQ_CHANGE_SHOWACHIEVE_ID();
        /// <summary>
        /// The reply 1237 is one above this ID, while the previous sender's reply is two above its
        /// own.
        /// </summary>
        public static ushort m_kMessageType = 1236; //消息ID

        /// <summary>
        /// Assign a positive id before using the lookup overload, or that overload returns at its
        /// first check.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// The order matters: the session must be non-null before IsValid is called, and valid
        /// before the body is sent.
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
            // Because of this guard, kFunc is never called with a zero or negative id.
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
        /// Nothing is looked up here, so m_kSessionID has no effect on this path.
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
    /// Sends message 1360. Its reply is RltChangeShowSkill 1361.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeShowSkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// This body is reused across calls, like the other senders' bodies. Fields set for one
        /// call stay in place for the next unless the caller changes them.
        /// </summary>
        public Protocol.MG_CG_REQ_CHANGE_SHOWSKILL m_kMessage = new Protocol.MG_CG_REQ_CHANGE_SHOWSKILL();
        /// <summary>
        /// Only the class name and this number link the class to its wire ID. The reply is 1361.
        /// </summary>
        public static ushort m_kMessageType = 1360; //消息ID

        /// <summary>
        /// This is an instance field, so each sender object carries its own target for the lookup
        /// overload.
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

        /// <summary>
        /// A failed lookup (null) or an invalid session ends the call the same way as a bad id: no
        /// send and no error.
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
        /// Each check returns early, so at most one SendMessage call happens per Send.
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
    /// Sends message 1197. Its reply is RltCompleteGuide 1198.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqCompleteGuide_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The Send overloads check this reference only for null. Nothing in this class checks its
        /// fields before sending.
        /// </summary>
        public Protocol.MG_CG_REQ_COMPLETE_GUIDE m_kMessage = new Protocol.MG_CG_REQ_COMPLETE_GUIDE();
        /// <summary>
        /// The reply is 1198, one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1197; //消息ID

        /// <summary>
        /// It is not reset after sending, so later lookup-based sends go to the same id until a
        /// caller changes it.
        /// </summary>
        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            // The delegate runs even if the body has been set to null, since the body is checked
            // last.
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
            // Zero counts as "no session" here. Example: a new sender whose id was never set
            // returns at this line.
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
        /// The caller keeps ownership of the session. This method only reads it and calls
        /// SendMessage on it.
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
    /// Sends message 1275. Its reply is RltDeleteEmail 1276.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqDeleteEmail_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body for 1275. Its fields are whatever the caller set, and this class sends it as
        /// is.
        /// </summary>
        public Protocol.MG_CG_REQ_DELETE_EMAIL m_kMessage = new Protocol.MG_CG_REQ_DELETE_EMAIL();
        /// <summary>
        /// The reply 1276 is one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1275; //消息ID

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

        /// <summary>
        /// Three guards run in turn: a positive id, a non-null session from the lookup, and a valid
        /// session. The body check comes after them.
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
        /// Calling this with null is allowed and sends nothing.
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
    /// Sends message 1407. Its reply is RltExChangeAsset 1409.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqExChangeAsset_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The same instance goes out on each call. Sending twice without changes passes identical
        /// field values twice.
        /// </summary>
        public Protocol.MG_CG_REQ_EXCHANGE_ASSET m_kMessage = new Protocol.MG_CG_REQ_EXCHANGE_ASSET();
        /// <summary>
        /// The reply is 1409, two above this ID, so the gap is not constant across senders.
        /// </summary>
        public static ushort m_kMessageType = 1407; //消息ID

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

        /// <summary>
        /// kFunc receives m_kSessionID unchanged. Example: an id of 42 calls kFunc(42), and a null
        /// result ends the call.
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
        /// Returns if IsValid() is false, even when the session object exists.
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
    /// Sends message 1345. Its reply is RltExecuteJiangHuAdventure 1348.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqExecuteJiangHuAdventure_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body is built with the sender. The checks below protect against it being set back to
        /// null.
        /// </summary>
        public Protocol.MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE m_kMessage = new Protocol.MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE();
        /// <summary>
        /// The reply 1348 is three above this ID, the widest gap among these senders.
        /// </summary>
        public static ushort m_kMessageType = 1345; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// The delegate runs once per Send, so any side effect in it runs on every call, even when
        /// a later check stops the send.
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
        /// Same checks as the other overloads, without the id test.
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
    /// Sends message 1423. Its reply is RltFightDataAnalyze 1424.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqFightDataAnalyze_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Set the fields on this instance before calling any Send overload.
        /// </summary>
        public Protocol.MG_CG_REQ_FIGHTDATA_ANALYZE m_kMessage = new Protocol.MG_CG_REQ_FIGHTDATA_ANALYZE();
        /// <summary>
        /// The reply is 1424, one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1423; //消息ID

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

        /// <summary>
        /// Negative ids are treated like zero: the lookup is skipped.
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
        /// Validity is checked on every call, since a session held by the caller may become invalid
        /// later.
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
    /// Sends message 1358. Its reply is RltGetShowSkillInfos 1359.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqGetShowSkillInfos_Sender: Common.IMessageSender
    {
        /// <summary>
        /// Even when a caller sets none of its fields, the default instance is still sent.
        /// </summary>
        public Protocol.MG_CG_REQ_GET_SHOWSKILL_INFOS m_kMessage = new Protocol.MG_CG_REQ_GET_SHOWSKILL_INFOS();
        /// <summary>
        /// The reply is 1359, one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1358; //消息ID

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

        /// <summary>
        /// With a positive id, the result of kFunc decides whether anything is sent.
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
        /// The body check comes last, after the session has passed both of its checks.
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
    /// Sends message 1377. Its reply is RltJiangHuLordScoreRank 1378. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqJiangHuLordScoreRank_Sender: Common.IMessageSender
    {
        /// <summary>
        /// There is no m_kMessage in this class, so every overload passes only this number to the
        /// one-argument SendMessage.
        /// </summary>
        public static ushort m_kMessageType = 1377; //消息ID

        /// <summary>
        /// Used as in the other senders: it must be positive for the lookup overload to go on.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// With no body, only the null and validity checks stand between the invoke and the send.
        /// </summary>
        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// The id test, the lookup and the session checks are the same as in the senders with a
        /// body. The body check is absent.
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

            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// With a valid session, this always sends, since there is no body that could be null.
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
    /// Sends message 1379. Its reply is RltJiangHuOccupyScoreRank 1380. This message has no body.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqJiangHuOccupyScoreRank_Sender: Common.IMessageSender
    {
        /// <summary>
        /// This sender has no body either and sends only the type number. The reply is 1380.
        /// </summary>
        public static ushort m_kMessageType = 1379; //消息ID

        public long m_kSessionID;

        /// <summary>
        /// kFunc is invoked before any check, as in the other overloads of this shape.
        /// </summary>
        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// A failed lookup returns before the session is used.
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

            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// Two checks, then a send carrying only the ID.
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
    /// Sends message 1417. Its reply is RltJiangHuWorldInfo 1418.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqJiangHuWorldInfo_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body for 1417. This sender passes it along after the session checks.
        /// </summary>
        public Protocol.MG_CG_REQ_JIANGHU_WORLDINFO m_kMessage = new Protocol.MG_CG_REQ_JIANGHU_WORLDINFO();
        /// <summary>
        /// The reply is 1418, one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1417; //消息ID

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

        /// <summary>
        /// The lookup depends only on m_kSessionID. Set it before using this overload.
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
        /// A session that is non-null but not valid gets nothing.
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
    /// Sends message 1238. Its reply is RltLockSkill 1239.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLockSkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The caller must fill this instance before Send, and the same object is passed on each
        /// call.
        /// </summary>
        public Protocol.MG_CG_REQ_LOCK_SKILL m_kMessage = new Protocol.MG_CG_REQ_LOCK_SKILL();
        /// <summary>
        /// The reply 1239 is one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1238; //消息ID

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

        /// <summary>
        /// Example: with m_kSessionID = 5 and kFunc returning null for 5, the call returns here
        /// without sending.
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
        /// No lookup is done here, and the id field is ignored.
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
    /// Sends message 1267. Its reply is RltLookRole 1268.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLookRole_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body passed for 1267. It is reused on each call, so any field not set again keeps
        /// its old value.
        /// </summary>
        public Protocol.MG_CG_REQ_LOOK_ROLE m_kMessage = new Protocol.MG_CG_REQ_LOOK_ROLE();
        /// <summary>
        /// The reply is 1268, one above this ID.
        /// </summary>
        public static ushort m_kMessageType = 1267; //消息ID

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

        /// <summary>
        /// Stops at the first failed check: the id, the lookup result, validity, then the body.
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
        /// Sends on a session the caller supplies, after the same three checks.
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
    /// Sends message 1211. Its reply is RltLotteryDrawSkill 1215.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLotteryDrawSkill_Sender: Common.IMessageSender
    {
        /// <summary>
        /// This single body instance is handed to SendMessage on each successful Send.
        /// </summary>
        public Protocol.MG_CG_REQ_LOTTERY_DRAW_SKILL m_kMessage = new Protocol.MG_CG_REQ_LOTTERY_DRAW_SKILL();
        /// <summary>
        /// The reply is 1215, four numbers above this ID. Look up reply numbers instead of
        /// computing them.
        /// </summary>
        public static ushort m_kMessageType = 1211; //消息ID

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

        /// <summary>
        /// The id guard means kFunc is never asked for id 0.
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
        /// The checks run in the same order as the other overloads: session, validity, body.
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
    /// Sends message 1244. Its reply is RltReadEmail 1251.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqReadEmail_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body for 1244. Like the others, it is created with the sender and reused on each
        /// call.
        /// </summary>
        public Protocol.MG_CG_REQ_READ_EMAIL m_kMessage = new Protocol.MG_CG_REQ_READ_EMAIL();
        /// <summary>
        /// The reply 1251 is seven above this ID, so the two numbers must be paired by hand.
        /// </summary>
        public static ushort m_kMessageType = 1244; //消息ID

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

        /// <summary>
        /// Needs a positive m_kSessionID. Otherwise it returns before kFunc runs.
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
        /// Returns quietly on a null or invalid session or a null body, and sends otherwise.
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
}
