/*
 * Handles game-server messages that end, resume or restart a fight, cache fight records, and
 * change the player's name, character, head icon, frame, shown achievements, skins and guide
 * progress. The MessageHandler attribute routes each message ID to one class. In most classes
 * OnReceive parses the bytes into the instance field m_kMessage and then calls run, which reads
 * that field. So the parse must come first, and each new message replaces the previous one. run
 * then applies the data to UserManager.Instance.m_kUserAsset through a helper and often broadcasts
 * an event through EventLib. The fight-exit classes instead reset RoomState, call
 * FightHelper.ExcuteExitFight and move GameManager to its next state.
 */
using UnityEngine;
using System;
using System.Threading.Tasks;
using Common;

namespace AutoGen
{
    /// <summary>
    /// The attribute's source app type, target app type and message ID are what send the
    /// reconnect-fight reply to this class. Every class below follows the same pattern with its own
    /// ID.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltReconnectFight)]
    public class GameServer2Client_RltReconnectFight : IMessageHandler
    {
        /// <summary>
        /// Holds the most recently parsed reply. OnReceive overwrites it before calling run, so the
        /// empty instance created here is only a placeholder until the first message arrives.
        /// </summary>
        Protocol.MG_CG_RLT_RECONNECT_FIGHT m_kMessage = new Protocol.MG_CG_RLT_RECONNECT_FIGHT();
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // Parses only count bytes starting at offset, so the caller can pass a buffer that
            // also holds other data.
            m_kMessage = Protocol.MG_CG_RLT_RECONNECT_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            // run reads m_kMessage rather than taking it as an argument, which is why this call
            // must stay after the assignment above.
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            // Awaiting an already finished task continues straight on in the same call, so run
            // keeps its async signature but does all its work synchronously.
            await Task.CompletedTask;
            // On success the whole reply is broadcast, and the listeners of
            // GameServer2Client_RltReconnectFight act on it. The handler itself changes no client
            // state in this branch.
            if (m_kMessage.Succeed)
            {
                Common.EventLib.Broadcast(GameManager_Event.GameServer2Client_RltReconnectFight,m_kMessage);
            }
            else
            {
                // On failure a tip is queued and the stored fight logic ID is reset to 0, so the
                // user asset holds no fight ID after a reconnect that did not succeed.
                LogTipsManager.Instance.AddTipsContent("对战已结束");
                UserManager.Instance.m_kUserAsset.m_iFightLogicID = 0;
            }
        }
    }
    
    /// <summary>
    /// This reply is handled without a body. OnReceive ignores messageBytes, offset and count and
    /// goes straight to run, so the class has no message field.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltExitFight)]
    public class GameServer2Client_RltExitFight : IMessageHandler
    {
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // With no fight instance there is nothing for ExcuteExitFight to work on. The handler
            // logs and returns before touching room state or game state.
            if (FightManager.Instance.m_kFightInstance == null)
            {
                Common.LoggerLib.Error("找不到战斗实例");
                return;
            }
            // RoomState is set to RsIdle before ExcuteExitFight runs, so any code reached from the
            // helper reads the idle state rather than the old room state.
            UserManager.Instance.RoomState = Protocol.ROOM_STATE.RsIdle;
            FightHelper.ExcuteExitFight(UserManager.Instance.m_kUserAsset, FightManager.Instance.m_kFightInstance);
            //把自己离开的消息广播出去，这样就可以顺带解决重连之后主动请求退出战斗的情况
            Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT kNotifyMessage = new Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT();
            // The exit notice is built locally with this client's own role ID and the current
            // timer tick. It is then passed to the active game state through the same
            // NotifyUserExitFight call that GameServer2Client_NotifyUserExitFight makes with
            // parsed server messages.
            kNotifyMessage.RoleID = UserManager.Instance.RoleLogicID;
            kNotifyMessage.TickTime = TimerManager.Instance.Tick;
            // m_kGameState is read here, before EndGameState(false) runs on the next line.
            GameManager.Instance.m_kGameState.NotifyUserExitFight(kNotifyMessage);
            GameManager.Instance.EndGameState(false);
        }
    }

    /// <summary>
    /// Like the exit reply above, this notice has no body, so OnReceive skips parsing and runs the
    /// handler logic directly.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyExitFight)]
    public class GameServer2Client_NotifyExitFight : IMessageHandler
    {
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            await run(kSession);
        }
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The same guard as in GameServer2Client_RltExitFight. With no fight instance, neither
            // the watcher branch nor the exit path runs.
            if (FightManager.Instance.m_kFightInstance == null)
            {
                Common.LoggerLib.Error("找不到战斗实例");
                return;
            }

            // When m_iFightWatchLogicID is above 0 (for example 1), the client only switches to
            // the FightAccount state. The return then skips the idle room state, ExcuteExitFight
            // and EndGameState below. A value of 0 or less takes the normal exit path.
            if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID > 0)
            {
                GameManager.Instance.ChangeGameState(GAME_STATE.FightAccount, false);
                return;
            }

            // These steps match GameServer2Client_RltExitFight in the same order, but no local
            // exit notice is passed to the game state.
            UserManager.Instance.RoomState = Protocol.ROOM_STATE.RsIdle;
            FightHelper.ExcuteExitFight(UserManager.Instance.m_kUserAsset, FightManager.Instance.m_kFightInstance);
            GameManager.Instance.EndGameState(false);
        }
    }


    /// <summary>
    /// Forwards a server notice that a role left the fight to whatever game state is current, with
    /// no checks or state changes of its own.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyUserExitFight)]
    public class GameServer2Client_NotifyUserExitFight : IMessageHandler
    {
        /// <summary>
        /// Replaced on each receive, and then handed as-is to the game state in run.
        /// </summary>
        Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT m_kMessage = new Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT();

        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }

        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Relies on GameManager having a current game state when this notice arrives, because
            // m_kGameState is used directly.
            GameManager.Instance.m_kGameState.NotifyUserExitFight(m_kMessage);
        }
    }

    /// <summary>
    /// A fight-restart notice moves the client back into the fight-loading state and hands the
    /// restart data to that state.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyFightReStart)]
    public class GameServer2Client_NotifyFightReStart : IMessageHandler
    {
        Protocol.MG_CG_NOTIFY_FIGHT_RE_START m_kMessage = new Protocol.MG_CG_NOTIFY_FIGHT_RE_START();

        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FIGHT_RE_START.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }

        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // ChangeGameState returns the state it switched to. The restart data is passed to that
            // returned object, not to m_kGameState.
            GameStateBase kGameStateBase = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading,true);
            // A null result stops here and the message is dropped. Otherwise the returned state is
            // treated as GameStateFightLoading and Start receives the restart message, so Start
            // only runs after the state change has happened.
            if (kGameStateBase == null)
            {
                return;
            }

            (kGameStateBase as GameStateFightLoading).Start(m_kMessage);
        }
    }


    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltFightRecord)]
    public class GameServer2Client_RltFightRecord : IMessageHandler
    {
        /// <summary>
        /// Holds the last parsed fight-record reply. Only its FightRecordInfo part is used in run.
        /// </summary>
        Protocol.MG_CG_RLT_FIGHT_RECORD m_kMessage = new Protocol.MG_CG_RLT_FIGHT_RECORD();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_FIGHT_RECORD.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // When DetailedData is null, a new empty ST_FIGHT_RECORD_DETAILED_DATA is sent in its
            // place, so CacheFightRecord listeners never get null as the second argument. The
            // first argument is the record's FightLogicID.
            Common.EventLib.Broadcast(UserManager_Event.CacheFightRecord, m_kMessage.FightRecordInfo.FightLogicID, m_kMessage.FightRecordInfo.DetailedData ?? new Protocol.ST_FIGHT_RECORD_DETAILED_DATA());
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeRoleName)]
    public class GameServer2Client_RltChangeRoleName : IMessageHandler
    {
        /// <summary>
        /// Holds the rename reply, whose Success flag decides between the two branches in run.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_ROLE_NAME m_kMessage = new Protocol.MG_CG_RLT_CHANGE_ROLE_NAME();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_ROLE_NAME.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // On failure only a tip is queued. The user asset keeps its old name and no guide
            // request is sent.
            if(!m_kMessage.Success)
                LogTipsManager.Instance.AddTipsContent("重复名称");
            else
            {
                // On success the new name and the IsFree flag are written to the user asset
                // through the helper before any guide check runs.
                UserHelper.ExcuteChangeRoleName(UserManager.Instance.m_kUserAsset, m_kMessage.RoleName, m_kMessage.IsFree);
                //补充一个完成新手引导的步骤
                if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, Protocol.USER_GUIDE_TYPE.UgtFirstChangename))
                {
                    // A new sender is created per request, and its m_kMessage is filled before
                    // Send.
                    Client2GameServer_ReqCompleteGuide_Sender _sender = new Client2GameServer_ReqCompleteGuide_Sender();
                    _sender.m_kMessage.GuideType = Protocol.USER_GUIDE_TYPE.UgtFirstChangename;
                    // The request goes out on the session from NetHelper.GetGameServerSession, not
                    // on the kSession this reply arrived on.
                    _sender.Send(NetHelper.GetGameServerSession());
                }
            }
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeCharacterID)]
    public class GameServer2Client_RltChangeCharacterID : IMessageHandler
    {
        /// <summary>
        /// Holds the character-ID reply. Only CharacterID is read from it.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_CHARACTER_ID m_kMessage = new Protocol.MG_CG_RLT_CHANGE_CHARACTER_ID();
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_CHARACTER_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The new character ID is applied to the user asset, and no event is broadcast.
            UserHelper.ExcuteChangeCharacterID(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterID);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockCharacterHeadIconID)]
    public class GameServer2Client_RltUnLockCharacterHeadIconID : IMessageHandler
    {
        /// <summary>
        /// Holds the head-icon unlock reply, which carries both the icon ID and an asset ID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is updated before the broadcast on the next line, so UIMainStore listeners
            // that read the user asset already see the unlocked icon. The same order is kept by
            // every unlock handler below.
            UserHelper.ExecuteUnLockCharacterHeadIcon(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterHeadIconID, m_kMessage.AssetID);
            // The broadcast carries the same two IDs the helper received, so store UI can match
            // the event to the item it requested.
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockCharacterHeadIconID, m_kMessage.CharacterHeadIconID, m_kMessage.AssetID);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID)]
    public class GameServer2Client_RltChangeCharacterHeadIconID : IMessageHandler
    {
        /// <summary>
        /// Holds the head-icon change reply, which carries only the icon ID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID m_kMessage = new Protocol.MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Only the asset changes here. Unlike the unlock reply, no UIMainStore event is sent.
            UserHelper.ExcuteCharacterHeadIconID(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterHeadIconID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockCharacterFrameID)]
    public class GameServer2Client_RltUnLockCharacterFrameID : IMessageHandler
    {
        /// <summary>
        /// Holds the frame unlock reply, which carries the frame ID and an asset ID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The unlock is applied to the asset first, then RltUnLockCharacterFrameID is
            // broadcast with the same frame and asset IDs.
            UserHelper.ExecuteUnLockCharacterFrame(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterFrameID, m_kMessage.AssetID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockCharacterFrameID, m_kMessage.CharacterFrameID, m_kMessage.AssetID);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeCharacterFrameID)]
    public class GameServer2Client_RltChangeCharacterFrameID : IMessageHandler
    {
        /// <summary>
        /// Holds the frame change reply, which carries only the frame ID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID m_kMessage = new Protocol.MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID();
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Only the asset is updated, and no event follows.
            UserHelper.ExcuteCharacterFrameID(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterFrameID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeShowAchieveID)]
    public class GameServer2Client_RltChangeShowAchieveID : IMessageHandler
    {
        /// <summary>
        /// Holds the shown-achievement reply, which carries a slot Index and a ConfigID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_SHOWACHIEVE_ID m_kMessage = new Protocol.MG_CG_RLT_CHANGE_SHOWACHIEVE_ID();
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_SHOWACHIEVE_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Index and ConfigID are passed straight to the helper, which decides what slot Index
            // refers to in the asset.
            UserHelper.ExcuteChangeShowAchieveID(UserManager.Instance.m_kUserAsset, m_kMessage.Index, m_kMessage.ConfigID);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAddCharacter)]
    public class GameServer2Client_RltAddCharacter : IMessageHandler
    {
        /// <summary>
        /// Holds the add-character reply, which carries only a ConfigID.
        /// </summary>
        Protocol.MG_CG_RLT_ADD_CHARACTER m_kMessage = new Protocol.MG_CG_RLT_ADD_CHARACTER();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ADD_CHARACTER.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Only the asset changes. There is no asset ID and no broadcast, unlike the unlock
            // reply below.
            UserHelper.ExecuteAddCharacter(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockCharacter)]
    public class GameServer2Client_RltUnLockCharacter : IMessageHandler
    {
        /// <summary>
        /// Holds the character unlock reply, which carries a ConfigID and an asset ID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_CHARACTER m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_CHARACTER();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_CHARACTER.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is updated before RltUnLockCharacter is broadcast, and both calls use the
            // same ConfigID and AssetID.
            UserHelper.ExecuteUnLockCharacter(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.AssetID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockCharacter, m_kMessage.ConfigID, m_kMessage.AssetID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockCharacterSkin)]
    public class GameServer2Client_RltUnLockCharacterSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the skin unlock reply, which carries CharID, SkinID and AssetID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_CHARACTER_SKIN m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_CHARACTER_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_CHARACTER_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The helper receives CharID along with SkinID, so the skin is applied to that
            // character's entry in the asset.
            UserHelper.ExecuteUnLockCharacterSkin(UserManager.Instance.m_kUserAsset,m_kMessage.CharID, m_kMessage.SkinID, m_kMessage.AssetID);
            // The event carries only SkinID and AssetID, not CharID, so store listeners identify
            // the skin by SkinID alone.
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockCharacterSkin, m_kMessage.SkinID, m_kMessage.AssetID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeCharacterSkin)]
    public class GameServer2Client_RltChangeCharacterSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the skin change reply, which carries CharID and SkinID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_CHARACTER_SKIN m_kMessage = new Protocol.MG_CG_RLT_CHANGE_CHARACTER_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_CHARACTER_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is updated for CharID first. The event that follows only carries SkinID.
            UserHelper.ExecuteChangeCharacterSkin(UserManager.Instance.m_kUserAsset, m_kMessage.CharID, m_kMessage.SkinID);
            // This broadcast goes to UserHelper_Event rather than UIMainStore_Event, so store
            // listeners of the unlock events do not receive it.
            Common.EventLib.Broadcast(UserHelper_Event.RltChangeCharacterSkin, m_kMessage.SkinID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockBattleFieldSkin)]
    public class GameServer2Client_RltUnLockBattleFieldSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the battlefield-skin unlock reply, which carries SkinID and AssetID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is updated before RltUnLockBattleFieldSkin is broadcast with the same two
            // IDs.
            UserHelper.ExecuteUnLockBattleFieldSkin(UserManager.Instance.m_kUserAsset, m_kMessage.SkinID, m_kMessage.AssetID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockBattleFieldSkin, m_kMessage.SkinID, m_kMessage.AssetID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeBattleFieldSkin)]
    public class GameServer2Client_RltChangeBattleFieldSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the battlefield-skin change reply, which carries only SkinID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN m_kMessage = new Protocol.MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is set to the new battlefield skin before the store event is sent.
            UserHelper.ExecuteChangeBattleFieldSkin(UserManager.Instance.m_kUserAsset, m_kMessage.SkinID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltChangeBattleFieldSkin, m_kMessage.SkinID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockMainSceneSkin)]
    public class GameServer2Client_RltUnLockMainSceneSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the main-scene skin unlock reply, which carries SkinID and AssetID.
        /// </summary>
        Protocol.MG_CG_RLT_UNLOCK_MAINSCENE_SKIN m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_MAINSCENE_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_MAINSCENE_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is updated first, then RltUnLockMainSceneSkin is broadcast with the same
            // IDs.
            UserHelper.ExecuteUnLockMainSceneSkin(UserManager.Instance.m_kUserAsset, m_kMessage.SkinID, m_kMessage.AssetID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltUnLockMainSceneSkin, m_kMessage.SkinID, m_kMessage.AssetID);
        }
    }
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeMainSceneSkin)]
    public class GameServer2Client_RltChangeMainSceneSkin : IMessageHandler
    {
        /// <summary>
        /// Holds the main-scene skin change reply, which carries only SkinID.
        /// </summary>
        Protocol.MG_CG_RLT_CHANGE_MAINSCENE_SKIN m_kMessage = new Protocol.MG_CG_RLT_CHANGE_MAINSCENE_SKIN();

/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_MAINSCENE_SKIN.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // The asset is set to the new main-scene skin before the store event is sent.
            UserHelper.ExecuteChangeMainSceneSkin(UserManager.Instance.m_kUserAsset, m_kMessage.SkinID);
            Common.EventLib.Broadcast(UIMainStore_Event.RltChangeMainSceneSkin, m_kMessage.SkinID);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltCompleteGuide)]
    public class GameServer2Client_RltCompleteGuide : IMessageHandler
    {
        /// <summary>
        /// Holds the guide-completion reply, which carries the GuideType to mark.
        /// </summary>
        Protocol.MG_CG_RLT_COMPLETE_GUIDE m_kMessage = new Protocol.MG_CG_RLT_COMPLETE_GUIDE();
/////////////////////////////////PUBLIC/////////////////////////////////
        public async override Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_COMPLETE_GUIDE.Parser.ParseFrom(messageBytes, offset, count);
            if (null == m_kMessage)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }
            await run(kSession);
        }
/////////////////////////////////PRIVATE/////////////////////////////////
        private async Task run(Common.ASession kSession)
        {
            await Task.CompletedTask;
            // Marks the given guide type as complete in the user asset. This is where a request
            // sent from the rename handler ends up being recorded, and
            // GuideHelper.CheckIsCompleteGuide can then report it as complete.
            GuideHelper.ExcuteCompleteGuide(UserManager.Instance.m_kUserAsset, m_kMessage.GuideType);
        }
    }
}
