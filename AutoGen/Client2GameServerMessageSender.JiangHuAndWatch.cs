#region Generate C2S

//******************************************************************************
//
//                          DO NOT EDIT IT!!!!!
//
//******************************************************************************

namespace AutoGen
{
    /// <summary>
    /// Client请求进入观战
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqEnterWatchFight_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_ENTER_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_REQ_ENTER_WATCH_FIGHT();
        public static ushort m_kMessageType = 1288;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// Client请求退出观战
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqExitWatchFight_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_EXIT_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_REQ_EXIT_WATCH_FIGHT();
        public static ushort m_kMessageType = 1289;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// Client请求每日签到
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqSignInDay_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public static ushort m_kMessageType = 1381;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// Client请求选择玩家起始点
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChooseStartPoint_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_CHOOSE_START_POINT m_kMessage = new Protocol.MG_CG_REQ_CHOOSE_START_POINT();
        public static ushort m_kMessageType = 1312;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求改变战斗气脉
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeFightAura_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_CHANGE_FIGHT_AURA m_kMessage = new Protocol.MG_CG_REQ_CHANGE_FIGHT_AURA();
        public static ushort m_kMessageType = 1321;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求改变战斗气脉（软提示）
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChangeFightAuraSoft_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT m_kMessage = new Protocol.MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT();
        public static ushort m_kMessageType = 1367;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求给hero恢复hp
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqRecoverHeroHp_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_RECOVER_HERO_HP m_kMessage = new Protocol.MG_CG_REQ_RECOVER_HERO_HP();
        public static ushort m_kMessageType = 1368;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求补充武力值
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqBugStrength_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public static ushort m_kMessageType = 1413;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求占领点
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqOccupyPoint_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_OCCUPY_POINT m_kMessage = new Protocol.MG_CG_REQ_OCCUPY_POINT();
        public static ushort m_kMessageType = 1313;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求挑战困难点
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqChallengeDiffcultPoint_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_CHALLENGE_DIFFCULT_POINT m_kMessage = new Protocol.MG_CG_REQ_CHALLENGE_DIFFCULT_POINT();
        public static ushort m_kMessageType = 1343;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求据点领主
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLookPointLordInfo_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_LOOK_POINT_LORD_INFO m_kMessage = new Protocol.MG_CG_REQ_LOOK_POINT_LORD_INFO();
        public static ushort m_kMessageType = 1314;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求自己的领主
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqLookSelfLordInfo_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_LOOK_SELF_LORD_INFO m_kMessage = new Protocol.MG_CG_REQ_LOOK_SELF_LORD_INFO();
        public static ushort m_kMessageType = 1325;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求攻打据点领主
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAttackPointLord_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_ATTACK_POINT_LORD m_kMessage = new Protocol.MG_CG_REQ_ATTACK_POINT_LORD();
        public static ushort m_kMessageType = 1315;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求放弃据点领主
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqGiveUpPointLord_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_GIVEUP_POINT_LORD m_kMessage = new Protocol.MG_CG_REQ_GIVEUP_POINT_LORD();
        public static ushort m_kMessageType = 1327;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求领取据点领主奖励
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptPointLordReward_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_ACCEPT_POINT_LORD_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_POINT_LORD_REWARD();
        public static ushort m_kMessageType = 1323;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求全部领取据点领主奖励
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptAllPointLordReward_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD m_kMessage = new Protocol.MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD();
        public static ushort m_kMessageType = 1350;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求阅读江湖邸报
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqReadJiangHuReport_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_READ_JIANGHU_REPORT m_kMessage = new Protocol.MG_CG_REQ_READ_JIANGHU_REPORT();
        public static ushort m_kMessageType = 1330;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求领取江湖邸报奖励
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptJiangHuReport_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public Protocol.MG_CG_REQ_RECEIVE_JIANGHU_REPORT m_kMessage = new Protocol.MG_CG_REQ_RECEIVE_JIANGHU_REPORT();
        public static ushort m_kMessageType = 1331;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            if (m_kMessage == null)
                return;
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求自动阅读江湖邸报
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAutoReadJiangHuReport_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public static ushort m_kMessageType = 1385;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求自动领取江湖邸报奖励
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqAutoAcceptJiangHuReport_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public static ushort m_kMessageType = 1332;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
    /// 请求触发江湖奇遇
    /// </summary>
    [Common.MessageSender(Common.AppType.AT_Client, Common.AppType.AT_GameServer)]
    public class Client2GameServer_ReqTriggerJiangHuAdventure_Sender : Common.IMessageSender
    {
        public long m_kSessionID;
        public static ushort m_kMessageType = 1344;

        public override void Send(System.Func<Common.ASession> kFunc)
        {
            Common.ASession kSession = kFunc();
            if (kSession == null)
                return;
            if (!kSession.IsValid())
                return;
            kSession.SendMessage(m_kMessageType);
        }

        public override void Send(System.Func<long, Common.ASession> kFunc)
        {
            if (0 >= m_kSessionID)
                return;
            Common.ASession kSession = kFunc(m_kSessionID);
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
}

#endregion Generate C2S
