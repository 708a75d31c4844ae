// Stand-in for the game server's fight: a single fight against the battle field's NPCs, started on
// request; the server keeps its own copy of the fight (the project's FightInstance, from the same
// start message and seed as the client's), moves it to its next state when the state's time is up,
// and sends each state change with the draw of the shared seed the client checks. Each player's
// fight request is checked on the server's copy, applied there and relayed as the notice the
// client's handler applies. When the finish state's time is up the fight ends for the player,
// settled on its role as its client settles it.
// Score-race rooms: create, join, ready state, kick, exit; matching and its cancel. A fight quiz
// is checked and applied on the server's copy like the other fight requests.
using System;
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Protocol;

namespace Servers
{
    /// <summary> One fight the server runs: its own instance and the players' sessions. </summary>
    public class ServerFight
    {
        public FightInstance m_kInstance;
        public MG_CG_NOTIFY_FIGHT_START m_kStartMessage;
        public readonly List<long> m_kPlayerList = new List<long>();
        /// <summary> Server tick at which the current state's time is up. </summary>
        public long m_lStateEndTick;
    }

    public partial class GameGateway
    {
        /// <summary> The running fights by fight logic id. </summary>
        public readonly Dictionary<long, ServerFight> m_kFightDict = new Dictionary<long, ServerFight>();
        readonly Dictionary<long, ServerFight> m_kRoleFightDict = new Dictionary<long, ServerFight>();
        readonly Dictionary<long, ST_SCORE_RACE_ROOM> m_kRoleRoomDict = new Dictionary<long, ST_SCORE_RACE_ROOM>();
        long m_lNextFightLogicID = Tick;
        long m_lNextRoomID = 1;
        /// <summary> A matching that runs: a role in no room, or a room; its battle field and start. </summary>
        class ServerMatching
        {
            public long m_iRoleID;
            public ST_SCORE_RACE_ROOM m_kRoom;
            public int m_iBattleID;
            public long m_lStartTick;
        }
        readonly List<ServerMatching> m_kMatchingList = new List<ServerMatching>();
        /// <summary>
        /// Milliseconds a matching waits for other players; with only one account playing none
        /// comes, and the places left are the battle field's NPCs.
        /// </summary>
        const long MATCHING_TIME = 3000;

