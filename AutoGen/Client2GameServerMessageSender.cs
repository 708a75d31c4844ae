/*
 * Each class below sends one kind of client request to the game server. A class holds a static
 * message ID that every instance shares, an optional protobuf body created empty with the sender,
 * and a session ID. Callers fill the body's fields, then call one of three Send overloads. The
 * first gets the session from a parameterless factory. The second looks the session up by
 * m_kSessionID. The third takes a session the caller already holds. Every overload returns without
 * sending or logging if the session is null or invalid, or if the body has been set to null. The
 * three body-less senders skip the body check and pass only the ID to SendMessage.
 */
using System;
using Google.Protobuf;

namespace AutoGen
{
    /// <summary>
    /// The attribute registers the class as a sender from the client app type to the game server
    /// app type. Callers set the login fields on m_kMessage before calling Send.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLogin_Sender: Common.IMessageSender
    {
        /// <summary>
        /// The body is built along with the sender, so a new sender carries an empty protobuf
        /// message until its fields are set. An object initializer such as `{ m_kMessage = { ... }
        /// }` can fill it. The null checks in Send can only fail if a caller assigns null to this
        /// public field.
        /// </summary>
        public Protocol.MG_CG_REQ_LOGIN m_kMessage = new Protocol.MG_CG_REQ_LOGIN();
        /// <summary>
        /// Because this field is static, the ID belongs to the class rather than to one sender.
        /// Assigning it on one instance changes it for every Send of this class.
        /// </summary>
        public static ushort m_kMessageType = 8; //消息ID

        /// <summary>
        /// Only the Func&lt;long, ASession&gt; overload reads this field. It stays 0 unless the
        /// caller sets it, and any value of 0 or less makes that overload return before the lookup.
        /// </summary>
        public long m_kSessionID;

        /// <summary>
        /// kFunc itself must be non-null, because calling Invoke on a null delegate throws
        /// NullReferenceException. Only the session it returns is checked.
        /// </summary>
        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            // The null test must come before IsValid. Reversing them would throw
            // NullReferenceException on a missing session instead of returning quietly.
            if (kSession == null)
                return;

            // An invalid session is dropped with no error, log or return value, so the caller
            // cannot tell a skipped send from a completed one.
            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            // This line is reached only when the session exists and is valid and the body is
            // non-null. The body then goes out under ID 8.
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// Example: with m_kSessionID left at 0, the first check returns and kFunc is never called.
        /// With m_kSessionID = 42, kFunc(42) supplies the session, which then gets the same checks
        /// as the other overloads.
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
        /// For callers that already hold the session. It runs the same checks in the same order as
        /// the other overloads, but does no lookup.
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
    /// The heartbeat request has no body field, so there is nothing to fill in. Each overload sends
    /// ID 1131 alone.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqHeartBeat_Sender: Common.IMessageSender
    {
        public static ushort m_kMessageType = 1131; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // The single-argument SendMessage is called here, so only the ID is transmitted.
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

            // m_kSessionID must still be positive for this lookup overload, even though no body is
            // involved.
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
    /// The role-creation request follows the same pattern as the login sender. It carries an
    /// MG_CG_REQ_CREATOR_ROLE body under ID 1137.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqCreatorRole_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_CREATOR_ROLE m_kMessage = new Protocol.MG_CG_REQ_CREATOR_ROLE();
        public static ushort m_kMessageType = 1137; //消息ID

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

            // The session is resolved only after the ID check passes. A non-positive m_kSessionID
            // therefore never reaches the lookup function.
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
    /// The reconnect request carries an MG_CG_REQ_RE_CONNECT body under ID 1203. Fields must be set
    /// on m_kMessage before Send.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqReConnect_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_RE_CONNECT m_kMessage = new Protocol.MG_CG_REQ_RE_CONNECT();
        public static ushort m_kMessageType = 1203; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // A body that is still empty passes this check. Only null stops the send, so unset
            // fields go out at their protobuf defaults.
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
    /// This sender carries an MG_CG_REQ_ERROR_STR body under ID 1415. It has the same three
    /// overloads and the same silent drop on a missing or invalid session.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqErrorStr_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_ERROR_STR m_kMessage = new Protocol.MG_CG_REQ_ERROR_STR();
        public static ushort m_kMessageType = 1415; //消息ID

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
    /// The body-less sender for ID 1195 has only the ID and the session ID to set.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqReconnectFight_Sender: Common.IMessageSender
    {
        public static ushort m_kMessageType = 1195; //消息ID

        public long m_kSessionID;

        public override void Send(Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc.Invoke();
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            // There is no body check here, so a valid session is the only condition for sending.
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
    /// The single-fight start request uses ID 1294, the first of the score-race and fight IDs in
    /// this file. Those IDs run 1294 to 1299, and the state change uses 1310.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqStartSingleFight_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_START_SINGLE_FIGHT m_kMessage = new Protocol.MG_CG_REQ_START_SINGLE_FIGHT();
        public static ushort m_kMessageType = 1294; //消息ID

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
        /// Like every lookup overload in this file, it returns before calling kFunc when
        /// m_kSessionID is 0 or negative.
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
    /// The room-creation request carries an MG_CG_REQ_CREATOR_SCORE_RACE_ROOM body under ID 1295.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqCreatorScoreRaceRoom_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_CREATOR_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_REQ_CREATOR_SCORE_RACE_ROOM();
        public static ushort m_kMessageType = 1295; //消息ID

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
    /// The room-join request carries an MG_CG_REQ_JOIN_SCORE_RACE_ROOM body under ID 1296.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqJoinScoreRaceRoom_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_JOIN_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_REQ_JOIN_SCORE_RACE_ROOM();
        public static ushort m_kMessageType = 1296; //消息ID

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
            // A null result from the lookup, for example an unknown ID, ends the send here without
            // an error.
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
    /// The room-state change carries its body under ID 1310. Unlike its neighbours, this ID falls
    /// outside the 1294 to 1299 run.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeScoreraceRoomState_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE m_kMessage = new Protocol.MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE();
        public static ushort m_kMessageType = 1310; //消息ID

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
    /// The kick request carries an MG_CG_REQ_KICK_SCORE_RACE_ROOM body under ID 1297.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqKickScoreRaceRoom_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_KICK_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_REQ_KICK_SCORE_RACE_ROOM();
        public static ushort m_kMessageType = 1297; //消息ID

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
    /// Leaving the room takes no body. Each overload sends ID 1298 alone once the session passes
    /// its checks.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqExitScoreRaceRoom_Sender: Common.IMessageSender
    {
        public static ushort m_kMessageType = 1298; //消息ID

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
    /// The matching request carries an MG_CG_REQ_MATCHING_SCORERACE body under ID 1299. It is the
    /// last of the score-race senders.
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqMatchingScoreRace_Sender: Common.IMessageSender
    {
        public Protocol.MG_CG_REQ_MATCHING_SCORERACE m_kMessage = new Protocol.MG_CG_REQ_MATCHING_SCORERACE();
        public static ushort m_kMessageType = 1299; //消息ID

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

        public override void Send(Common.ASession kSession)
        {
            if (kSession == null)
                return;

            if (!kSession.IsValid())
                return;

            if (m_kMessage == null)
                return;

            // As in every body-carrying sender here, the current contents of m_kMessage are passed
            // at call time. Fields must therefore be set before Send, not after.
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
    }


}
