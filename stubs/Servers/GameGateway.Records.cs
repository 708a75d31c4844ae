// Stand-in for the game server's fight records: each fight the server runs is kept in the account
// store when it ends (or when a player leaves it) as its record, the fight's own message list from
// the start message on, which is what the client's playback replays, with each role's final
// standing; a record is handed out by its fight id (fight ids start from the server's start time,
// so they stay apart across restarts). The data analysis counts, over the kept fights' fighters'
// final line-ups, where a skill stood and which skills stood beside it. Watching: the players'
// friends learn the fight they are in; a role joins a running fight as a watcher, gets its
// messages so far and then every message the players get, until it leaves or the fight ends. The
// new-player guide: each completed step is kept in the role's data.
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Protocol;

namespace Servers
{
    public partial class GameGateway
    {
        /// <summary> Each kept fight's fighters' final line-ups (the skill config ids by place), as found. </summary>
        readonly Dictionary<long, List<Dictionary<FIGHT_SKILL_POS, List<int>>>> m_kFightLineUpDict = new Dictionary<long, List<Dictionary<FIGHT_SKILL_POS, List<int>>>>();
        /// <summary> The watchers of each running fight by fight logic id. </summary>
        readonly Dictionary<long, List<long>> m_kFightWatchDict = new Dictionary<long, List<long>>();