        bool OnReceiveFight(Session kSession, MessageID kID, byte[] kBytes, int iOffset, int iCount)
        {
            switch (kID)
            {
                case MessageID.Client_2_GameServer_ReqStartSingleFight:
                    StartSingleFight(kSession, MG_CG_REQ_START_SINGLE_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqFightLoaded:
                    return true;
                case MessageID.Client_2_GameServer_ReqPaySkillItem:
                {
                    var kReq = MG_CG_REQ_PAY_SKILL_ITEM.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => f.CheckPaySkillItem(kSession.UID, kReq.TargetPos),
                        (f, t) => { var k = new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = kSession.UID, TargetPos = kReq.TargetPos, TickTime = t }; f.ExecutePaySkillItem(k); return k; },
                        MessageID.GameServer_2_Client_NotifyPaySkillItem);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqUpdateSkillPos:
                {
                    var kReq = MG_CG_REQ_UPDATE_SKILL_POS.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => f.CheckUpdateSkillPos(kSession.UID, kReq.SourcePos, kReq.TargetPos),
                        (f, t) => { var k = new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = kSession.UID, SourcePos = kReq.SourcePos, TargetPos = kReq.TargetPos, TickTime = t }; f.ExecuteUpdateSkillPos(k); return k; },
                        MessageID.GameServer_2_Client_NotifyUpdateSkillPos);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSellSkill:
                {
                    var kReq = MG_CG_REQ_SELL_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => f.CheckSellSkill(kSession.UID, kReq.TargetPos),
                        (f, t) => { var k = new MG_CG_NOTIFY_SELL_SKILL { RoleID = kSession.UID, TargetPos = kReq.TargetPos, TickTime = t }; f.ExecuteSellSkill(k); return k; },
                        MessageID.GameServer_2_Client_NotifySellSkill);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqEnhanceExp:
                    FightAct(kSession, f => f.CheckEnhanceExp(kSession.UID),
                        (f, t) => { var k = new MG_CG_NOTIFY_ENHANCE_ROLE_EXP { RoleID = kSession.UID, TickTime = t }; f.ExecuteEnhanceExp(k); return k; },
                        MessageID.GameServer_2_Client_NotifyEnhanceExp);
                    return true;
                case MessageID.Client_2_GameServer_ReqUpdateShopList:
                    FightAct(kSession, f => f.CheckUpdateShopSkillList(kSession.UID),
                        (f, t) => { var k = new MG_CG_NOTIFY_UPDATE_SHOP_LIST { RoleID = kSession.UID, TickTime = t }; f.ExecuteUpdateShopList(k); return k; },
                        MessageID.GameServer_2_Client_NotifyUpdateShopList);
                    return true;
                case MessageID.Client_2_GameServer_ReqSwitchLockShop:
                {
                    var kReq = MG_CG_REQ_SWITCH_LOCK_SHOP.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => true,
                        (f, t) => { var k = new MG_CG_NOTIFY_SWITCH_LOCK_SHOP { RoleID = kSession.UID, IsSwitchOn = kReq.IsSwitchOn, TickTime = t }; f.ExecuteSwitchLockShop(k); return k; },
                        MessageID.GameServer_2_Client_NotifySwitchLockShop);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSwitchWuXing:
                {
                    var kReq = MG_CG_REQ_SWITCH_WUXING.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => true,
                        (f, t) => { var k = new MG_CG_NOTIFY_SWITCH_WUXING { RoleID = kSession.UID, WuXing = kReq.WuXing, TickTime = t }; f.ExecuteSwitchWuXing(k); return k; },
                        MessageID.GameServer_2_Client_NotifySwitchWuXing);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqSendBigEmoji:
                {
                    var kReq = MG_CG_REQ_SEND_BIGEMOJI.Parser.ParseFrom(kBytes, iOffset, iCount);
                    Role kRole = m_kStore.GetRole(kSession.UID);
                    FightAct(kSession, f => true,
                        (f, t) => new MG_CG_NOTIFY_SEND_BIGEMOJI { RoleID = kSession.UID, RoleName = kRole?.RoleName ?? "", EmojiId = kReq.EmojiId },
                        MessageID.GameServer_2_Client_NotifyExitFightSendBigEmoji);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqPauseFight:
                {
                    var kReq = MG_CG_REQ_PAUSE_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => f.m_kFightType == FIGHT_TYPE.Guide,
                        (f, t) =>
                        {
                            var k = new MG_CG_RLT_PAUSE_FIGHT { IsPause = kReq.IsPause, CutDownTime = (int)f.m_kFightState.m_iCountDownTime };
                            f.ExecuteUserPauseFight(k);
                            return k;
                        },
                        MessageID.GameServer_2_Client_RltPauseFight);
                    return true;
                }
                case MessageID.Client_2_GameServer_ReqExitFight:
                    ExitFight(kSession);
                    return true;
                case MessageID.Client_2_GameServer_ReqCreatorScoreRaceRoom:
                    CreatorScoreRaceRoom(kSession, MG_CG_REQ_CREATOR_SCORE_RACE_ROOM.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqExitScoreRaceRoom:
                    ExitScoreRaceRoom(kSession);
                    return true;
                case MessageID.Client_2_GameServer_ReqJoinScoreRaceRoom:
                    JoinScoreRaceRoom(kSession, MG_CG_REQ_JOIN_SCORE_RACE_ROOM.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqKickScoreRaceRoom:
                    KickScoreRaceRoom(kSession, MG_CG_REQ_KICK_SCORE_RACE_ROOM.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqChangeScoreraceRoomState:
                    ChangeScoreRaceRoomState(kSession, MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqMatchingScoreRace:
                    MatchingScoreRace(kSession, MG_CG_REQ_MATCHING_SCORERACE.Parser.ParseFrom(kBytes, iOffset, iCount));
                    return true;
                case MessageID.Client_2_GameServer_ReqExitMatchingScoreRace:
                    ExitMatchingScoreRace(kSession);
                    return true;
                case MessageID.Client_2_GameServer_ReqFightQuiz:
                {
                    var kReq = MG_CG_REQ_FIGHT_QUIZ.Parser.ParseFrom(kBytes, iOffset, iCount);
                    FightAct(kSession, f => f.CheckFightQuiz(kSession.UID, kReq.SupportRoleID),
                        (f, t) =>
                        {
                            var k = new MG_CG_NOTIFY_FIGHT_QUIZ { QuizInfo = new ST_FIGHT_QUIZ_ITEM { RoleID = kSession.UID, SupportRoleID = kReq.SupportRoleID } };
                            f.ExecuteFightQuiz(k);
                            return k;
                        },
                        MessageID.GameServer_2_Client_NotifyFightQuiz);
                    return true;
                }
            }
            return false;
        }

        /// <summary> The player alone against the battle field's NPCs. </summary>
        void StartSingleFight(Session kSession, MG_CG_REQ_START_SINGLE_FIGHT kReq)
        {
            if (m_kRoleFightDict.ContainsKey(kSession.UID) || !StartFight(new List<Session> { kSession }, kReq.BattleID))
            {
                Refuse(kSession);
                return;
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltStartSingleFight, new MG_CG_RLT_START_SINGLE_FIGHT { BattleID = kReq.BattleID });
        }

        /// <summary>
        /// The players against the battle field's NPCs, as many as its role count asks, each NPC
        /// once; a new seed and fight id. The server's copy of the fight starts at once and each
        /// player gets the start. False if the field has not NPCs enough.
        /// </summary>
        bool StartFight(List<Session> kSessionList, int iBattleID)
        {
            Config_BattleFields_Object kField = Config_BattleFields.Instance.Get(iBattleID);
            List<UserAsset> kUserAssetList = kSessionList.ConvertAll(GetUserAsset);
            if (kField == null || kUserAssetList.Contains(null) || kField.kFightNPCList == null
                || kField.iRoleCount - kSessionList.Count > kField.kFightNPCList.Count)
                return false;
            Random kRandom = new Random();
            MG_CG_NOTIFY_FIGHT_START kMessage = new MG_CG_NOTIFY_FIGHT_START
            {
                FightLogicID = m_lNextFightLogicID++,
                BattleID = iBattleID,
                Seed = kRandom.Next(0, 10000),
                TickTime = Tick,
                EloScore = kUserAssetList[0].m_kRoleDetailedData.ScoreRaceEloScroe,
            };
            List<int> kNPCIDList = new List<int>(kField.kFightNPCList);
            foreach (UserAsset kUserAsset in kUserAssetList)
            {
                ST_FIGHT_ROLE_INFO kPlayer = NewFightRole(kField);
                kPlayer.BaseInfo.RoleID = kUserAsset.m_iRoleID;
                kPlayer.BaseInfo.Name = kUserAsset.m_kRoleName;
                kPlayer.BaseInfo.CharacterID = kUserAsset.m_kRoleDetailedData.CharacterID;
                kPlayer.BaseInfo.CharacterHeadIconID = kUserAsset.m_kRoleDetailedData.CharacterHeadIconID;
                kPlayer.BaseInfo.CharacterFrameID = kUserAsset.m_kRoleDetailedData.CharacterFrameID;
                kPlayer.BaseInfo.Level = kUserAsset.m_kRoleDetailedData.Level;
                kPlayer.BaseInfo.Exp = kUserAsset.m_kRoleDetailedData.Exp;
                kPlayer.BaseInfo.RankScore = kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore;
                kPlayer.BaseInfo.EloScroe = kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe;
                kPlayer.BaseInfo.CharSkinID = kUserAsset.m_kRoleDetailedData.GetUseSkinID();
                kPlayer.IsAutoLineup = kUserAsset.m_kRoleDetailedData.UserSetting?.IsAutoLineUp ?? false;
                if (SkillItemsHelper.TryGetRoleSkillRoleMaxProp(kUserAsset, out var kSkillDict))
                    kPlayer.SkillItemList.Add(kSkillDict.Values);
                kPlayer.RoleType = FIGHT_ROLE_TYPE.FrtFighter;
                kMessage.FightRoleList.Add(kPlayer);
                // Role ids are unique in a fight: an NPC whose id is a player's stays out.
                kNPCIDList.Remove((int)kUserAsset.m_iRoleID);
            }

            while (kMessage.FightRoleList.Count < kField.iRoleCount && kNPCIDList.Count > 0)
            {
                int iIndex = kRandom.Next(0, kNPCIDList.Count);
                Config_FightNPC_Object kNPC = Config_FightNPC.Instance.Get(kNPCIDList[iIndex]);
                kNPCIDList.RemoveAt(iIndex);
                if (kNPC == null)
                    continue;
                ST_FIGHT_ROLE_INFO kRole = NewFightRole(kField);
                kRole.IsAutoLineup = true;
                kRole.BaseInfo.RoleID = kNPC.iID;
                kRole.BaseInfo.Name = kNPC.kName;
                kRole.BaseInfo.CharacterID = kNPC.iID;
                kRole.BaseInfo.CharSkinID = kNPC.iSkinID;
                kRole.BattleFieldSkinID = kNPC.iBattleSkinID;
                kRole.RoleType = FIGHT_ROLE_TYPE.FrtNpc;
                kMessage.FightRoleList.Add(kRole);
            }

            ServerFight kFight = new ServerFight { m_kStartMessage = kMessage };
            kFight.m_kInstance = new FightInstance(kMessage, kField);
            kFight.m_kInstance.Start();
            kFight.m_lStateEndTick = Tick + (long)kFight.m_kInstance.m_kFightState.m_iCountDownTime;
            m_kFightDict[kMessage.FightLogicID] = kFight;
            foreach (Session kSession in kSessionList)
            {
                kFight.m_kPlayerList.Add(kSession.UID);
                m_kRoleFightDict[kSession.UID] = kFight;
            }
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyFightStart, kMessage);
            return true;
        }

        static ST_FIGHT_ROLE_INFO NewFightRole(Config_BattleFields_Object kField)
        {
            return new ST_FIGHT_ROLE_INFO
            {
                BaseInfo = new ST_ROLE_BASE_INFO(),
                MaxHP = kField.iRoleHP,
                DefaultCoin = kField.iDefaultCoin,
                RoundAddExp = kField.iRoundAddExp,
                RoundAddCoin = kField.iRoundAddCoin,
                WinAddCoin = kField.iWinAddCoin,
            };
        }

        /// <summary>
        /// A fight request: checked on the server's copy; if it passes, applied there and the
        /// notice sent to the fight's players, else refused.
        /// </summary>
        void FightAct(Session kSession, Func<FightInstance, bool> kCheck, Func<FightInstance, long, Google.Protobuf.IMessage> kApply, MessageID kNoticeID)
        {
            if (!m_kRoleFightDict.TryGetValue(kSession.UID, out ServerFight kFight) || kFight.m_kInstance.m_kFightState == null
                || !kCheck(kFight.m_kInstance))
            {
                Refuse(kSession);
                return;
            }
            Google.Protobuf.IMessage kNotice = kApply(kFight.m_kInstance, Tick);
            SendToFight(kFight, kNoticeID, kNotice);
        }

        void SendToFight(ServerFight kFight, MessageID kID, Google.Protobuf.IMessage kMessage)
        {
            foreach (long iRoleID in kFight.m_kPlayerList)
            {
                if (m_kOnlineDict.TryGetValue(iRoleID, out Session kSession) && kSession.IsValid())
                {
                    if (kMessage == null)
                        kSession.SendMessage((ushort)kID);
                    else
                        kSession.SendMessage((ushort)kID, kMessage);
                }
            }
            FightMessageSent(kFight, kID, kMessage);
        }

        /// <summary>
        /// A state whose time is up moves on to the state it names, with one draw of the shared
        /// seed; a paused (guide) fight waits. After the finish state the fight ends.
        /// </summary>
        void UpdateFights()
        {
            UpdateMatchings();
            if (m_kFightDict.Count == 0)
                return;
            long lTick = Tick;
            foreach (ServerFight kFight in new List<ServerFight>(m_kFightDict.Values))
            {
                FightInstance kInstance = kFight.m_kInstance;
                if (kInstance.IsPause)
                {
                    kFight.m_lStateEndTick = lTick + (long)kInstance.m_kFightState.m_iCountDownTime;
                    continue;
                }
                if (lTick < kFight.m_lStateEndTick)
                    continue;
                if (kInstance.m_kFightState.m_kNextState == FIGHT_STATE.None)
                {
                    EndFight(kFight);
                    continue;
                }
                MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage = new MG_CG_NOTIFY_NEXT_FIGHT_STATE
                {
                    FightRound = kInstance.m_kFightState.m_kNextState == FIGHT_STATE.Readly ? kInstance.m_iFightRound + 1 : kInstance.m_iFightRound,
                    TickTime = lTick,
                    NextRandomSeed = kInstance.m_kRandomSeed.Next(0, 10000),
                };
                kInstance.ExcuteEnterNextState(kMessage);
                kFight.m_lStateEndTick = lTick + (long)kInstance.m_kFightState.m_iCountDownTime;
                SendToFight(kFight, MessageID.GameServer_2_Client_NotifyEnterNextFightState, kMessage);
            }
        }

        /// <summary>
        /// The fight's end is settled on each player's role as its client settles it (rewards,
        /// record, tasks) and kept.
        /// </summary>
        void EndFight(ServerFight kFight)
        {
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyExitFight, null);
            FightRecordEnd(kFight);
            foreach (long iRoleID in kFight.m_kPlayerList)
            {
                m_kRoleFightDict.Remove(iRoleID);
                FightHelper.ExcuteExitFight(GetRoleAsset(iRoleID), kFight.m_kInstance);
            }
            m_kStore.Save();
            m_kFightDict.Remove(kFight.m_kInstance.m_iFightLogicID);
        }

        /// <summary> Leaving early: the player is out of the fight; the others are told. </summary>
        void ExitFight(Session kSession)
        {
            if (!m_kRoleFightDict.TryGetValue(kSession.UID, out ServerFight kFight))
            {
                Refuse(kSession);
                return;
            }
            MG_CG_NOTIFY_USER_EXIT_FIGHT kNotice = new MG_CG_NOTIFY_USER_EXIT_FIGHT { RoleID = kSession.UID, TickTime = Tick };
            kFight.m_kInstance.ExecuteUserExitFight(kNotice);
            KeepFightRecord(kFight);
            kFight.m_kPlayerList.Remove(kSession.UID);
            m_kRoleFightDict.Remove(kSession.UID);
            FightHelper.ExcuteExitFight(GetRoleAsset(kSession.UID), kFight.m_kInstance);
            m_kStore.Save();
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitFight);
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyUserExitFight, kNotice);
            if (kFight.m_kPlayerList.Count == 0)
                m_kFightDict.Remove(kFight.m_kInstance.m_iFightLogicID);
        }

