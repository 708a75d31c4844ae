// Stand-in for the game gateway and game server: game login with the session the login server
// handed out, creating the role on first login, the role's assets, heartbeats, reconnect. Each
// request is answered with the reply the client's GameServer2Client handler reads.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;

namespace Servers
{
    /// <summary> One area of the gateway list. </summary>
    public class GameGatewayInfo
    {
        public int GatewayID { get; set; }
        public string ServerName { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
    }

    public partial class GameGateway
    {
        readonly AccountStore m_kStore;
        Common.Network m_kNetwork;
        /// <summary> The session each online role plays on. </summary>
        readonly Dictionary<long, Session> m_kOnlineDict = new Dictionary<long, Session>();

        public List<GameGatewayInfo> Gateways { get; } = new List<GameGatewayInfo>();
        public bool IsRunning { get { return m_kNetwork != null; } }
        /// <summary> The JiangHu season now running (Servers.json); a role of another one is taken into it at login. </summary>
        public static readonly int Season = ServerSettings.Load().Season;

        public GameGateway(AccountStore kStore)
        {
            m_kStore = kStore;
        }

        /// <summary> Server time, in the client's TimerManager unit (milliseconds). </summary>
        public static long Tick
        {
            get { return DateTime.Now.Ticks / 10000; }
        }

        public void Start(IPEndPoint kEndPoint)
        {
            m_kNetwork = new Common.Network();
            m_kNetwork.StartListen(AppType.AT_GameGateway, AppType.AT_Client, NetworkProtocol.TCP, kEndPoint, OnReceive, OnConnect, OnClose);
        }

        public void Update()
        {
            m_kNetwork?.Update();
            UpdateFights();
        }

        public void Stop()
        {
            m_kNetwork?.Dispose();
            m_kNetwork = null;
            m_kOnlineDict.Clear();
        }

        void OnConnect(Session kSession)
        {
            LoggerLib.Info($"game gateway: connect {kSession.Id}");
        }

        void OnClose(Session kSession)
        {
            LoggerLib.Info($"game gateway: close {kSession.Id}");
            if (m_kOnlineDict.TryGetValue(kSession.UID, out Session kOnline) && kOnline == kSession)
            {
                m_kOnlineDict.Remove(kSession.UID);
                FightRoleOffline(kSession.UID);
            }
        }