        bool OnReceiveRecords(Session kSession, MessageID kID, byte[] kBytes, int iOffset, int iCount)
        {
            switch (kID)
            {
                case MessageID.Client_2_GameServer_ReqCompleteGuide:
                {
                    var kReq = MG_CG_REQ_COMPLETE_GUIDE.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Answer(kSession, u => GuideHelper.CheckCompleteGuide(u, kReq.GuideType), u => GuideHelper.ExcuteCompleteGuide(u, kReq.GuideType),
                        MessageID.GameServer_2_Client_RltCompleteGuide, new MG_CG_RLT_COMPLETE_GUIDE { GuideType = kReq.GuideType });
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqFightRecord:
                    SendFightRecord(kSession, MG_CG_REQ_FIGHT_RECORD.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqFightDataAnalyze:
                    FightDataAnalyze(kSession, MG_CG_REQ_FIGHTDATA_ANALYZE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqEnterWatchFight:
                    EnterWatchFight(kSession, MG_CG_REQ_ENTER_WATCH_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqExitWatchFight:
                    ExitWatchFight(kSession, MG_CG_REQ_EXIT_WATCH_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the fight as it stands: its messages so far and each role's standing. Kept again
        /// (replaced) as long as the fight goes on, so the last keeping holds the whole fight.
        /// </summary>
        void KeepFightRecord(ServerFight kFight)
        {
            FightInstance kInstance = kFight.m_kInstance;
            ST_FIGHT_RECORD_DETAILED_DATA kData = new ST_FIGHT_RECORD_DETAILED_DATA
            {
                BattleId = kInstance.m_iBattleID,
                CreateTickTime = Tick,
            };
            kData.FightMessageList.Add(kInstance.m_kMessageList);

            foreach (FightRoleItem kRole in kInstance.m_kRoleItemDict.Values)
            {
                ST_ROLE_DETAILED_RECORD_ITEM kItem = new ST_ROLE_DETAILED_RECORD_ITEM
                {
                    RoleLogicID = kRole.m_iLogicID,
                    Rank = kRole.m_iRank,
                    Coin = kRole.m_iCoin,
                    Name = kRole.m_kRoleName ?? "",
                    CharacterHeadIconID = kRole.m_iCharHeadIconID,
                    CharacterFrameID = kRole.m_iCharFrameID,
                    Level = kRole.m_kRoleLevel,
                    Exp = kRole.m_kRoleExp,
                    RoleRankScore = kRole.m_iRoleRankScore,
                    RoleRaceRank = kRole.m_iRoleRaceRank,
                    WinRound = kRole.m_iWinRound,
                    LoseRound = kRole.m_iLoseRound,
                    WinningStreak = kRole.m_iWinningStreak,
                    LosingStreak = kRole.m_iLosingStreak,
                };
                kItem.SkillRecordList.Add(MatchFightHelper.GenerateUserFightRecord(kInstance, kRole).SkillRecordList);
                kData.RoleRecordList.Add(kItem);
            }
            m_kStore.m_kFightRecordDict[kInstance.m_iFightLogicID] = new DB_FIGHT_RECORD_INFO { FightLogicID = kInstance.m_iFightLogicID, DetailedData = kData };
            m_kStore.Save();
            m_kFightLineUpDict[kInstance.m_iFightLogicID] = LineUps(kFight.m_kStartMessage, kInstance);
        }

        /// <summary>
        /// The fighters' line-ups as the fight stands (the NPCs' set ones are not counted): the
        /// skill config ids by place.
        /// </summary>
        static List<Dictionary<FIGHT_SKILL_POS, List<int>>> LineUps(MG_CG_NOTIFY_FIGHT_START kStart, FightInstance kInstance)
        {
            List<Dictionary<FIGHT_SKILL_POS, List<int>>> kLineUpList = new List<Dictionary<FIGHT_SKILL_POS, List<int>>>();
            foreach (ST_FIGHT_ROLE_INFO kInfo in kStart.FightRoleList)
            {
                if (kInfo.RoleType != FIGHT_ROLE_TYPE.FrtFighter || !kInstance.m_kRoleItemDict.TryGetValue(kInfo.BaseInfo.RoleID, out FightRoleItem kRole))
                    continue;
                Dictionary<FIGHT_SKILL_POS, List<int>> kLineUp = new Dictionary<FIGHT_SKILL_POS, List<int>>();
                foreach (FightRoleSkillPoint kPoint in kRole.m_kRoleSkillPointList)
                {
                    if (kPoint.m_kSkillItem == null || kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                        continue;
                    if (!kLineUp.TryGetValue(kPoint.m_kSkillPos, out List<int> kPlace))
                        kLineUp.Add(kPoint.m_kSkillPos, kPlace = new List<int>());
                    kPlace.Add(kPoint.m_kSkillItem.m_iConfigID);
                }
                kLineUpList.Add(kLineUp);
            }
            return kLineUpList;
        }

        /// <summary>
        /// A kept fight played through from its record as the playback plays it (each state
        /// change with its draw of the fight's seed); its fighters' final line-ups.
        /// </summary>
        static List<Dictionary<FIGHT_SKILL_POS, List<int>>> ReplayLineUps(DB_FIGHT_RECORD_INFO kRecord)
        {
            var kList = kRecord.DetailedData.FightMessageList;
            MG_CG_NOTIFY_FIGHT_START kStart = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kList[0].FightMessage);
            FightInstance kInstance = new FightInstance(kStart, Config_BattleFields.Instance.Get(kStart.BattleID));
            kInstance.Start();
            for (int i = 1; i < kList.Count; i++)
            {
                Google.Protobuf.ByteString kBytes = kList[i].FightMessage;
                switch (kList[i].MessageType)
                {
                    case FIGHT_MESSAGE_TYPE.FmtNextFightState:
                        kInstance.m_kRandomSeed.Next(0, 10000);
                        kInstance.ExcuteEnterNextState(MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                        kInstance.ExecuteUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                        kInstance.ExecuteEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                        kInstance.ExecutePaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                        kInstance.ExecuteUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtSellSkill:
                        kInstance.ExecuteSellSkill(MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                        kInstance.ExecuteSwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtSwitchWuxing:
                        kInstance.ExecuteSwitchWuXing(MG_CG_NOTIFY_SWITCH_WUXING.Parser.ParseFrom(kBytes));
                        break;
                    case FIGHT_MESSAGE_TYPE.FmtUserExitFight:
                        kInstance.ExecuteUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(kBytes));
                        break;
                }
            }
            return LineUps(kStart, kInstance);
        }

        /// <summary> The fight is over: its record is kept, its watchers let go, the friends told. </summary>
        void FightRecordEnd(ServerFight kFight)
        {
            KeepFightRecord(kFight);
            TellFriendsFightState(kFight, 0);
            m_kFightWatchDict.Remove(kFight.m_kInstance.m_iFightLogicID);
        }

        void SendFightRecord(Session kSession, MG_CG_REQ_FIGHT_RECORD kReq)
        {
            if (kSession.UID == 0 || !m_kStore.m_kFightRecordDict.TryGetValue(kReq.FightLogicID, out DB_FIGHT_RECORD_INFO kRecord))
            {
                Refuse(kSession);
                return;
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltFightRecord, new MG_CG_RLT_FIGHT_RECORD { FightRecordInfo = kRecord });
        }

        /// <summary>
        /// For the skill asked (0: every skill placed): how often it stood in each place of the
        /// kept fights' final line-ups, and the skills that stood in each place beside it.
        /// </summary>
        void FightDataAnalyze(Session kSession, MG_CG_REQ_FIGHTDATA_ANALYZE kReq)
        {
            if (kSession.UID == 0)
            {
                Refuse(kSession);
                return;
            }
            MG_CG_RLT_FIGHTDATA_ANALYZE kRlt = new MG_CG_RLT_FIGHTDATA_ANALYZE();
            foreach (DB_FIGHT_RECORD_INFO kRecord in m_kStore.m_kFightRecordDict.Values)
            {
                if (!m_kFightLineUpDict.TryGetValue(kRecord.FightLogicID, out List<Dictionary<FIGHT_SKILL_POS, List<int>>> kLineUpList))
                    m_kFightLineUpDict[kRecord.FightLogicID] = kLineUpList = ReplayLineUps(kRecord);
                foreach (Dictionary<FIGHT_SKILL_POS, List<int>> kLineUp in kLineUpList)
                {
                    foreach (var kPlace in kLineUp)
                    {
                        foreach (int iConfigID in kPlace.Value)
                        {
                            if (kReq.SkillConfigId != 0 && kReq.SkillConfigId != iConfigID)
                                continue;
                            if (!kRlt.FightDataAnalyze.TryGetValue(iConfigID, out ST_FIGHTDAT_ANALYZE_SKILL_ITEM kItem))
                                kRlt.FightDataAnalyze.Add(iConfigID, kItem = new ST_FIGHTDAT_ANALYZE_SKILL_ITEM());
                            Google.Protobuf.Collections.MapField<int, int> kBeside;
                            switch (kPlace.Key)
                            {
                                case FIGHT_SKILL_POS.DanTian:
                                    ++kItem.PlaceDanTianCount;
                                    kBeside = kItem.DanTianSkillMap;
                                    break;
                                case FIGHT_SKILL_POS.XiaoZhouTian:
                                    ++kItem.PlaceXiaoZhouTianCount;
                                    kBeside = kItem.XiaoZhouTianSkillMap;
                                    break;
                                default:
                                    ++kItem.PlaceDaZhouTianCount;
                                    kBeside = kItem.DaZhouTianSkillMap;
                                    break;
                            }
                            foreach (int iOther in kPlace.Value)
                            {
                                if (iOther == iConfigID)
                                    continue;
                                kBeside.TryGetValue(iOther, out int iCount);
                                kBeside[iOther] = iCount + 1;
                            }
                        }
                    }
                }
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltFightDataAnalyze, kRlt);
        }

        /// <summary>
        /// A role not fighting nor watching may watch a running fight: it gets the fight's messages
        /// so far; the fight's players and watchers are told.
        /// </summary>
        void EnterWatchFight(Session kSession, MG_CG_REQ_ENTER_WATCH_FIGHT kReq)
        {
            Role kRole = m_kStore.GetRole(kSession.UID);
            if (kRole == null || !m_kFightDict.TryGetValue(kReq.FightLogicID, out ServerFight kFight) || m_kRoleFightDict.ContainsKey(kSession.UID)
                || WatchedFight(kSession.UID) != null)
            {
                Refuse(kSession);
                return;
            }
            MG_CG_NOTIFY_ENTER_WATCH_FIGHT kNotice = new MG_CG_NOTIFY_ENTER_WATCH_FIGHT { RoleID = kRole.RoleID, Name = kRole.RoleName ?? "" };
            kFight.m_kInstance.ExecuteRoleEnterWatchList(kNotice);
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyEnterWatchFight, kNotice);

            if (!m_kFightWatchDict.TryGetValue(kReq.FightLogicID, out List<long> kWatchList))
                m_kFightWatchDict.Add(kReq.FightLogicID, kWatchList = new List<long>());
            kWatchList.Add(kSession.UID);
            MG_CG_RLT_ENTER_WATCH_FIGHT kRlt = new MG_CG_RLT_ENTER_WATCH_FIGHT { FightLogicID = kReq.FightLogicID, FightRound = kFight.m_kInstance.m_iFightRound };
            kRlt.FightMessageList.Add(kFight.m_kInstance.m_kMessageList);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltEnterWatchFight, kRlt);
        }

        /// <summary> A watcher leaves the fight it watches; the others are told. </summary>
        void ExitWatchFight(Session kSession, MG_CG_REQ_EXIT_WATCH_FIGHT kReq)
        {
            ServerFight kFight = WatchedFight(kSession.UID);
            Role kRole = m_kStore.GetRole(kSession.UID);
            if (kFight == null || kRole == null)
            {
                Refuse(kSession);
                return;
            }
            long iFightLogicID = kFight.m_kInstance.m_iFightLogicID;
            m_kFightWatchDict[iFightLogicID].Remove(kSession.UID);
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitWatchFight, new MG_CG_RLT_EXIT_WATCH_FIGHT { FightLogicID = iFightLogicID });

            MG_CG_NOTIFY_EXIT_WATCH_FIGHT kNotice = new MG_CG_NOTIFY_EXIT_WATCH_FIGHT { RoleID = kRole.RoleID, Name = kRole.RoleName ?? "" };
            kFight.m_kInstance.ExecuteRoleExitWatchList(kNotice);
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyExitWatchFight, kNotice);
        }

        /// <summary> The running fight the role watches, or null. </summary>
        ServerFight WatchedFight(long iRoleID)
        {
            foreach (var kPair in m_kFightWatchDict)
            {
                if (kPair.Value.Contains(iRoleID) && m_kFightDict.TryGetValue(kPair.Key, out ServerFight kFight))
                    return kFight;
            }
            return null;
        }

        /// <summary>
        /// What the fight's players get, its watchers get too; the start of the fight is told to
        /// the players' friends, so that they may watch.
        /// </summary>
        void FightMessageSent(ServerFight kFight, MessageID kID, Google.Protobuf.IMessage kMessage)
        {
            if (kID == MessageID.GameServer_2_Client_NotifyFightStart)
                TellFriendsFightState(kFight, kFight.m_kInstance.m_iFightLogicID);
            if (!m_kFightWatchDict.TryGetValue(kFight.m_kInstance.m_iFightLogicID, out List<long> kWatchList))
                return;
            foreach (long iRoleID in kWatchList)
            {
                if (m_kOnlineDict.TryGetValue(iRoleID, out Session kSession) && kSession.IsValid())
                {
                    if (kMessage == null)
                        kSession.SendMessage((ushort)kID);
                    else
                        kSession.SendMessage((ushort)kID, kMessage);
                }
            }
        }

        /// <summary> The fight's players' online friends learn the fight they are in (0: none). </summary>
        void TellFriendsFightState(ServerFight kFight, long iFightLogicID)
        {
            foreach (long iRoleID in kFight.m_kPlayerList)
            {
                UserAsset kUserAsset = GetRoleAsset(iRoleID);
                if (kUserAsset == null)
                    continue;
                MG_CG_NOTIFY_FRIEND_FIGHT_STATE kNotice = new MG_CG_NOTIFY_FRIEND_FIGHT_STATE
                {
                    RoleID = iRoleID,
                    FightLogicID = iFightLogicID,
                    Level = kUserAsset.m_kRoleDetailedData.Level,
                    ScoreRaceRankScore = kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore,
                };
                foreach (var kPair in kUserAsset.m_kRoleDetailedData.RelationShipItemMap)
                {
                    if (kPair.Value.CurrentType == RELATIONSHIP_TYPE.RtFriend)
                        OnlineSession(kPair.Key)?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyFriendFightState, kNotice);
                }
            }
        }
    }
}
