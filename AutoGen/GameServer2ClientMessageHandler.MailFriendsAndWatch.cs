/*
 * Applies game-server replies and pushes to the client's local state, covering private chat, mail,
 * looking up and searching players, friend status, spectating fights, daily sign-in and the
 * starting-point choice. Each class is registered through its MessageHandler attribute for one
 * server-to-client message ID. OnReceive parses the payload into the matching protocol type,
 * stores it in m_kMessage and calls run, which reads that field instead of taking a parameter. run
 * first updates data reached through UserManager.Instance or GameManager.Instance, mostly via
 * helper classes, and broadcasts an EventLib event afterwards, so listeners see state that is
 * already updated. Handlers that change item counts wrap the change in AssetItemManager
 * StartNotify and EndNotify.
 */
using Common;

namespace AutoGen
{
    //聊天消息的通知
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyPrivateChatMessage)]
    public class GameServer2Client_NotifyPrivateChatMessage : IMessageHandler
    {
        /// <summary>
        /// Holds the message from the most recent OnReceive. The empty instance created here is
        /// replaced before run reads it, and run has no message parameter, so every path into run
        /// must assign this field first; the same pattern repeats in each handler below.
        /// </summary>
        private Protocol.MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // Parses only the count bytes that start at offset, so the caller's buffer may contain
            // other data around this message.
            m_kMessage = Protocol.MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE.Parser.ParseFrom(messageBytes, offset, count);
            // A null result ends the handler after logging, so no local state is changed and no
            // event goes out.
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            // Awaiting an already completed task continues at once, so the body below runs
            // synchronously inside the OnReceive call.
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The broadcast depends on the helper's result: listeners hear about the chat
                // message only when ReceviedPrivateChat returns true for this user asset, and on
                // false the message produces no event.
                if (RelationShipHelper.ReceviedPrivateChat(UserManager.Instance.m_kUserAsset, m_kMessage.ChatMessage))
                {
                    EventLib.Broadcast(RelationShipHelper_Event.NotifyPrivateChatMessage, m_kMessage.ChatMessage);
                }
            }
        }
    }

    //读取聊天信息
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltReadPrivateChatMessage)]
    public class GameServer2Client_RltReadPrivateChatMessage : IMessageHandler
    {
        private Protocol.MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE m_kMessage = new Protocol.MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The result of TryReadPrivateChat is not checked, so the event below goes out
                // with the same TargetID whether or not the local read changed anything.
                RelationShipHelper.TryReadPrivateChat(UserManager.Instance.m_kUserAsset, m_kMessage.TargetID);
                EventLib.Broadcast(RelationShipHelper_Event.RltReadPrivateChatMessage, m_kMessage.TargetID);
            }
        }
    }

    //发送邮件结果
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltSendEmail)]
    public class GameServer2Client_RltSendEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_SEND_EMAIL m_kMessage = new Protocol.MG_CG_RLT_SEND_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_SEND_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Each map entry pairs a key with an amount that is taken off the local user
                // asset; for example an entry {5: 2} calls the reduce helper with key 5 and amount
                // 2. An empty map reduces nothing, yet the tip below still appears.
                foreach (var kPair in m_kMessage.RewardItemMap)
                {
                    AssetItemsHelper.ExcuteReduceAssetItem(UserManager.Instance.m_kUserAsset, kPair.Key, kPair.Value, true);
                }
                
                // The tip is added only after all deductions have been applied, and it does not
                // depend on how many entries the map held.
                LogTipsManager.Instance.AddTipsContent("邮件已发送");
            }
        }
    }

    //读取邮件信息
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltReadEmail)]
    public class GameServer2Client_RltReadEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_READ_EMAIL m_kMessage = new Protocol.MG_CG_RLT_READ_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_READ_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The index comes from the server reply, and the event carries that same index
                // even though TryReadEmail's result is not checked.
                EmailHelper.TryReadEmail(UserManager.Instance.m_kUserAsset, m_kMessage.EmailIndex);
                EventLib.Broadcast(EmailHelper_Event.RltReadEmail, m_kMessage.EmailIndex);
            }
        }
    }

    //删除邮件消息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltDeleteEmail)]
    public class GameServer2Client_RltDeleteEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_DELETE_EMAIL m_kMessage = new Protocol.MG_CG_RLT_DELETE_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_DELETE_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Deletion uses the EmailIndex returned by the server, and the broadcast below
                // passes the same index after the local list has been updated.
                EmailHelper.TryDeleteEmail(UserManager.Instance.m_kUserAsset, m_kMessage.EmailIndex);

                EventLib.Broadcast(EmailHelper_Event.RltDeleteEmail, m_kMessage.EmailIndex);
                
            }
        }
    }

    //领取邮件消息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptEmail)]
    public class GameServer2Client_RltAcceptEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_RECEIVE_EMAIL m_kMessage = new Protocol.MG_CG_RLT_RECEIVE_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_RECEIVE_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Keep this order: any asset change that should be reported together with the
                // EndNotify text has to happen between StartNotify and EndNotify, and the event is
                // broadcast only after EndNotify.
                AssetItemManager.Instance.StartNotify();

                // Accepts the single mail at EmailIndex; the attachments it grants fall inside the
                // notify bracket opened above.
                EmailHelper.TryAcceptEmail(UserManager.Instance.m_kUserAsset, m_kMessage.EmailIndex);

                AssetItemManager.Instance.EndNotify("领取成功");
                EventLib.Broadcast(EmailHelper_Event.RltAcceptEmail, m_kMessage.EmailIndex);
            }
        }
    }

    //自动领取邮件消息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAutoAcceptEmail)]
    public class GameServer2Client_RltAutoAcceptEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_AUTO_ACCEPT_EMAIL m_kMessage = new Protocol.MG_CG_RLT_AUTO_ACCEPT_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_AUTO_ACCEPT_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                AssetItemManager.Instance.StartNotify();

                // Unlike the single accept, this works on a whole EmailType, and the event that
                // follows carries no argument, so listeners must read the changed mail from the
                // user asset themselves.
                EmailHelper.TryAutoAcceptEmail(UserManager.Instance.m_kUserAsset, m_kMessage.EmailType);

                // The same success text as the single accept is used, so both flows report through
                // the same EndNotify message.
                AssetItemManager.Instance.EndNotify("领取成功");
                EventLib.Broadcast(EmailHelper_Event.RltAutoAcceptEmail);
            }
        }
    }

    //自动删除邮件消息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAutoDeleteEmail)]
    public class GameServer2Client_RltAutoDeleteEmail : IMessageHandler
    {
        private Protocol.MG_CG_RLT_AUTO_DELETE_EMAIL m_kMessage = new Protocol.MG_CG_RLT_AUTO_DELETE_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_AUTO_DELETE_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Works on every mail of EmailType as the helper decides; the broadcast has no
                // payload, so listeners re-read the mail list.
                EmailHelper.TryAutoDeleteEmail(UserManager.Instance.m_kUserAsset, m_kMessage.EmailType);
                EventLib.Broadcast(EmailHelper_Event.RltAutoDeleteEmail);
            }
        }
    }

    //收到远程推送的邮件
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyReceivedEmail)]
    public class GameServer2Client_NotifyReceivedEmail : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_RECEIVED_EMAIL m_kMessage = new Protocol.MG_CG_NOTIFY_RECEIVED_EMAIL();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_RECEIVED_EMAIL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The pushed mail is stored in the user asset before the event fires, so a
                // listener that reads the mail list sees the new item already present.
                EmailHelper.ReceviedEmail(UserManager.Instance.m_kUserAsset,m_kMessage.EmailItem);
                EventLib.Broadcast(EmailHelper_Event.RltNotifyReceivedEmail, m_kMessage.EmailItem);
            }
        }
    }

    //查看角色信息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltLookRole)]
    public class GameServer2Client_RltLookRole : IMessageHandler
    {
        private Protocol.MG_CG_RLT_LOOK_ROLE m_kMessage = new Protocol.MG_CG_RLT_LOOK_ROLE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_LOOK_ROLE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The role info is handed to the chat asset first, which puts it where later
                // friend notifications look it up through GetCacheLookRole.
                UserManager.Instance.m_kChatAsset.OnRltLookRole(m_kMessage.RoleInfo);
                EventLib.Broadcast(RelationShipHelper_Event.RltLookRole, m_kMessage.RoleInfo);
            }
        }
    }


    //搜索角色返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltSearchRole)]
    public class GameServer2Client_RltSearchRole : IMessageHandler
    {
        private Protocol.MG_CG_RLT_SEARCH_ROLE m_kMessage = new Protocol.MG_CG_RLT_SEARCH_ROLE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_SEARCH_ROLE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // A null RoleInfo means the search found no one: the player gets only a tip,
                // nothing is cached and no RltSearchRole event is sent.
                if (m_kMessage.RoleInfo == null)
                {
                    LogTipsManager.Instance.AddTipsContent("没有找到该玩家");
                }
                else
                {
                    UserManager.Instance.m_kChatAsset.OnRltLookRole(m_kMessage.RoleInfo);
                    EventLib.Broadcast(RelationShipHelper_Event.RltSearchRole, m_kMessage.RoleInfo);
                }                
            }
        }
    }

    //随机出来的角色返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltRecommendRoles)]
    public class GameServer2Client_RltRecommendRoles : IMessageHandler
    {
        private Protocol.MG_CG_RLT_RECOMMEND_ROLES m_kMessage = new Protocol.MG_CG_RLT_RECOMMEND_ROLES();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_RECOMMEND_ROLES.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Every recommended role is passed to OnRltLookRole so that later status
                // notifications can find it; an empty list caches nothing but still broadcasts the
                // empty list.
                foreach (Protocol.ST_LOOK_ROLE_INFO kInfo in m_kMessage.RoleInfoList)
                {
                    UserManager.Instance.m_kChatAsset.OnRltLookRole(kInfo);
                }
                EventLib.Broadcast(RelationShipHelper_Event.RltRecommendole, m_kMessage.RoleInfoList);
            }
        }
    }

    //好友上线通知
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyFriendOnlineState)]
    public class GameServer2Client_NotifyFriendOnlineState : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_FRIEND_ONLINE_STATE m_kMessage = new Protocol.MG_CG_NOTIFY_FRIEND_ONLINE_STATE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FRIEND_ONLINE_STATE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Only roles already held by the chat asset are updated; when GetCacheLookRole
                // returns null the notification is dropped without an event.
                Protocol.ST_LOOK_ROLE_INFO look = UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_kMessage.RoleID);
                if (look == null) return;
                // The cached object is changed in place, and LastLoginTime is set from the
                // client's local tick rather than a server value, whether the role went online or
                // offline.
                look.IsOnline = m_kMessage.IsOnline;
                look.LastLoginTime = TimerManager.Instance.GetLocalTick;
                EventLib.Broadcast(RelationShipHelper_Event.NotifyFriendOnlineState, look);
            }
        }
    }

    //好友战斗状态改变通知
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyFriendFightState)]
    public class GameServer2Client_NotifyFriendFightState : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_FRIEND_FIGHT_STATE m_kMessage = new Protocol.MG_CG_NOTIFY_FRIEND_FIGHT_STATE();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FRIEND_FIGHT_STATE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // As with online state, fight-state updates apply only to roles already cached;
                // otherwise the handler returns early.
                Protocol.ST_LOOK_ROLE_INFO look = UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_kMessage.RoleID);
                if (look == null) return;
                // Fight logic ID, level and rank score are written directly onto the cached entry,
                // so any holder of this same object sees the new values before the event is
                // broadcast.
                look.FightLogicID = m_kMessage.FightLogicID;
                look.DetailInfo.Level = m_kMessage.Level;
                look.DetailInfo.ScoreRaceRankScore = m_kMessage.ScoreRaceRankScore;
                EventLib.Broadcast(RelationShipHelper_Event.NotifyFriendFightState, look);
            }
        }
    }

    //好友信息发生变化
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyFriendRoleInfo)]
    public class GameServer2Client_NotifyFriendRoleInfo : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_FRIEND_ROLE_INFO m_kMessage = new Protocol.MG_CG_NOTIFY_FRIEND_ROLE_INFO();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FRIEND_ROLE_INFO.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The chat asset's entry for this RoleID is updated first, and then the score race
                // room cache is patched so both hold the new info.
                UserManager.Instance.m_kChatAsset.UpdateCacheLookRole(m_kMessage.RoleInfo.RoleID, m_kMessage.RoleInfo);
                // The loop has no break, so every room entry with a matching RoleID gets the
                // received RoleInfo assigned, not only the first one.
                for (int i = 0; i < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count; i++)
                {
                    var kTempRole = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i];
                    if (kTempRole.RoleInfo.RoleID == m_kMessage.RoleInfo.RoleID)
                    {
                        kTempRole.RoleInfo = m_kMessage.RoleInfo;
                    }
                }
                // The event passes the RoleID as well as the full info, after both caches have
                // been updated.
                EventLib.Broadcast(RelationShipHelper_Event.NotifyFriendRoleInfoChange, m_kMessage.RoleInfo.RoleID, m_kMessage.RoleInfo);
            }
        }
    }
    
    //进入观战结果
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltEnterWatchFight)]
    public class GameServer2Client_RltEnterWatchFight : IMessageHandler
    {
        private Protocol.MG_CG_RLT_ENTER_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_RLT_ENTER_WATCH_FIGHT();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ENTER_WATCH_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The switch to FightLoading is requested with the flag true; a null result means
                // no state was entered, and the handler returns without starting a load.
                GameStateBase kGameState = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading, true);
                if (kGameState == null) return;
                // The returned state is treated as GameStateFightLoading and receives the whole
                // reply, so the loading state gets all of its data from the message.
                var kLoadState = kGameState as GameStateFightLoading;
                kLoadState.Start(m_kMessage);
            }
        }
    }

    //退出观战结果
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltExitWatchFight)]
    public class GameServer2Client_RltExitWatchFight : IMessageHandler
    {
        private Protocol.MG_CG_RLT_EXIT_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_RLT_EXIT_WATCH_FIGHT();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_EXIT_WATCH_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The reply is acted on only while a watched fight ID is stored (greater than 0);
                // with 0 or a negative value it is ignored entirely and the game state is left as
                // it is.
                if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID > 0)
                {
                    // A mismatch is only logged, and the exit still goes ahead: with a stored ID
                    // of 12 and a reply for 15, the log shows both numbers, the ID is reset to 0
                    // and the game returns to Main.
                    if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID != m_kMessage.FightLogicID)
                    {
                        LoggerLib.Error($"战斗不匹配{UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID} {m_kMessage.FightLogicID}");
                    }
                    // The ID is cleared before the state change, so anything that runs during the
                    // switch to Main sees that no fight is being watched.
                    UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID = 0;
                    GameManager.Instance.ChangeGameState(GAME_STATE.Main, false);
                }                
            }
        }
    }

    //有观战进入
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyEnterWatchFight)]
    public class GameServer2Client_NotifyEnterWatchFight : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The current game state object handles the new spectator first, and the broadcast
                // to other listeners follows.
                GameManager.Instance.m_kGameState.NotifyEnterWatchFight(m_kMessage);
                EventLib.Broadcast(FightEvent.NotifyEnterWatchFight, m_kMessage);
            }
        }
    }

    //有观战退出
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyExitWatchFight)]
    public class GameServer2Client_NotifyExitWatchFight : IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT m_kMessage = new Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // Mirrors the enter notification: the current game state is told first, then the
                // same message is broadcast.
                GameManager.Instance.m_kGameState.NotifyExitWatchFight(m_kMessage);
                EventLib.Broadcast(FightEvent.NotifyExitWatchFight, m_kMessage);
            }
        }
    }

    //请求日常签到返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltSignInDay)]
    public class GameServer2Client_RltSignInDay : IMessageHandler
    {
        /// <summary>
        /// This handler has no message field and does not parse the payload; messageBytes, offset
        /// and count are ignored, and the arrival of the reply alone triggers the local sign-in.
        /// </summary>
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                AssetItemManager.Instance.StartNotify();

                // The sign-in is applied to the local user asset between the notify calls, so any
                // items it grants are reported with the "每日签到" text.
                JiangHuHelper.ExecuteAutoSignDay(UserManager.Instance.m_kUserAsset);

                AssetItemManager.Instance.EndNotify("每日签到");
                // The event carries no data; listeners read the updated sign-in state from the
                // user asset.
                EventLib.Broadcast(JiangHuHelper_Event.RltSignInDay);
            }
        }
    }

    //设置江湖起点结果返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChooseStartPoint)]
    public class GameServer2Client_RltChooseStartPoint : IMessageHandler
    {
        private Protocol.MG_CG_RLT_CHOOSE_START_POINT m_kMessage = new Protocol.MG_CG_RLT_CHOOSE_START_POINT();
        public override async System.Threading.Tasks.Task OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHOOSE_START_POINT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await this.run(kSession);
        }
        private async System.Threading.Tasks.Task run(Common.ASession kSession)
        {
            await System.Threading.Tasks.Task.CompletedTask;
            {
                // The chosen ConfigID is stored as the start point before the connect point is
                // added, so both writes are complete by the time the event fires.
                UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuStartPointID = m_kMessage.ConfigID;
                //开启该接口后为角色赋予该接入点
                JiangHuHelper.AddConnectPointItem(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID);
                
                // The whole reply message is broadcast, not just the ConfigID, so listeners get
                // the same fields this handler used.
                EventLib.Broadcast(JiangHuHelper_Event.RltChooseStartPoint, m_kMessage );
            }
        }
    }

}