        async Task OnReceive(Session kSession, AppType kFrom, AppType kTo, short kOpCode, byte[] kBytes, int iOffset, int iCount)
        {
            await Task.CompletedTask;
            BeginRequest(kSession);
            switch ((MessageID)(ushort)kOpCode)
            {
                case MessageID.Client_2_GameServer_ReqLogin:
                    Login(kSession, MG_CG_REQ_LOGIN.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqCreatorRole:
                    CreatorRole(kSession, MG_CG_REQ_CREATOR_ROLE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqHeartBeat:
                    JiangHuRecoverStrength(kSession);
                    kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltHeartBeat, new MG_CG_RLT_HEART_BEAT { Tick = Tick });
                    break;
                case MessageID.Client_2_GameServer_ReqReConnect:
                    ReConnect(kSession, MG_CG_REQ_RE_CONNECT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqErrorStr:
                    LoggerLib.Warn("client error: " + MG_CG_REQ_ERROR_STR.Parser.ParseFrom(kBytes, iOffset, iCount).ClientErrorStr);
                    break;
                case MessageID.Client_2_GameServer_ReqJiangHuWorldInfo:
                    JiangHuWorldInfo(kSession, MG_CG_REQ_JIANGHU_WORLDINFO.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqChooseStartPoint:
                    JiangHuChooseStartPoint(kSession, MG_CG_REQ_CHOOSE_START_POINT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqOccupyPoint:
                    JiangHuOccupyPoint(kSession, MG_CG_REQ_OCCUPY_POINT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqChallengeDiffcultPoint:
                    JiangHuChallengeDiffcultPoint(kSession, MG_CG_REQ_CHALLENGE_DIFFCULT_POINT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqLookPointLordInfo:
                    JiangHuLookPointLordInfo(kSession, MG_CG_REQ_LOOK_POINT_LORD_INFO.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqAttackPointLord:
                    JiangHuAttackPointLord(kSession, MG_CG_REQ_ATTACK_POINT_LORD.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqGiveUpPointLord:
                    JiangHuGiveUpPointLord(kSession, MG_CG_REQ_GIVEUP_POINT_LORD.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqAcceptPointLordReward:
                    JiangHuAcceptPointLordReward(kSession, MG_CG_REQ_ACCEPT_POINT_LORD_REWARD.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqAcceptAllPointLordReward:
                    JiangHuAcceptAllPointLordReward(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqJiangHuLordScoreRank:
                    JiangHuScoreRank(kSession, true);
                    break;
                case MessageID.Client_2_GameServer_ReqJiangHuOccupyScoreRank:
                    JiangHuScoreRank(kSession, false);
                    break;
                case MessageID.Client_2_GameServer_ReqReadJiangHuReport:
                    JiangHuReadReport(kSession, MG_CG_REQ_READ_JIANGHU_REPORT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqAcceptJiangHuReport:
                    JiangHuAcceptReport(kSession, MG_CG_REQ_RECEIVE_JIANGHU_REPORT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqAutoReadJiangHuReport:
                    JiangHuAutoReadReport(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqAutoAcceptJiangHuReport:
                    JiangHuAutoAcceptReport(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqTriggerJiangHuAdventure:
                    JiangHuTriggerAdventure(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqExecuteJiangHuAdventure:
                    JiangHuExecuteAdventure(kSession, MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqChangeFightAura:
                    JiangHuChangeFightAura(kSession, MG_CG_REQ_CHANGE_FIGHT_AURA.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqChangeFightAuraSoft:
                    JiangHuChangeFightAuraSoft(kSession, MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqRecoverHeroHp:
                    JiangHuRecoverHeroHp(kSession, MG_CG_REQ_RECOVER_HERO_HP.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqBugStrength:
                    JiangHuBugStrength(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqSignInDay:
                    JiangHuSignInDay(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqGetShowSkillInfos:
                    JiangHuGetShowSkillInfos(kSession);
                    break;
                case MessageID.Client_2_GameServer_ReqChangeShowSkill:
                    JiangHuChangeShowSkill(kSession, MG_CG_REQ_CHANGE_SHOWSKILL.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_GameServer_ReqChangeBorrowSkill:
                    JiangHuChangeBorrowSkill(kSession, MG_CG_REQ_CHANGE_BORROWSKILL.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                default:
                    if (OnReceiveSocial(kSession, (MessageID)(ushort)kOpCode, kBytes, iOffset, iCount))
                        break;
                    if (OnReceiveCollection(kSession, (MessageID)(ushort)kOpCode, kBytes, iOffset, iCount))
                        break;
                    if (OnReceiveFight(kSession, (MessageID)(ushort)kOpCode, kBytes, iOffset, iCount))
                        break;
                    if (OnReceiveProgress(kSession, (MessageID)(ushort)kOpCode, kBytes, iOffset, iCount))
                        break;
                    if (OnReceiveRecords(kSession, (MessageID)(ushort)kOpCode, kBytes, iOffset, iCount))
                        break;
                    LoggerLib.Warn($"game gateway: no reply for message {(ushort)kOpCode}");
                    break;
            }
        }

        /// <summary>
        /// Gives the account a new game session on this link. A role still playing elsewhere is
        /// told it was logged in from another place, and its link is closed.
        /// </summary>
        void BindRole(Session kSession, Account kAccount)
        {
            if (m_kOnlineDict.TryGetValue(kAccount.RoleID, out Session kOther) && kOther != kSession && kOther.IsValid())
            {
                kOther.UID = 0;
                kOther.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyGameServerError, new MG_CG_NOTIFY_GAME_SERVER_ERROR { ErrorCode = GameError.GeOtherLogin });
                kOther.Disconnect();
            }
            m_kOnlineDict[kAccount.RoleID] = kSession;
            kSession.UID = kAccount.RoleID;
            kAccount.GameSessionID = m_kStore.NewSessionID();
            m_kStore.Save();
        }

        /// <summary>
        /// The login server's session must come with its role. A role not yet made is asked for;
        /// otherwise its assets go first, since the client reads them on the login reply.
        /// </summary>
        void Login(Session kSession, MG_CG_REQ_LOGIN kReq)
        {
            Account kAccount = m_kStore.GetAccountByRole(kReq.RoleID);
            if (kAccount == null || kAccount.LoginSessionID == 0 || kAccount.LoginSessionID != kReq.SessionID)
            {
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLogin, new MG_CG_RLT_LOGIN { IsSuceess = false, RoleID = kReq.RoleID });
                return;
            }
            kAccount.LoginSessionID = 0;
            BindRole(kSession, kAccount);

            Role kRole = m_kStore.GetRole(kAccount.RoleID);
            if (kRole != null)
                SendRoleAsset(kSession, kRole);

            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLogin, new MG_CG_RLT_LOGIN
            {
                IsSuceess = true,
                RoleID = kAccount.RoleID,
                SessionID = kAccount.GameSessionID,
                IsCreatorRole = kRole == null,
            });
        }

        /// <summary>
        /// Only a session logged in for a role that has none yet may create it, with a character
        /// of the character table.
        /// </summary>
        void CreatorRole(Session kSession, MG_CG_REQ_CREATOR_ROLE kReq)
        {
            Config_PlayerCharacter_Object kCharacter = Config_PlayerCharacter.Instance.Get(kReq.CharacterID);
            if (kSession.UID == 0 || m_kStore.GetRole(kSession.UID) != null || kCharacter == null)
            {
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyGameServerError, new MG_CG_NOTIFY_GAME_SERVER_ERROR { ErrorCode = GameError.GeUnknown });
                return;
            }

            Role kRole = new Role
            {
                RoleID = kSession.UID,
                RoleName = kReq.RoleName,
                Seed = new Random().Next(),
                DetailedData = NewRoleDetailedData(kReq.CharacterID),
            };
            m_kStore.AddRole(kRole);

            SendRoleAsset(kSession, kRole);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCreatorRole);
        }

        /// <summary>
        /// Only the account's latest game session may come back on a new link.
        /// </summary>
        void ReConnect(Session kSession, MG_CG_REQ_RE_CONNECT kReq)
        {
            Account kAccount = m_kStore.GetAccountByRole(kReq.RoleID);
            if (kAccount == null || kAccount.GameSessionID == 0 || kAccount.GameSessionID != kReq.OldSessionID)
            {
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltReConnect, new MG_CG_RLT_RE_CONNECT { IsSuceess = false });
                return;
            }

            BindRole(kSession, kAccount);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltReConnect, new MG_CG_RLT_RE_CONNECT
            {
                IsSuceess = true,
                SessionID = kAccount.GameSessionID,
                FightingLogicID = 0,
            });
        }

        /// <summary>
        /// The whole role, with the previous login time; this login becomes the last one. The role
        /// is taken into the running season before it goes, so the client's own season check on it
        /// finds nothing to reset (which would wipe the day's sign-in the login day adds).
        /// </summary>
        void SendRoleAsset(Session kSession, Role kRole)
        {
            ResetUserAsset(kRole.RoleID);
            GetUserAsset(kSession)?.CheckJiangHuSeasonAdd(Season);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyRoleAsset, new MG_CG_NOTIFY_ROLE_ASSET
            {
                RoleName = kRole.RoleName,
                DetailedData = kRole.DetailedData,
                Seed = kRole.Seed,
                Tick = Tick,
                LastLoginTime = kRole.LastLoginTime,
                JiangHuSeasonIndex = kRole.DetailedData.JiangHuSeasonIndex,
            });
            PassLoginDay(kSession, kRole);
            kRole.LastLoginTime = Tick;
            m_kStore.Save();
        }

        /// <summary>
        /// A new role: level 1, every character of the table listed, the chosen one unlocked with
        /// its default skin, every part of the role present and empty, started in the running season.
        /// </summary>
        public static ST_ROLE_DETAILED_DATA NewRoleDetailedData(int iCharacterID)
        {
            ST_ROLE_DETAILED_DATA kData = (ST_ROLE_DETAILED_DATA)NewMessage(typeof(ST_ROLE_DETAILED_DATA), new HashSet<Type>());
            kData.Level = 1;
            kData.CharacterID = iCharacterID;
            foreach (var kPair in Config_PlayerCharacter.Instance.m_kAllObject)
            {
                ST_CHARACTER_ITEM kItem = new ST_CHARACTER_ITEM { CharID = kPair.Key, IsUnLock = kPair.Key == iCharacterID };
                if (kItem.IsUnLock)
                {
                    kItem.UseSkinID = kPair.Value.kSkinList[0];
                    kItem.SkinList.Add(kItem.UseSkinID);
                }
                kData.CharacterItemMap.Add(kPair.Key, kItem);
            }
            UserHelper.FillRoleInfo(kData);
            new UserAsset { m_kRoleDetailedData = kData }.CheckJiangHuSeasonAdd(Season);
            return kData;
        }

        static IMessage NewMessage(Type kType, HashSet<Type> kOpen)
        {
            IMessage kMessage = (IMessage)Activator.CreateInstance(kType);
            kOpen.Add(kType);
            foreach (PropertyInfo kProperty in kType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (kProperty.CanWrite && typeof(IMessage).IsAssignableFrom(kProperty.PropertyType) && !kOpen.Contains(kProperty.PropertyType))
                    kProperty.SetValue(kMessage, NewMessage(kProperty.PropertyType, kOpen));
            }
            kOpen.Remove(kType);
            return kMessage;
        }
    }
}
