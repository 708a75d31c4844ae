/*
 * Handles the messages a game server sends to the client, one class per message ID, each
 * registered with a MessageHandler attribute. For most handlers, OnReceive parses the byte range
 * given by offset and count into an instance field, logs and stops if the result is null, and
 * otherwise awaits run. run reads that field and applies it to the singleton managers (NetManager,
 * UserManager, GameManager, UIManager, LogTipsManager), often ending with an EventLib broadcast.
 * The creator-role and single-fight handlers never parse their payload. Login, reconnect and
 * creator-role handling all write the same NetManager and UserManager state, so it ends up as
 * whichever of them ran last.
 */
using System;
using System.Threading.Tasks;
using Common;
using Protocol;

namespace AutoGen {
    /// <summary>
    /// 1141
    /// 服务器给客户端处理脚本
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_NotifyGameServerError)]
    public class GameServer2Client_NotifyGameServerError : IMessageHandler {
        private async Task run(ASession kSession) {
            // Awaiting an already completed task finishes at once, so the rest of run executes
            // synchronously inside the OnReceive call; every run here starts the same way.
            await Task.CompletedTask;

            // Every error code is shown as a tip, whatever its value.
            LogTipsManager.Instance.AddTipsContent(m_kMessage.ErrorCode);

            // 异地登录断连
            if (m_kMessage.ErrorCode == GameError.GeOtherLogin) {
                // Only GeOtherLogin sets this flag; any other error code just shows the tip and
                // leaves the connection state alone.
                NetManager.Instance.EnsureLossOfNetwork = true;
            }
        }

        private MG_CG_NOTIFY_GAME_SERVER_ERROR m_kMessage = new MG_CG_NOTIFY_GAME_SERVER_ERROR();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            // The field is replaced on every receive, so run always reads the message from this
            // call; the initial empty instance is only what the field holds before the first
            // receive.
            m_kMessage = MG_CG_NOTIFY_GAME_SERVER_ERROR.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null) {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 10
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltLogin)]
    public class GameServer2Client_RltLogin : IMessageHandler {
        private async Task run(ASession kSession) {
            await Task.CompletedTask;

            // A failed login returns before the session ID is stored and before any event is
            // broadcast, so listeners hear only of successful logins.
            if (!m_kMessage.IsSuceess) {
                LogTipsManager.Instance.AddTipsContent("登录服务器失败");
                LoggerLib.Error("登录服务器失败");
                return;
            }

            NetManager.Instance.m_iGameSessionID = m_kMessage.SessionID;
            EventLib.Broadcast(GameManager_Event.GameServer2Client_RltLogin, m_kMessage);

            //如果是创建角色，就不走这个流程,直接跳过
            if (m_kMessage.IsCreatorRole) {
                // The creator-role path stops here without resetting the heartbeat countdown or
                // setting m_bIsInit; GameServer2Client_RltCreatorRole makes those same two
                // assignments once the role exists.
                return;
            }

            // Zeroing the countdown together with setting m_bIsInit is the shared initialization
            // step that ends a normal login.
            NetManager.Instance.m_iHearBeartCutDownTime = 0;
            UserManager.Instance.m_bIsInit = true;
        }

        private MG_CG_RLT_LOGIN m_kMessage = new MG_CG_RLT_LOGIN();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_RLT_LOGIN.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null) {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 1132
    /// 回应心跳包消息
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltHeartBeat)]
    public class GameServer2Client_RltHeartBeat : IMessageHandler {
        private async Task run(ASession kSession) {
            await Task.CompletedTask;

            // 更新服务器时间
            TimerManager.Instance.Tick = m_kMessage.Tick;

            // 更新用户角色资产信息
            UserManager.Instance.m_kUserAsset.UpdateCacheAccumulateLoginTime(m_kMessage.Tick, UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime);
            // UpdateCacheAccumulateLoginTime, just above, receives m_iLastHeartRltBeatTime while
            // it still holds the previous heartbeat's tick, so it must run before that field is
            // overwritten at the end of run.
            UserManager.Instance.m_kUserAsset.CheckRecoveryStrength(m_kMessage.Tick);
            UserManager.Instance.m_kUserAsset.CheckUpdateLogicDayTick(m_kMessage.Tick);

            // 设置网络延迟
            NetManager.Instance.NetWorkDelay = m_kMessage.Tick;

            // 记录心跳包回来时间
            UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = m_kMessage.Tick;
        }

        private MG_CG_RLT_HEART_BEAT m_kMessage = new MG_CG_RLT_HEART_BEAT();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_RLT_HEART_BEAT.Parser.ParseFrom(messageBytes, offset, count);

            if (m_kMessage == null) {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 1139 创角完成
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltCreatorRole)]
    public class GameServer2Client_RltCreatorRole : IMessageHandler {
        private async Task run(ASession kSession) {
            await Task.CompletedTask;

            // The same two assignments as the non-creator login path, reached here after role
            // creation instead.
            NetManager.Instance.m_iHearBeartCutDownTime = 0;
            UserManager.Instance.m_bIsInit = true;

            EventLib.Broadcast(GameManager_Event.GameServer2Client_RltCreatorRole);
        }

        /// <summary>
        /// No payload is parsed; the message bytes are ignored and run uses no message fields.
        /// </summary>
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            await run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltReConnect)]
    public class GameServer2Client_RltReConnect : IMessageHandler {
        private async Task run(ASession kSession) {
            await Task.CompletedTask;

            // On success the session and fight IDs are updated only after CheckUserLoginTime
            // returns an empty string.
            if (m_kMessage.IsSuceess) {
                // 重连成功 检查登录时间
                string strContent = UserManager.Instance.CheckUserLoginTime();
                if (strContent != "") {
                    // A non-empty string is shown in a top-layer info window and run returns,
                    // leaving the session ID and fight logic ID from before the reconnect.
                    UIManager.Instance.CreateUI<UIInfoWindow>(UI_LAYOUT.Top, strContent);
                    return;
                }

                NetManager.Instance.m_iGameSessionID = m_kMessage.SessionID;
                UserManager.Instance.m_kUserAsset.m_iFightLogicID = m_kMessage.FightingLogicID;

                //重连回来了，没有战斗返回主界面
                if (m_kMessage.FightingLogicID == 0) {
                    var kState = GameManager.Instance.CurrentGameState;

                    // Main, Jianghu and FightPlayBack are left as they are; any other state, for
                    // example one reached mid-fight, is switched to Main.
                    if (kState != GAME_STATE.Main && kState != GAME_STATE.Jianghu && kState != GAME_STATE.FightPlayBack) {
                        GameManager.Instance.ChangeGameState(GAME_STATE.Main, false);
                    }
                } 
            } else {
                // 重连失败
                LogTipsManager.Instance.AddTipsContent("重连失败...");
                // A failed reconnect shows a tip and then hands off to NetManager's
                // loss-of-network handling.
                NetManager.Instance.NotifyLossOfNetwork();
            }
        }

        private MG_CG_RLT_RE_CONNECT m_kMessage = new MG_CG_RLT_RE_CONNECT();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_RLT_RE_CONNECT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null) {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 1301
    /// 开始单挑
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltStartSingleFight)]
    public class GameServer2Client_RltStartSingleFight : IMessageHandler {
        private async Task run(ASession kSession) {
            // run does nothing and OnReceive parses nothing, so this message is received and
            // dropped.
            await Task.CompletedTask;
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count) {
            await run(kSession);
        }
    }

    /// <summary>
    /// 1302
    /// 创建公平竞技模式
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltCreatorScoreRaceRoom)]
    public class GameServer2Client_RltCreatorScoreRaceRoom : IMessageHandler {
        private async Task run (ASession kSession) {
            await Task.CompletedTask;

            // Creating a room and joining one both store the room through JoinScoreRaceRoom before
            // broadcasting the room info, so both paths leave the same room cache.
            UserManager.Instance.JoinScoreRaceRoom(m_kMessage.RoomInfo);

            EventLib.Broadcast(GameManager_Event.RltCreatorScoreRaceRoom, m_kMessage.RoomInfo);
        }

        private MG_CG_RLT_CREATOR_SCORE_RACE_ROOM m_kMessage = new MG_CG_RLT_CREATOR_SCORE_RACE_ROOM();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_RLT_CREATOR_SCORE_RACE_ROOM.Parser.ParseFrom (messageBytes, offset, count);

            if (m_kMessage == null) {
                LoggerLib.Error ("Logic Error!");
                return;
            }

            await run (kSession);
        }
    }

    /// <summary>
    /// 1303
    /// 加入房间
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltJoinScoreRaceRoom)]
    public class GameServer2Client_RltJoinScoreRaceRoom : IMessageHandler {
        private async Task run (ASession kSession) {
            await Task.CompletedTask;

            UserManager.Instance.JoinScoreRaceRoom(m_kMessage.RoomInfo);

            EventLib.Broadcast(GameManager_Event.RltJoinScoreRaceRoom, m_kMessage.RoomInfo);

            // 不在主界面则切换到主界面
            if(GameManager.Instance.m_kGameState.m_kCurrentState != GAME_STATE.Main) {
                GameManager.Instance.ChangeGameState(GAME_STATE.Main, true);
            }

            // Runs after any state change above, whether or not the state was switched.
            UIManager.Instance.TryClear("UIMainMenu");
        }

        private MG_CG_RLT_JOIN_SCORE_RACE_ROOM m_kMessage = new MG_CG_RLT_JOIN_SCORE_RACE_ROOM();
        public override async Task OnReceive (ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_RLT_JOIN_SCORE_RACE_ROOM.Parser.ParseFrom (messageBytes, offset, count);

            if (m_kMessage == null) {
                LoggerLib.Error ("Logic Error!");
                return;
            }

            await run (kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_NotifyChangeScoreraceRoomState)]
    public class GameServer2Client_NotifyChangeScoreraceRoomState : IMessageHandler {
        private async Task run (ASession kSession) {
            await Task.CompletedTask;

            // 更新战斗模式
            if (UserManager.Instance.m_kScoreRaceRoomCache.BattleMode != m_kMessage.BattleMode) {
                // The battle mode is written to the room cache before the role lookup, so it
                // changes even if the role turns out to be missing.
                UserManager.Instance.m_kScoreRaceRoomCache.BattleMode = m_kMessage.BattleMode;
            }

            // 查找有没有玩家信息
            ST_SCORE_RACE_ROOM_ROLE kRoomRole = null;
            // The loop has no break; if several entries share the RoleID, the last one in the list
            // is the one updated.
            for (int i = 0; i < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count; ++i) {
                var kT = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i];
                if (kT.RoleInfo.RoleID == m_kMessage.RoleID) {
                    kRoomRole = kT;
                }
            }

            // 是否找到玩家信息
            if (kRoomRole == null) {
                // An unknown role logs an error and returns, so no per-role update and no
                // broadcast happen for it.
                LoggerLib.Error(string.Format("房间内找不到玩家信息{0}", m_kMessage.RoleID));
                return;
            }

            // The found entry is changed in place in the cached list, and the broadcast carries
            // the whole message rather than the entry.
            kRoomRole.IsReady = m_kMessage.IsReady;
            kRoomRole.BattleMode = m_kMessage.BattleMode;

            EventLib.Broadcast(GameManager_Event.NotifyChangeScoreraceRoomState, m_kMessage);
        }

        private MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE m_kMessage = new MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE();
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count) {
            m_kMessage = MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null) {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }
}