        /// <summary> Members a room holds at most. </summary>
        const int MAX_ROOM_ROLE_COUNT = 4;

        /// <summary> The room's member whose session it is, as others see it. </summary>
        ST_SCORE_RACE_ROOM_ROLE NewRoomRole(Session kSession, int iBattleMode, bool bIsReady)
        {
            ST_LOOK_ROLE_INFO kInfo = LookRoleInfo(kSession.UID);
            return kInfo == null ? null : new ST_SCORE_RACE_ROOM_ROLE { RoleInfo = kInfo, BattleMode = iBattleMode, IsReady = bIsReady };
        }

        /// <summary> Sends to each member of the room that is online but kSkip. </summary>
        void SendToRoom(ST_SCORE_RACE_ROOM kRoom, MessageID kID, Google.Protobuf.IMessage kMessage, long iSkipRoleID = 0)
        {
            foreach (ST_SCORE_RACE_ROOM_ROLE kRole in kRoom.RoleInfoList)
            {
                if (kRole.RoleInfo.RoleID == iSkipRoleID)
                    continue;
                Session kSession = OnlineSession(kRole.RoleInfo.RoleID);
                if (kSession == null)
                    continue;
                if (kMessage == null)
                    kSession.SendMessage((ushort)kID);
                else
                    kSession.SendMessage((ushort)kID, kMessage);
            }
        }

