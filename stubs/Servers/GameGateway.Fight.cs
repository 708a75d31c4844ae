// Stand-in for the game server's fight: a single fight against the battle field's NPCs, started on
// request; the server keeps its own copy of the fight (the project's FightInstance, from the same
// start message and seed as the client's), moves it to its next state when the state's time is up,
// and sends each state change with the draw of the shared seed the client checks. Each player's
// fight request is checked on the server's copy, applied there and relayed as the notice the
// client's handler applies. When the finish state's time is up the fight ends for the player.
// Score-race rooms: create, join, ready state, kick, exit; matching and its cancel.
using System;
using System.Collections.Generic;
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
                case MessageID.Client_2_GameServer_ReqMatchingScoreRace:
                    if (m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kRoom) && kRoom.RoomOwenerID == kSession.UID)
                    {
                        kRoom.RoomState = ROOM_STATE.RsMatching;
                        kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyMatchingScoreRace, new MG_CG_NOTIFY_MATCHING_SCORERACE { StartTick = Tick });
                    }
                    return true;
                case MessageID.Client_2_GameServer_ReqExitMatchingScoreRace:
                    if (m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kMatchRoom) && kMatchRoom.RoomState == ROOM_STATE.RsMatching)
                    {
                        kMatchRoom.RoomState = ROOM_STATE.RsIdle;
                        kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyExitMatchingScoreRace, new MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE { RoleID = kSession.UID });
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The player against the battle field's NPCs, as many as its role count asks, each NPC
        /// once; a new seed and fight id. The server's copy of the fight starts at once.
        /// </summary>
        void StartSingleFight(Session kSession, MG_CG_REQ_START_SINGLE_FIGHT kReq)
        {
            Config_BattleFields_Object kField = Config_BattleFields.Instance.Get(kReq.BattleID);
            UserAsset kUserAsset = GetUserAsset(kSession);
            if (kField == null || kUserAsset == null || m_kRoleFightDict.ContainsKey(kSession.UID)
                || kField.kFightNPCList == null || kField.iRoleCount - 1 > kField.kFightNPCList.Count)
            {
                Refuse(kSession);
                return;
            }
            Random kRandom = new Random();
            MG_CG_NOTIFY_FIGHT_START kMessage = new MG_CG_NOTIFY_FIGHT_START
            {
                FightLogicID = m_lNextFightLogicID++,
                BattleID = kReq.BattleID,
                Seed = kRandom.Next(0, 10000),
                TickTime = Tick,
                EloScore = kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe,
            };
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

            // Role ids are unique in a fight: an NPC whose id is the player's stays out.
            List<int> kNPCIDList = new List<int>(kField.kFightNPCList);
            kNPCIDList.Remove((int)kUserAsset.m_iRoleID);
            while (kMessage.FightRoleList.Count < kField.iRoleCount)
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
            kFight.m_kPlayerList.Add(kSession.UID);
            kFight.m_kInstance = new FightInstance(kMessage, kField);
            kFight.m_kInstance.Start();
            kFight.m_lStateEndTick = Tick + (long)kFight.m_kInstance.m_kFightState.m_iCountDownTime;
            m_kFightDict[kMessage.FightLogicID] = kFight;
            m_kRoleFightDict[kSession.UID] = kFight;

            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltStartSingleFight, new MG_CG_RLT_START_SINGLE_FIGHT { BattleID = kReq.BattleID });
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyFightStart, kMessage);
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
            SendToWatchers(kFight, kID, kMessage);
        }

        /// <summary>
        /// A state whose time is up moves on to the state it names, with one draw of the shared
        /// seed; a paused (guide) fight waits. After the finish state the fight ends.
        /// </summary>
        void UpdateFights()
        {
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

        void EndFight(ServerFight kFight)
        {
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyExitFight, null);
            FightRecordEnd(kFight);
            foreach (long iRoleID in kFight.m_kPlayerList)
                m_kRoleFightDict.Remove(iRoleID);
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
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitFight);
            SendToFight(kFight, MessageID.GameServer_2_Client_NotifyUserExitFight, kNotice);
            if (kFight.m_kPlayerList.Count == 0)
                m_kFightDict.Remove(kFight.m_kInstance.m_iFightLogicID);
        }

        /// <summary> A new room with its creator as owner and only member; one room a role. </summary>
        void CreatorScoreRaceRoom(Session kSession, MG_CG_REQ_CREATOR_SCORE_RACE_ROOM kReq)
        {
            Role kRole = m_kStore.GetRole(kSession.UID);
            if (kRole == null || m_kRoleRoomDict.ContainsKey(kSession.UID))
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
            kRoom.RoleInfoList.Add(new ST_SCORE_RACE_ROOM_ROLE
            {
                RoleInfo = new ST_LOOK_ROLE_INFO { RoleID = kRole.RoleID, RoleName = kRole.RoleName, IsOnline = true },
                BattleMode = kReq.BattleMode,
            });
            m_kRoleRoomDict[kSession.UID] = kRoom;
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCreatorScoreRaceRoom, new MG_CG_RLT_CREATOR_SCORE_RACE_ROOM { RoomInfo = kRoom });
        }

        /// <summary> Out of the room; the others are told, with the owner passed on if it left. </summary>
        void ExitScoreRaceRoom(Session kSession)
        {
            if (!m_kRoleRoomDict.TryGetValue(kSession.UID, out ST_SCORE_RACE_ROOM kRoom))
            {
                Refuse(kSession);
                return;
            }
            m_kRoleRoomDict.Remove(kSession.UID);
            for (int i = kRoom.RoleInfoList.Count - 1; i >= 0; --i)
                if (kRoom.RoleInfoList[i].RoleInfo.RoleID == kSession.UID)
                    kRoom.RoleInfoList.RemoveAt(i);
            if (kRoom.RoomOwenerID == kSession.UID && kRoom.RoleInfoList.Count > 0)
                kRoom.RoomOwenerID = kRoom.RoleInfoList[0].RoleInfo.RoleID;
            kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitScoreRaceRoom);
            foreach (ST_SCORE_RACE_ROOM_ROLE kOther in kRoom.RoleInfoList)
            {
                if (m_kOnlineDict.TryGetValue(kOther.RoleInfo.RoleID, out Session kOtherSession) && kOtherSession.IsValid())
                    kOtherSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyExitScoreRaceRoom, new MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM { RoleID = kSession.UID, RoomOwenerID = kRoom.RoomOwenerID });
            }
        }
    }
}
