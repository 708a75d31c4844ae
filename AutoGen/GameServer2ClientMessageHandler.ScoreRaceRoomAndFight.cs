/*
 * Client-side handlers for game-server messages about score-race rooms, matchmaking, the player's
 * asset snapshot and fight phases. Every handler except the exit-result one first parses its
 * protobuf payload from the given byte slice into its m_kMessage field, logs and stops if that
 * yields null, and then awaits run. The room and matchmaking handlers keep shared state on
 * UserManager.Instance in step: the cached room and its RoleInfoList, RoomState (idle, matching,
 * fighting) and _startMatchTick, with an EventLib broadcast after each change. The role-asset
 * handler rebuilds that state from a full snapshot and then sends a batch of requests back to the
 * server. Most fight handlers only forward the message to GameManager.Instance.m_kGameState, so
 * they depend on the current state object implementing the matching callback.
 */
using Common;
using System;
using System.Threading.Tasks;
using DG.Tweening;


namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyJoinScoreRaceRoom)]
    public class GameServer2Client_NotifyJoinScoreRaceRoom : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            // Awaiting an already completed task does not yield, so all of run executes
            // synchronously within OnReceive before it returns.
            await Task.CompletedTask;

            // With no cached room the join notice is dropped entirely: no tip, no list change and
            // no event.
            if (UserManager.Instance.m_kScoreRaceRoomCache == null)
            {
                return;
            }

            // The tip is built from the joining role's name in the message, and it is shown before
            // the list is changed.
            LogTipsManager.Instance.AddTipsContent("玩家 " + m_kMessage.RoleRoomInfo.RoleInfo.RoleName + " 加入队伍");

            // The entry is appended without checking for duplicates, so a repeated join notice for
            // the same role adds a second entry.
            UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Add(m_kMessage.RoleRoomInfo);
            // Listeners receive the whole role-room info, not just an ID, so they can draw the new
            // member without another lookup.
            EventLib.Broadcast(GameManager_Event.NotifyJoinScoreRaceRoom, m_kMessage.RoleRoomInfo);
        }

        /// <summary>
        /// Starts as an empty message so the field is never null, and each OnReceive replaces it
        /// with the newly parsed one.
        /// </summary>
        Protocol.MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM();
        /// <summary>
        /// Only the slice from offset for count bytes is parsed, so the buffer may hold other data
        /// around this message.
        /// </summary>
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM.Parser.ParseFrom(messageBytes, offset, count);
            // A null parse result logs an error and skips run, leaving the previous message in the
            // field.
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyKickScoreRaceRoom)]
    public class GameServer2Client_NotifyKickScoreRaceRoom : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;

            // Two paths: if the kicked role is the local player, the whole room is left through
            // ExitScoreRaceRoom; otherwise only that member's entry is removed from the cached
            // list.
            if (m_kMessage.RoleID == UserManager.Instance.RoleLogicID)
            {
                UserManager.Instance.ExitScoreRaceRoom();
                LogTipsManager.Instance.AddTipsContent("你已被踢出队伍");
            }
            else
            {
                // Walking backwards keeps RemoveAt from shifting entries not yet visited; the
                // break means only the last matching entry is removed, and an unknown ID removes
                // nothing and shows no tip.
                for (int i = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count - 1; i >= 0; --i)
                {
                    var userInfo = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i].RoleInfo;
                    if (userInfo.RoleID == m_kMessage.RoleID)
                    {
                        LogTipsManager.Instance.AddTipsContent("玩家 " + userInfo.RoleName + " 被踢出队伍");
                        UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.RemoveAt(i);
                        break;
                    }
                }
            }
            // The event fires on both paths with the kicked role's ID, so listeners compare it
            // with the local ID to tell which case happened.
            EventLib.Broadcast(GameManager_Event.NotifyKickScoreRaceRoom, m_kMessage.RoleID);
        }

        Protocol.MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_RltExitScoreRaceRoom)]
    public class GameServer2Client_RltExitScoreRaceRoom : IMessageHandler
    {
        /// <summary>
        /// Reply to the local player's own exit: there is no message field and the payload is never
        /// parsed, because only local state is used.
        /// </summary>
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;

            // Leaves the room locally, then reuses the same event as another member's exit,
            // passing the local RoleLogicID as the leaver.
            UserManager.Instance.ExitScoreRaceRoom();
            EventLib.Broadcast(GameManager_Event.NotifyExitScoreRaceRoom, UserManager.Instance.RoleLogicID);
        }

        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyExitScoreRaceRoom)]
    public class GameServer2Client_NotifyExitScoreRaceRoom : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;

            // The owner ID is overwritten from the message on every exit notice, so when the owner
            // leaves, the room owner becomes whoever the server names.
            UserManager.Instance.m_kScoreRaceRoomCache.RoomOwenerID = m_kMessage.RoomOwenerID;

            // Same backward search as the kick handler: the last entry with the leaving role's ID
            // is removed; an unknown ID changes only the owner.
            for (int i = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count - 1; i >= 0; --i)
            {
                var userInfo = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i].RoleInfo;
                if (userInfo.RoleID == m_kMessage.RoleID)
                {
                    LogTipsManager.Instance.AddTipsContent("玩家 " + userInfo.RoleName + " 退出队伍");
                    UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.RemoveAt(i);
                    break;
                }
            }

            // Broadcast even when no entry matched, carrying the leaver's ID.
            EventLib.Broadcast(GameManager_Event.NotifyExitScoreRaceRoom, m_kMessage.RoleID);
        }

        Protocol.MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM m_kMessage = new Protocol.MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyMatchingScoreRace)]
    public class GameServer2Client_NotifyMatchingScoreRace : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;

            // State and start tick are set together; the tick is the server's StartTick, not a
            // local clock reading.
            UserManager.Instance.RoomState = Protocol.ROOM_STATE.RsMatching;
            UserManager.Instance._startMatchTick = m_kMessage.StartTick;
            // The event payload is the new state, not a role ID.
            EventLib.Broadcast(GameManager_Event.NotifyMatchingScoreRace, Protocol.ROOM_STATE.RsMatching);
        }

        Protocol.MG_CG_NOTIFY_MATCHING_SCORERACE m_kMessage = new Protocol.MG_CG_NOTIFY_MATCHING_SCORERACE();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_MATCHING_SCORERACE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    /// <summary>
    /// Leaving matchmaking resets the state to idle and clears the stored start tick, which the
    /// main menu reads as a running search.
    /// </summary>
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyExitMatchingScoreRace)]
    public class GameServer2Client_NotifyExitMatchingScoreRace : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;

            // A zero start tick pairs with RsIdle, the same rule the role-asset handler uses when
            // it derives RoomState from StartMatchTick.
            UserManager.Instance.RoomState = Protocol.ROOM_STATE.RsIdle;
            UserManager.Instance._startMatchTick = 0;
            // Listeners get the role ID from the message, the only field read from it.
            EventLib.Broadcast(GameManager_Event.NotifyExitMatchingScoreRace, m_kMessage.RoleID);
        }

        Protocol.MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE m_kMessage = new Protocol.MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyRoleAsset)]
    public class GameServer2Client_NotifyRoleAsset : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The server tick is stored first because CheckUpdateLogicDayTick below reads
            // TimerManager.Instance.Tick.
            TimerManager.Instance.Tick = m_kMessage.Tick;
            UserManager.Instance.NotifyUserAsset(m_kMessage);
            // RoomState is derived from the start tick: StartMatchTick 0 gives RsIdle and any
            // other value gives RsMatching; this path never sets RsFighting.
            UserManager.Instance.RoomState = m_kMessage.StartMatchTick != 0 ? Protocol.ROOM_STATE.RsMatching : Protocol.ROOM_STATE.RsIdle;
            // The tick is kept even when zero, so a snapshot with no search clears any stale start
            // tick.
            UserManager.Instance._startMatchTick = m_kMessage.StartMatchTick;

            // When the snapshot has no room, the existing room ID and cache are left unchanged
            // rather than cleared.
            if (m_kMessage.ScoreRaceRoom != null)
            {
                // The message's room object itself becomes the cache that the join, kick and exit
                // handlers edit afterwards.
                UserManager.Instance.m_kUserAsset.m_iRoomID = m_kMessage.ScoreRaceRoom.RoomID;
                UserManager.Instance.m_kScoreRaceRoomCache = m_kMessage.ScoreRaceRoom;
            }

            // These initialisations run only after NotifyUserAsset has stored the new asset.
            AchievementManager.Instance.InitData();
            TDGAManager.Instance.Init();
            // Uses the server tick assigned at the top of run.
            UserManager.Instance.m_kUserAsset.CheckUpdateLogicDayTick(TimerManager.Instance.Tick);
            // The season index comes from the snapshot and is checked against the stored asset.
            UserManager.Instance.m_kUserAsset.CheckJiangHuSeasonAdd(m_kMessage.JiangHuSeasonIndex);



            #region  客户端主动更新
            // Requests go out last, after the asset and room state are updated, so the unlock
            // checks see the new snapshot.
            ClientManualUpdate(kSession);
            #endregion
        }

        /// <summary>
        /// Sends follow-up requests after a snapshot; the chat sync and fight-analysis requests go
        /// through NetHelper.GetGameServerSession, while every per-config request goes through the
        /// session the snapshot arrived on.
        /// </summary>
        void ClientManualUpdate(ASession kSession)
        {
            // A chat sync request for channel CcNone is sent on every snapshot, regardless of
            // asset contents.
            new Client2GameServer_ReqSyncChatMessage_Sender()
            {
                m_kMessage =
                {
                    Channel = Protocol.CHAT_CHANNEL.CcNone,
                }
            }.Send(NetHelper.GetGameServerSession);

            // Sent with default message contents, since no fields are set.
            new Client2GameServer_ReqFightDataAnalyze_Sender()
                .Send(NetHelper.GetGameServerSession);

            // Each character config ID for which CheckAddCharacter returns true on the current
            // asset gets its own add request, so three eligible IDs mean three messages.
            foreach (var kv in Config_PlayerCharacter.Instance.m_kAllObject)
            {
                if (UserHelper.CheckAddCharacter(UserManager.Instance.m_kUserAsset, kv.Key))
                    new Client2GameServer_ReqAddCharacter_Sender()
                    {
                        m_kMessage =
                        {
                            ConfigID = kv.Key
                        }
                    }.Send(kSession);
            }

            // Second pass over the same character configs, this time for unlock; a config ID can
            // trigger both an add and an unlock request.
            foreach (var kv in Config_PlayerCharacter.Instance.m_kAllObject)
            {
                // The trailing 0 is passed as-is to the check, matching the AssetID 0 sent in the
                // asset requests below.
                if (UserHelper.CheckUnLockCharacter(UserManager.Instance.m_kUserAsset, kv.Key, 0))
                {
                    new Client2GameServer_ReqUnLockCharacter_Sender()
                    {
                        m_kMessage =
                        {
                            ConfigID = kv.Key
                        }
                    }.Send(kSession);
                }
            }

            // Head icon configs are filtered by key as well as by the unlock check before a
            // request is built.
            foreach (var kv in Config_PlayerCharacterAsset_HeadIcon.Instance.m_kAllObject)
            {
                //只发送静态头像
                if (kv.Key <= 100000 && UserHelper.CheckUnLockCharacterHeadIcon(UserManager.Instance.m_kUserAsset, kv.Key, 0))
                {
                    // AssetID is sent as 0 for each head icon request.
                    new Client2GameServer_ReqUnLockCharacterHeadIconID_Sender()
                    {
                        m_kMessage =
                        {
                            CharacterHeadIconID = kv.Key,
                            AssetID = 0,
                        }
                    }.Send(kSession);
                }
            }

            // One frame unlock request per frame config the check accepts, each with AssetID 0.
            foreach (var kv in Config_PlayerCharacterAsset_Frame.Instance.m_kAllObject)
            {
                if (UserHelper.CheckUnLockCharacterFrame(UserManager.Instance.m_kUserAsset, kv.Key, 0))
                {
                    new Client2GameServer_ReqUnLockCharacterFrameID_Sender()
                    {
                        m_kMessage =
                        {
                            CharacterFrameID = kv.Key,
                            AssetID = 0,
                        }
                    }.Send(kSession);
                }
            }

            // Battle skin configs follow the same check-then-send pattern, keyed by SkinID.
            foreach (var kv in Config_BattleSkin.Instance.m_kAllObject)
            {
                if (UserHelper.CheckUnLockBattleFieldSkin(UserManager.Instance.m_kUserAsset, kv.Key, 0))
                {
                    new Client2GameServer_ReqUnLockBattleFieldSkin_Sender()
                    {
                        m_kMessage =
                        {
                            SkinID = kv.Key,
                            AssetID = 0,
                        }
                    }.Send(kSession);
                }
            }
            // Main scene skins use their own request type, although the message fields match the
            // battle skin ones.
            foreach (var kv in Config_MainSceneSkin.Instance.m_kAllObject)
            {
                if (UserHelper.CheckUnLockMainSceneSkin(UserManager.Instance.m_kUserAsset, kv.Key, 0))
                {
                    new Client2GameServer_ReqUnLockMainSceneSkin_Sender()
                    {
                        m_kMessage =
                        {
                            SkinID = kv.Key,
                            AssetID = 0,
                        }
                    }.Send(kSession);
                }
            }

            // The biography check takes no extra argument, unlike the other unlock checks, while
            // the request still sends AssetID 0.
            foreach (var kv in Config_Biographies.Instance.m_kAllObject)
            {
                if (UserHelper.CheckUnLockBiographies(UserManager.Instance.m_kUserAsset, kv.Key))
                {
                    new Client2GameServer_ReqUnLockBiographies_Sender()
                    {
                        m_kMessage =
                        {
                            ConfigID = kv.Key,
                            AssetID = 0,
                        }
                    }.Send(kSession);
                }
            }
        }

        /// <summary>
        /// Holds the last parsed snapshot; run reads it throughout, including inside
        /// ClientManualUpdate.
        /// </summary>
        Protocol.MG_CG_NOTIFY_ROLE_ASSET m_kMessage = new Protocol.MG_CG_NOTIFY_ROLE_ASSET();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_ROLE_ASSET.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyFightStart)]
    public class GameServer2Client_NotifyFightStart : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Matchmaking is marked over before any event fires: the start tick is cleared and
            // RoomState becomes RsFighting.
            UserManager.Instance._startMatchTick = 0;
            UserManager.Instance.RoomState = Protocol.ROOM_STATE.RsFighting;

            // EnterFight listeners get the message at once, before the delayed switch to the
            // loading state.
            EventLib.Broadcast(FightEvent.EnterFight, m_kMessage);
            // A DOTween sequence delays the state change without blocking this handler.
            var seq = DOTween.Sequence();
            // The delay is 2 seconds when the current state is Main and 0 otherwise, e.g. from
            // Main the loading state starts about 2 seconds after the broadcast.
            seq.AppendInterval(GameManager.Instance.m_kGameState.m_kCurrentState == GAME_STATE.Main ? 2 : 0);
            // The callback reads m_kMessage when it runs, not when it is queued, because the
            // lambda captures the handler instance rather than a copy of the message.
            seq.AppendCallback(() =>
            {
                // The state is changed first so that the current state object is the loading state
                // when Start is called on it.
                GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading);
                // If no state object exists after the change, Start is skipped.
                if (GameManager.Instance.m_kGameState == null)
                    return;
                (GameManager.Instance.m_kGameState as GameStateFightLoading).Start(m_kMessage);
            });
        }

        /// <summary>
        /// Holds the fight-start message that is broadcast at once and passed to the loading state
        /// after the delay.
        /// </summary>
        Protocol.MG_CG_NOTIFY_FIGHT_START m_kMessage = new Protocol.MG_CG_NOTIFY_FIGHT_START();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyEnterNextFightState)]
    public class GameServer2Client_NotifyEnterNextFightState : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The phase change is handed to whatever state object is current, which decides how to
            // react.
            GameManager.Instance.m_kGameState.NotifyEnterNextFightState(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE m_kMessage = new Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyUpdateShopList)]
    public class GameServer2Client_NotifyUpdateShopList : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The shop list update is forwarded unchanged to the current state; nothing is stored
            // here.
            GameManager.Instance.m_kGameState.NotifyUpdateShopList(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST m_kMessage = new Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyEnhanceExp)]
    public class GameServer2Client_NotifyEnhanceExp : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Experience changes are forwarded to the current state with no local bookkeeping.
            GameManager.Instance.m_kGameState.NotifyEnhanceExp(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP m_kMessage = new Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyPaySkillItem)]
    public class GameServer2Client_NotifyPaySkillItem : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Payment results for skill items go straight to the current state's handler.
            GameManager.Instance.m_kGameState.NotifyPaySkillItem(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM m_kMessage = new Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyUpdateSkillPos)]
    public class GameServer2Client_NotifyUpdateSkillPos : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Skill position updates are forwarded as received.
            GameManager.Instance.m_kGameState.NotifyUpdateSkillPos(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS m_kMessage = new Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifySellSkill)]
    public class GameServer2Client_NotifySellSkill : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Skill sale notices are forwarded to the current state.
            GameManager.Instance.m_kGameState.NotifySellSkill(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_SELL_SKILL m_kMessage = new Protocol.MG_CG_NOTIFY_SELL_SKILL();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifySwitchLockShop)]
    public class GameServer2Client_NotifySwitchLockShop : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Shop lock toggles are forwarded to the current state.
            GameManager.Instance.m_kGameState.NotifySwitchLockShop(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP m_kMessage = new Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifySwitchWuXing)]
    public class GameServer2Client_NotifySwitchWuXing : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // NotifySwitchWuXing on the current state receives the message unchanged.
            GameManager.Instance.m_kGameState.NotifySwitchWuXing(m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_SWITCH_WUXING m_kMessage = new Protocol.MG_CG_NOTIFY_SWITCH_WUXING();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_SWITCH_WUXING.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyExitFightSendBigEmoji)]
    public class GameServer2Client_NotifyExitFightSendBigEmoji : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Unlike the other fight messages, this one is only broadcast as an event and never
            // passed to the game state.
            EventLib.Broadcast(FightEvent.NotifyExitFightSendBigEmoji, m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_SEND_BIGEMOJI m_kMessage = new Protocol.MG_CG_NOTIFY_SEND_BIGEMOJI();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_SEND_BIGEMOJI.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_RltPauseFight)]
    public class GameServer2Client_RltPauseFight : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The pause result is routed to the state's NotifyUserPauseFight callback.
            GameManager.Instance.m_kGameState.NotifyUserPauseFight(m_kMessage);
        }

        Protocol.MG_CG_RLT_PAUSE_FIGHT m_kMessage = new Protocol.MG_CG_RLT_PAUSE_FIGHT();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_PAUSE_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}

namespace AutoGen
{
    [global::Common.MessageHandler(global::Common.AppType.AT_GameServer, global::Common.AppType.AT_Client, (int)global::AutoGen.MessageID.GameServer_2_Client_NotifyFightQuiz)]
    public class GameServer2Client_NotifyFightQuiz : IMessageHandler
    {
        async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The current state handles the quiz before the event is broadcast, so state-side
            // handling always comes first.
            GameManager.Instance.m_kGameState.NotifyFightQuiz(m_kMessage);
            EventLib.Broadcast(FightEvent.NotifyFightQuiz, m_kMessage);
        }

        Protocol.MG_CG_NOTIFY_FIGHT_QUIZ m_kMessage = new Protocol.MG_CG_NOTIFY_FIGHT_QUIZ();
        public override async Task OnReceive(global::Common.ASession kSession,byte[] messageBytes,int offset,int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FIGHT_QUIZ.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
    }
}