        /// <summary>
        /// A new room with its creator as owner and only member, ready (the owner starts the
        /// matching); one room a role.
        /// </summary>
        void CreatorScoreRaceRoom(Session kSession, MG_CG_REQ_CREATOR_SCORE_RACE_ROOM kReq)
        {
            ST_SCORE_RACE_ROOM_ROLE kOwner = m_kRoleRoomDict.ContainsKey(kSession.UID) ? null : NewRoomRole(kSession, kReq.BattleMode, true);
            if (kOwner == null)
            {
                Refuse(kSession);
                return;
            }
            ST_SCORE_RACE_ROOM kRoom = new ST_SCORE_RACE_ROOM
            {
                RoomID = m_lNextRoomID++,
                RoomOwenerID = kSession.UID,
                RoomState = ROOM_STATE.RsIdle,
                BattleMode = kReq.BattleMode,
            };
            kRoom.RoleInfoList.Add(kOwner);
            m_kRoleRoomDict[kSession.UID] = kRoom;
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCreatorScoreRaceRoom, new MG_CG_RLT_CREATOR_SCORE_RACE_ROOM { RoomInfo = kRoom });
        }

        /// <summary>
        /// Into an idle room that has a free place, for a role in no room: the joiner gets the
        /// room, the members the new member.
        /// </summary>
        void JoinScoreRaceRoom(Session kSession, MG_CG_REQ_JOIN_SCORE_RACE_ROOM kReq)
        {
            ST_SCORE_RACE_ROOM kRoom = null;
            foreach (ST_SCORE_RACE_ROOM kOther in m_kRoleRoomDict.Values)
                if (kOther.RoomID == kReq.RoomID)
                    kRoom = kOther;
            if (kRoom == null || m_kRoleRoomDict.ContainsKey(kSession.UID) || m_kRoleFightDict.ContainsKey(kSession.UID)
                || kRoom.RoomState != ROOM_STATE.RsIdle || kRoom.RoleInfoList.Count >= MAX_ROOM_ROLE_COUNT)
            {
                Refuse(kSession);
                return;
            }
            ST_SCORE_RACE_ROOM_ROLE kRole = NewRoomRole(kSession, kRoom.BattleMode, false);
            if (kRole == null)
            {
                Refuse(kSession);
                return;
            }
            kRoom.RoleInfoList.Add(kRole);
            m_kRoleRoomDict[kSession.UID] = kRoom;
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltJoinScoreRaceRoom, new MG_CG_RLT_JOIN_SCORE_RACE_ROOM { RoomInfo = kRoom });
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyJoinScoreRaceRoom, new MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM { RoleRoomInfo = kRole }, kSession.UID);
        }

        /// <summary> The owner puts another member out of an idle room; all, the kicked too, are told. </summary>
        void KickScoreRaceRoom(Session kSession, MG_CG_REQ_KICK_SCORE_RACE_ROOM kReq)
        {
            int iIndex = -1;
            if (m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kRoom) && kRoom.RoomOwenerID == kSession.UID
                && kRoom.RoomState == ROOM_STATE.RsIdle && kReq.RoloID != kSession.UID)
                for (int i = 0; i < kRoom.RoleInfoList.Count; ++i)
                    if (kRoom.RoleInfoList[i].RoleInfo.RoleID == kReq.RoloID)
                        iIndex = i;
            if (iIndex < 0)
            {
                Refuse(kSession);
                return;
            }
            MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM kNotice = new MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM { RoleID = kReq.RoloID };
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyKickScoreRaceRoom, kNotice);
            kRoom.RoleInfoList.RemoveAt(iIndex);
            m_kRoleRoomDict.Remove(kReq.RoloID);
        }

        /// <summary>
        /// A member's ready flag and mode; the owner's mode is the room's. All members are told.
        /// </summary>
        void ChangeScoreRaceRoomState(Session kSession, MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE kReq)
        {
            ST_SCORE_RACE_ROOM_ROLE kRole = null;
            if (m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kRoom) && kRoom.RoomID == kReq.RoomID && kRoom.RoomState == ROOM_STATE.RsIdle)
                kRole = kRoom.RoleInfoList.FirstOrDefault(r => r.RoleInfo.RoleID == kSession.UID);
            if (kRole == null)
            {
                Refuse(kSession);
                return;
            }
            kRole.IsReady = kReq.IsReady;
            kRole.BattleMode = kReq.BattleMode;
            if (kRoom.RoomOwenerID == kSession.UID)
                kRoom.BattleMode = kReq.BattleMode;
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyChangeScoreraceRoomState,
                new MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE { RoleID = kSession.UID, IsReady = kReq.IsReady, BattleMode = kRoom.BattleMode });
        }

        /// <summary> Out of the room; the others are told, with the owner passed on if it left. </summary>
        void ExitScoreRaceRoom(Session kSession)
        {
            if (!m_kRoleRoomDict.ContainsKey(kSession.UID))
            {
                Refuse(kSession);
                return;
            }
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitScoreRaceRoom);
            LeaveScoreRaceRoom(kSession.UID);
        }

        void LeaveScoreRaceRoom(long iRoleID)
        {
            if (!m_kRoleRoomDict.TryGetValue(iRoleID, out ST_SCORE_RACE_ROOM kRoom))
                return;
            m_kRoleRoomDict.Remove(iRoleID);
            for (int i = kRoom.RoleInfoList.Count - 1; i >= 0; --i)
                if (kRoom.RoleInfoList[i].RoleInfo.RoleID == iRoleID)
                    kRoom.RoleInfoList.RemoveAt(i);
            if (kRoom.RoomOwenerID == iRoleID && kRoom.RoleInfoList.Count > 0)
                kRoom.RoomOwenerID = kRoom.RoleInfoList[0].RoleInfo.RoleID;
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyExitScoreRaceRoom, new MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM { RoleID = iRoleID, RoomOwenerID = kRoom.RoomOwenerID });
        }

        /// <summary>
        /// A role whose link closed leaves its room and stops its own matching; a fight it is in
        /// goes on without it.
        /// </summary>
        void FightRoleOffline(long iRoleID)
        {
            m_kMatchingList.RemoveAll(m => m.m_iRoleID == iRoleID && m.m_kRoom == null);
            LeaveScoreRaceRoom(iRoleID);
        }

        /// <summary>
        /// Matching starts for a role in no room, or for the room when its owner asks and every
        /// member is ready, on the battle field asked for (none: the first score-race field).
        /// </summary>
        void MatchingScoreRace(Session kSession, MG_CG_REQ_MATCHING_SCORERACE kReq)
        {
            ServerMatching kMatching = new ServerMatching { m_iRoleID = kSession.UID, m_iBattleID = kReq.TargetBattleField, m_lStartTick = Tick };
            if (kMatching.m_iBattleID == 0)
                kMatching.m_iBattleID = Config_BattleFields.Instance.m_kAllObject.Values.First(f => f.iType == (int)FIGHT_TYPE.ScoreRace).iID;
            MG_CG_NOTIFY_MATCHING_SCORERACE kNotice = new MG_CG_NOTIFY_MATCHING_SCORERACE { StartTick = kMatching.m_lStartTick };
            m_kRoleRoomDict.TryGetValue(kSession.UID, out kMatching.m_kRoom);
            ST_SCORE_RACE_ROOM kRoom = kMatching.m_kRoom;
            if (Config_BattleFields.Instance.Get(kMatching.m_iBattleID) == null || m_kRoleFightDict.ContainsKey(kSession.UID)
                || m_kMatchingList.Exists(m => m.m_iRoleID == kSession.UID)
                || kRoom != null && (kRoom.RoomOwenerID != kSession.UID || kRoom.RoomState != ROOM_STATE.RsIdle || kRoom.RoleInfoList.Any(r => !r.IsReady)))
            {
                Refuse(kSession);
                return;
            }
            m_kMatchingList.Add(kMatching);
            if (kRoom == null)
            {
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyMatchingScoreRace, kNotice);
                return;
            }
            kRoom.RoomState = ROOM_STATE.RsMatching;
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyMatchingScoreRace, kNotice);
        }

        /// <summary> Any member stops the matching, for the whole room. </summary>
        void ExitMatchingScoreRace(Session kSession)
        {
            m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kRoom);
            ServerMatching kMatching = m_kMatchingList.Find(m => kRoom != null ? m.m_kRoom == kRoom : m.m_iRoleID == kSession.UID);
            if (kMatching == null)
            {
                Refuse(kSession);
                return;
            }
            m_kMatchingList.Remove(kMatching);
            MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE kNotice = new MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE { RoleID = kSession.UID };
            if (kRoom == null)
            {
                kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyExitMatchingScoreRace, kNotice);
                return;
            }
            kRoom.RoomState = ROOM_STATE.RsIdle;
            SendToRoom(kRoom, MessageID.GameServer_2_Client_NotifyExitMatchingScoreRace, kNotice);
        }

        /// <summary>
        /// A matching whose time is up starts its fight: the room's online members (or the role)
        /// and the battle field's NPCs. The room is idle again.
        /// </summary>
        void UpdateMatchings()
        {
            foreach (ServerMatching kMatching in m_kMatchingList.ToArray())
            {
                if (Tick < kMatching.m_lStartTick + MATCHING_TIME)
                    continue;
                m_kMatchingList.Remove(kMatching);
                List<Session> kSessionList = new List<Session>();
                if (kMatching.m_kRoom == null)
                    kSessionList.Add(OnlineSession(kMatching.m_iRoleID));
                else
                {
                    kMatching.m_kRoom.RoomState = ROOM_STATE.RsIdle;
                    foreach (ST_SCORE_RACE_ROOM_ROLE kRole in kMatching.m_kRoom.RoleInfoList)
                        kSessionList.Add(OnlineSession(kRole.RoleInfo.RoleID));
                }
                kSessionList.RemoveAll(k => k == null);
                if (kSessionList.Count > 0)
                    StartFight(kSessionList, kMatching.m_iBattleID);
            }
        }

        /// <summary>
        /// A line on the servers' console: "hurry" ends the current state of every running fight
        /// at once, so the fight moves on with the next update; "mail NAME TITLE CONTENT ID:COUNT..."
        /// sends a system mail with those items to the role of that name.
        /// </summary>
        public void OnCommand(string kLine)
        {
            string[] kWords = kLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (kLine.Trim() == "hurry")
                foreach (ServerFight kFight in m_kFightDict.Values)
                    kFight.m_lStateEndTick = 0;
            else if (kWords.Length >= 4 && kWords[0] == "mail")
                SendBackstageEmail(kWords[1], kWords[2], kWords[3], kWords.Skip(4));
        }
    }
}
