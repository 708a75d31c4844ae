/*
 * Takes a 16-bit operation code from the game server and calls one generated message handler for
 * it. The code is cast to AutoGen.MessageID, the switch picks the case with that value, and the
 * case builds the matching AutoGen handler and awaits its OnReceive with the session and the
 * unchanged byte window (messageBytes, offset, count). The only shared state is the static
 * instance behind Instance, and the switch keeps nothing between calls. Every case awaits its
 * handler, so the Task returned to the caller finishes only when the chosen handler's Task
 * finishes, and an exception from a handler comes out through that Task. A code with no case is
 * logged, and the default branch then ends the session.
 */
using System;
using Common;

/// <summary>
/// Routes each game-server message to the generated handler whose type name matches the operation
/// code. One instance serves all sessions; it holds no per-message state, because every case builds
/// a fresh handler.
/// </summary>
public class StaticGameServer2ClientMessageHandler
{
    #region singleton
    /// <summary>
    /// Holds the single router object. It is null until Instance is first read, and no shown code
    /// sets it back to null or replaces it.
    /// </summary>
    private static StaticGameServer2ClientMessageHandler m_kInstance;
    /// <summary>
    /// Lazily created on first access. Every later access returns that same instance until the
    /// process ends.
    /// </summary>
    public static StaticGameServer2ClientMessageHandler Instance
    {
        // On the first read m_kInstance is null, so the right side of ?? runs: it creates and
        // stores the object, and the assignment expression yields that same object as the result.
        // On a second read the field is not null, so ?? returns it without running the right side.
        get { return m_kInstance ?? (m_kInstance = new StaticGameServer2ClientMessageHandler()); }
    }
    #endregion

    /// 网络消息处理
    /// <param name="kSession">网络会话</param>
    /// <param name="kOpCode">消息操作码</param>
    /// <param name="messageBytes">消息数据</param>
    /// <param name="offset">数据偏移量</param>
    /// <param name="count">数据长度</param>
    public async System.Threading.Tasks.Task OnReceive(ASession kSession, AppType kSourceAppType, AppType kTargetAppType, Int16 kOpCode, byte[] messageBytes, int offset, int count)
    {
        // The cast from Int16 never fails. A code with no matching enum member falls through to
        // the default branch instead of throwing.
        switch ((AutoGen.MessageID)kOpCode)
        {
            // 通知错误码，服务器主动发来的 ErrorCode
            case AutoGen.MessageID.GameServer_2_Client_NotifyGameServerError:
                {
                    // A fresh handler object per message, so no decoded data carries over between
                    // messages. Awaiting it means this task completes only after the handler has
                    // finished.
                    await new AutoGen.GameServer2Client_NotifyGameServerError().OnReceive(kSession, messageBytes, offset, count);
                    // C# does not allow control to fall from one non-empty switch section into the
                    // next, so each section needs this break or another jump. Deleting it causes a
                    // compile error, not a silent fall-through into the next case.
                    break;
                }
                
            // 登录
            case AutoGen.MessageID.GameServer_2_Client_RltLogin:
                {
                    // Game-server login result. It is separate from the login-server login result
                    // handled in StaticLoginServer2ClientMessageHandler, which has its own id,
                    // LoginServer_2_Client_RltLogin.
                    await new AutoGen.GameServer2Client_RltLogin().OnReceive(kSession, messageBytes, offset, count);
                    // If this handler throws, control never reaches the break. The exception is
                    // captured in the Task this method returns and reaches whoever awaits it. No
                    // disconnect happens here, unlike in the default branch.
                    break;
                }
                // 心跳请求
            case AutoGen.MessageID.GameServer_2_Client_RltHeartBeat:
                {
                    // Heartbeat reply. It goes through the same awaited path as every other
                    // message, so it is handled in order with them.
                    await new AutoGen.GameServer2Client_RltHeartBeat().OnReceive(kSession, messageBytes, offset, count);
                    // This case records nothing about when the heartbeat arrived. It only builds
                    // and awaits the handler, so any timing work lives outside this switch.
                    break;
                }
                // 创建角色
            case AutoGen.MessageID.GameServer_2_Client_RltCreatorRole:
                {
                    // The handler gets the same array object the caller passed, not a copy, along
                    // with offset and count. For example, offset 6 and count 20 mean the message
                    // occupies messageBytes[6] through messageBytes[25].
                    await new AutoGen.GameServer2Client_RltCreatorRole().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }

            // 断线重连
            case AutoGen.MessageID.GameServer_2_Client_RltReConnect:
                {
                    // This member is spelled ReConnect with a capital C, while the fight variant
                    // below uses Reconnect. Identifiers are case-sensitive, so each name must be
                    // written exactly as AutoGen declares it.
                    await new AutoGen.GameServer2Client_RltReConnect().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 用户资产通知
            case AutoGen.MessageID.GameServer_2_Client_NotifyRoleAsset:
                {
                    // Every case creates its handler with a parameterless constructor. Each
                    // AutoGen handler type listed here must therefore expose an accessible one, or
                    // this file will not compile.
                    await new AutoGen.GameServer2Client_NotifyRoleAsset().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }

            // Reconnect-to-fight result. It is routed independently of GameServer_2_Client_RltReConnect above; the
            // two are different codes with different handlers.
            case AutoGen.MessageID.GameServer_2_Client_RltReconnectFight:
                {
                    await new AutoGen.GameServer2Client_RltReconnectFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                
            // Single-player fight start result.
            case AutoGen.MessageID.GameServer_2_Client_RltStartSingleFight:
                {
                    // Only kOpCode selects the handler. The router reads none of messageBytes, so
                    // checking the payload against offset and count is left to each handler.
                    await new AutoGen.GameServer2Client_RltStartSingleFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 赛季赛房间创建
            case AutoGen.MessageID.GameServer_2_Client_RltCreatorScoreRaceRoom:
                {
                    // Creating, joining, leaving and kicking in a season-race room each have their
                    // own code and case. This switch makes no link between them; each message is
                    // one separate dispatch.
                    await new AutoGen.GameServer2Client_RltCreatorScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 加入赛季赛房间
            case AutoGen.MessageID.GameServer_2_Client_RltJoinScoreRaceRoom:
                {
                    await new AutoGen.GameServer2Client_RltJoinScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知房间改变状态 开始匹配 取消匹配
            case AutoGen.MessageID.GameServer_2_Client_NotifyChangeScoreraceRoomState:
                {
                    await new AutoGen.GameServer2Client_NotifyChangeScoreraceRoomState().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知有玩家加入房间
            case AutoGen.MessageID.GameServer_2_Client_NotifyJoinScoreRaceRoom:
                {
                    await new AutoGen.GameServer2Client_NotifyJoinScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知房主T人
            case AutoGen.MessageID.GameServer_2_Client_NotifyKickScoreRaceRoom:
                {
                    // The kick notice has its own code. Removing this case would send such
                    // messages to the default branch, which disconnects the session instead of
                    // skipping the message.
                    await new AutoGen.GameServer2Client_NotifyKickScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 退出赛季赛房间
            case AutoGen.MessageID.GameServer_2_Client_RltExitScoreRaceRoom:
                {
                    await new AutoGen.GameServer2Client_RltExitScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知房间的玩家退出房间
            case AutoGen.MessageID.GameServer_2_Client_NotifyExitScoreRaceRoom:
                {
                    // The result of one's own exit and the notice that another player left are two
                    // codes with two handlers. Every handler here has the same OnReceive
                    // signature, so swapping the handler classes between these cases would still
                    // compile. Check each pairing by its name.
                    await new AutoGen.GameServer2Client_NotifyExitScoreRaceRoom().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知赛季赛匹配成功
            case AutoGen.MessageID.GameServer_2_Client_NotifyMatchingScoreRace:
                {
                    // The router itself changes no session state when a match succeeds. It only
                    // awaits this handler, and whatever follows a match is up to that handler.
                    await new AutoGen.GameServer2Client_NotifyMatchingScoreRace().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知房间的玩家退出匹配
            case AutoGen.MessageID.GameServer_2_Client_NotifyExitMatchingScoreRace:
                {
                    await new AutoGen.GameServer2Client_NotifyExitMatchingScoreRace().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 跃迁开始
            case AutoGen.MessageID.GameServer_2_Client_NotifyFightStart:
                {
                    // Fight start and the next-state notice below are separate codes. Each one is
                    // dispatched on its own, in the order the messages are passed in.
                    await new AutoGen.GameServer2Client_NotifyFightStart().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 跃迁完毕
            case AutoGen.MessageID.GameServer_2_Client_NotifyEnterNextFightState:
                {
                    await new AutoGen.GameServer2Client_NotifyEnterNextFightState().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                
                // 通知 更新商店列表
            case AutoGen.MessageID.GameServer_2_Client_NotifyUpdateShopList:
                {
                    // The shop and skill-slot cases below form a block of in-fight notices. Where
                    // a case sits in the switch has no effect, because C# matches a case by value
                    // and not by position, so a new case can go anywhere.
                    await new AutoGen.GameServer2Client_NotifyUpdateShopList().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 获得经验
            case AutoGen.MessageID.GameServer_2_Client_NotifyEnhanceExp:
                {
                    // A new handler object is created even for a small notice like this. Nothing
                    // here keeps a reference to it, so it becomes unreachable once its awaited
                    // OnReceive finishes and the case breaks.
                    await new AutoGen.GameServer2Client_NotifyEnhanceExp().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 购买技能物品
            case AutoGen.MessageID.GameServer_2_Client_NotifyPaySkillItem:
                {
                    await new AutoGen.GameServer2Client_NotifyPaySkillItem().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 更新装备栏技能
            case AutoGen.MessageID.GameServer_2_Client_NotifyUpdateSkillPos:
                {
                    await new AutoGen.GameServer2Client_NotifyUpdateSkillPos().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 出售技能
            case AutoGen.MessageID.GameServer_2_Client_NotifySellSkill:
                {
                    await new AutoGen.GameServer2Client_NotifySellSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 锁定商店
            case AutoGen.MessageID.GameServer_2_Client_NotifySwitchLockShop:
                {
                    await new AutoGen.GameServer2Client_NotifySwitchLockShop().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 转换金木水火土
            case AutoGen.MessageID.GameServer_2_Client_NotifySwitchWuXing:
                {
                    await new AutoGen.GameServer2Client_NotifySwitchWuXing().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知 发送表情
            case AutoGen.MessageID.GameServer_2_Client_NotifyExitFightSendBigEmoji:
                {
                    await new AutoGen.GameServer2Client_NotifyExitFightSendBigEmoji().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送退出战斗的通知
            case AutoGen.MessageID.GameServer_2_Client_NotifyUserExitFight:
                {
                    await new AutoGen.GameServer2Client_NotifyUserExitFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 通知匹配服务器退出战斗
            case AutoGen.MessageID.GameServer_2_Client_NotifyExitFight:
                {
                    // The user-exit notice above, this exit notice and the exit result below are
                    // three separate codes. Receiving one runs only its own handler; nothing in
                    // this switch triggers the other two.
                    await new AutoGen.GameServer2Client_NotifyExitFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 退出战斗
            case AutoGen.MessageID.GameServer_2_Client_RltExitFight:
                {
                    await new AutoGen.GameServer2Client_RltExitFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 暂停 继续游戏
            case AutoGen.MessageID.GameServer_2_Client_RltPauseFight:
                {
                    await new AutoGen.GameServer2Client_RltPauseFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知自动答题义务
            case AutoGen.MessageID.GameServer_2_Client_NotifyFightQuiz:
                {
                    await new AutoGen.GameServer2Client_NotifyFightQuiz().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 推送重加载战斗
            case AutoGen.MessageID.GameServer_2_Client_NotifyFightReStart:
                {
                    await new AutoGen.GameServer2Client_NotifyFightReStart().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 战斗记录列表
            case AutoGen.MessageID.GameServer_2_Client_RltFightRecord:
                {
                    // count is passed on as received. The switch does no length check of its own,
                    // whatever its value.
                    await new AutoGen.GameServer2Client_RltFightRecord().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改游戏名
            case AutoGen.MessageID.GameServer_2_Client_RltChangeRoleName:
                {
                    await new AutoGen.GameServer2Client_RltChangeRoleName().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改角色的头像ID
            case AutoGen.MessageID.GameServer_2_Client_RltChangeCharacterID:
                {
                    await new AutoGen.GameServer2Client_RltChangeCharacterID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取新的角色
            case AutoGen.MessageID.GameServer_2_Client_RltAddCharacter:
                {
                    await new AutoGen.GameServer2Client_RltAddCharacter().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁角色
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockCharacter:
                {
                    // From here on, character, skin, head icon, frame, battlefield and main-scene
                    // messages come in unlock and change pairs, each half with its own code and
                    // handler. The battlefield cases sit between the two frame cases, which
                    // changes nothing because a switch matches by value.
                    await new AutoGen.GameServer2Client_RltUnLockCharacter().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁角色皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockCharacterSkin:
                {
                    await new AutoGen.GameServer2Client_RltUnLockCharacterSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 切换角色皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltChangeCharacterSkin:
                {
                    await new AutoGen.GameServer2Client_RltChangeCharacterSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁角色头像
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockCharacterHeadIconID:
                {
                    await new AutoGen.GameServer2Client_RltUnLockCharacterHeadIconID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 切换角色头像
            case AutoGen.MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID:
                {
                    await new AutoGen.GameServer2Client_RltChangeCharacterHeadIconID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁角色头像框
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockCharacterFrameID:
                {
                    await new AutoGen.GameServer2Client_RltUnLockCharacterFrameID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁战场皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockBattleFieldSkin:
                {
                    await new AutoGen.GameServer2Client_RltUnLockBattleFieldSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 切换战场皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltChangeBattleFieldSkin:
                {
                    await new AutoGen.GameServer2Client_RltChangeBattleFieldSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 切换角色头像框
            case AutoGen.MessageID.GameServer_2_Client_RltChangeCharacterFrameID:
                {
                    await new AutoGen.GameServer2Client_RltChangeCharacterFrameID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 解锁主场景皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockMainSceneSkin:
                {
                    await new AutoGen.GameServer2Client_RltUnLockMainSceneSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 切换主场景皮肤
            case AutoGen.MessageID.GameServer_2_Client_RltChangeMainSceneSkin:
                {
                    await new AutoGen.GameServer2Client_RltChangeMainSceneSkin().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改显示成就
            case AutoGen.MessageID.GameServer_2_Client_RltChangeShowAchieveID:
                {
                    await new AutoGen.GameServer2Client_RltChangeShowAchieveID().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 完成引导
            case AutoGen.MessageID.GameServer_2_Client_RltCompleteGuide:
                {
                    // Guide completion, auto line-up, auto report opening and the auto-resolve
                    // setting each have their own code. Like every case, each awaits its handler,
                    // so a slow handler here delays the completion of this OnReceive call.
                    await new AutoGen.GameServer2Client_RltCompleteGuide().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动上阵
            case AutoGen.MessageID.GameServer_2_Client_RltAutoLineUp:
                {
                    await new AutoGen.GameServer2Client_RltAutoLineUp().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动打开战报
            case AutoGen.MessageID.GameServer_2_Client_RltAutoOpenReport:
                {
                    await new AutoGen.GameServer2Client_RltAutoOpenReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改自动分解武技的配置
            case AutoGen.MessageID.GameServer_2_Client_RltChangeAutoResolveLotterySkill:
                {
                    await new AutoGen.GameServer2Client_RltChangeAutoResolveLotterySkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Season race ranking result.
            case AutoGen.MessageID.GameServer_2_Client_RltScoreRaceRank:
                {
                    await new AutoGen.GameServer2Client_RltScoreRaceRank().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知连胜名次
            case AutoGen.MessageID.GameServer_2_Client_RltWinningStreakRank:
                {
                    await new AutoGen.GameServer2Client_RltWinningStreakRank().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // First-win ranking result.
            case AutoGen.MessageID.GameServer_2_Client_RltWinFirstRank:
                {
                    await new AutoGen.GameServer2Client_RltWinFirstRank().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 江湖榜
            case AutoGen.MessageID.GameServer_2_Client_RltJiangHuLordScoreRank:
                {
                    // The two JiangHu ranking codes are separate from the season, streak and
                    // first-win rankings above. Each of the five ranking cases creates its own
                    // handler type.
                    await new AutoGen.GameServer2Client_RltJiangHuLordScoreRank().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 占有榜
            case AutoGen.MessageID.GameServer_2_Client_RltJiangHuOccupyScoreRank:
                {
                    await new AutoGen.GameServer2Client_RltJiangHuOccupyScoreRank().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Skill experience, level and stage updates come as three separate codes, each with
            // its own handler.
            case AutoGen.MessageID.GameServer_2_Client_RltUpdateSkillExp:
                {
                    await new AutoGen.GameServer2Client_RltUpdateSkillExp().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            case AutoGen.MessageID.GameServer_2_Client_RltUpdateSkillLevel:
                {
                    await new AutoGen.GameServer2Client_RltUpdateSkillLevel().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Both the member and the class are spelled UpdateSKillStage with a capital K.
            // Identifiers are case-sensitive, so a rename must change the enum member, the handler
            // class and this case together.
            case AutoGen.MessageID.GameServer_2_Client_RltUpdateSKillStage:
                {
                    await new AutoGen.GameServer2Client_RltUpdateSKillStage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知武技附魔
            case AutoGen.MessageID.GameServer_2_Client_RltDecomposeSkill:
                {
                    await new AutoGen.GameServer2Client_RltDecomposeSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 分解武技
            case AutoGen.MessageID.GameServer_2_Client_RltResolveSkill:
                {
                    // RltDecomposeSkill above and RltResolveSkill here are different codes with
                    // different handler types. Neither one falls back to the other.
                    await new AutoGen.GameServer2Client_RltResolveSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                ///锁定武技
            case AutoGen.MessageID.GameServer_2_Client_RltLockSkill:
                {
                    await new AutoGen.GameServer2Client_RltLockSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Fight data analysis result.
            case AutoGen.MessageID.GameServer_2_Client_RltFightDataAnalyze:
                {
                    await new AutoGen.GameServer2Client_RltFightDataAnalyze().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 武技抽卡
            case AutoGen.MessageID.GameServer_2_Client_RltLotteryDrawSkill:
                {
                    // One call of this method awaits exactly one handler. If several draw results
                    // arrive, each is a separate OnReceive call with its own handler object.
                    await new AutoGen.GameServer2Client_RltLotteryDrawSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Gold and diamond purchase results use separate codes.
            case AutoGen.MessageID.GameServer_2_Client_RltBuyGold:
                {
                    await new AutoGen.GameServer2Client_RltBuyGold().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            case AutoGen.MessageID.GameServer_2_Client_RltBuyDiamond:
                {
                    await new AutoGen.GameServer2Client_RltBuyDiamond().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 成就系统
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptAchieveReward:
                {
                    // Achievement reward results come only through this case. No other code in
                    // this switch leads to this handler type.
                    await new AutoGen.GameServer2Client_RltAcceptAchieveReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 发送消息
            case AutoGen.MessageID.GameServer_2_Client_RltSyncChatMessage:
                {
                    await new AutoGen.GameServer2Client_RltSyncChatMessage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 通知有新的消息
            case AutoGen.MessageID.GameServer_2_Client_NotifyChatMessage:
                {
                    // Chat keeps the send result and the incoming-message notice apart: this case
                    // handles the notice, and RltSyncChatMessage above handles the result. The
                    // private chat cases below split the same way over three codes of their own.
                    await new AutoGen.GameServer2Client_NotifyChatMessage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 发送私聊消息
            case AutoGen.MessageID.GameServer_2_Client_RltSendPrivateChatMessage:
                {
                    await new AutoGen.GameServer2Client_RltSendPrivateChatMessage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知有私聊消息
            case AutoGen.MessageID.GameServer_2_Client_NotifyPrivateChatMessage:
                {
                    await new AutoGen.GameServer2Client_NotifyPrivateChatMessage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 阅读私聊消息
            case AutoGen.MessageID.GameServer_2_Client_RltReadPrivateChatMessage:
                {
                    await new AutoGen.GameServer2Client_RltReadPrivateChatMessage().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送邮件
            case AutoGen.MessageID.GameServer_2_Client_RltSendEmail:
                {
                    // From send to the received-mail notice there are seven mail cases, each with
                    // its own code. The two auto variants are separate from the single-mail accept
                    // and delete results.
                    await new AutoGen.GameServer2Client_RltSendEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 阅读邮件
            case AutoGen.MessageID.GameServer_2_Client_RltReadEmail:
                {
                    await new AutoGen.GameServer2Client_RltReadEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 删除邮件
            case AutoGen.MessageID.GameServer_2_Client_RltDeleteEmail:
                {
                    await new AutoGen.GameServer2Client_RltDeleteEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取邮件
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptEmail:
                {
                    await new AutoGen.GameServer2Client_RltAcceptEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动领取
            case AutoGen.MessageID.GameServer_2_Client_RltAutoAcceptEmail:
                {
                    await new AutoGen.GameServer2Client_RltAutoAcceptEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动删除
            case AutoGen.MessageID.GameServer_2_Client_RltAutoDeleteEmail:
                {
                    await new AutoGen.GameServer2Client_RltAutoDeleteEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 推送
            case AutoGen.MessageID.GameServer_2_Client_NotifyReceivedEmail:
                {
                    await new AutoGen.GameServer2Client_NotifyReceivedEmail().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 查看角色
            case AutoGen.MessageID.GameServer_2_Client_RltLookRole:
                {
                    await new AutoGen.GameServer2Client_RltLookRole().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 查询角色
            case AutoGen.MessageID.GameServer_2_Client_RltSearchRole:
                {
                    // Looking at, searching for and recommending roles are three separate codes.
                    // Each is decoded by its own handler from the same byte window passed through.
                    await new AutoGen.GameServer2Client_RltSearchRole().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 推荐角色
            case AutoGen.MessageID.GameServer_2_Client_RltRecommendRoles:
                {
                    await new AutoGen.GameServer2Client_RltRecommendRoles().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 通知好友上下线
            case AutoGen.MessageID.GameServer_2_Client_NotifyFriendOnlineState:
                {
                    // Friend online-state, fight-state and basic-info notices are three codes. The
                    // same kSession object is handed to each, and the router keeps no friend data
                    // of its own.
                    await new AutoGen.GameServer2Client_NotifyFriendOnlineState().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知好友战斗状态
            case AutoGen.MessageID.GameServer_2_Client_NotifyFriendFightState:
                {
                    await new AutoGen.GameServer2Client_NotifyFriendFightState().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知好友基本信息
            case AutoGen.MessageID.GameServer_2_Client_NotifyFriendRoleInfo:
                {
                    await new AutoGen.GameServer2Client_NotifyFriendRoleInfo().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 查看赛事
            case AutoGen.MessageID.GameServer_2_Client_RltEnterWatchFight:
                {
                    await new AutoGen.GameServer2Client_RltEnterWatchFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 退出查看赛事 
            case AutoGen.MessageID.GameServer_2_Client_RltExitWatchFight:
                {
                    await new AutoGen.GameServer2Client_RltExitWatchFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知开始赛事
            case AutoGen.MessageID.GameServer_2_Client_NotifyEnterWatchFight:
                {
                    // Watching a match uses four codes: the enter and exit results and the enter
                    // and exit notices. Each is routed on its own, so handling an exit result does
                    // not run the exit-notice handler.
                    await new AutoGen.GameServer2Client_NotifyEnterWatchFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知退出赛事
            case AutoGen.MessageID.GameServer_2_Client_NotifyExitWatchFight:
                {
                    await new AutoGen.GameServer2Client_NotifyExitWatchFight().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // ////////////////////////////////////////////////
            // 江湖模式
            ////////////////////////////////////////////////////
            
                // 通知开始签到
            case AutoGen.MessageID.GameServer_2_Client_RltSignInDay:
                {
                    // The JiangHu section starting here only groups cases in the source. The
                    // banner comments do not affect matching, which works as it does for every
                    // other case.
                    await new AutoGen.GameServer2Client_RltSignInDay().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知选择出生地
            case AutoGen.MessageID.GameServer_2_Client_RltChooseStartPoint:
                {
                    await new AutoGen.GameServer2Client_RltChooseStartPoint().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 神话之路
            case AutoGen.MessageID.GameServer_2_Client_RltChangeFightAura:
                {
                    await new AutoGen.GameServer2Client_RltChangeFightAura().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 通知神话之路购买无敌
            case AutoGen.MessageID.GameServer_2_Client_RltChangeFightAuraSoft:
                {
                    // RltChangeFightAura and RltChangeFightAuraSoft are separate enum members. The
                    // Soft suffix selects a different handler type, not an option of the same
                    // handler.
                    await new AutoGen.GameServer2Client_RltChangeFightAuraSoft().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修复英雄血量
            case AutoGen.MessageID.GameServer_2_Client_RltRecoverHeroHp:
                {
                    await new AutoGen.GameServer2Client_RltRecoverHeroHp().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // Handler name used as generated, paired with the code of the same name.
            case AutoGen.MessageID.GameServer_2_Client_RltBugStrength:
                {
                    await new AutoGen.GameServer2Client_RltBugStrength().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 占领点
            case AutoGen.MessageID.GameServer_2_Client_RltOccupyPoint:
                {
                    await new AutoGen.GameServer2Client_RltOccupyPoint().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 挑战节点
            case AutoGen.MessageID.GameServer_2_Client_RltChallengeDiffcultPoint:
                {
                    await new AutoGen.GameServer2Client_RltChallengeDiffcultPoint().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送查看目前结点的数据
            case AutoGen.MessageID.GameServer_2_Client_RltLookPointLordInfo:
                {
                    await new AutoGen.GameServer2Client_RltLookPointLordInfo().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 发送查看自身信息
            case AutoGen.MessageID.GameServer_2_Client_RltLookSelfLordInfo:
                {
                    // Viewing the current point's lord information and viewing one's own are
                    // separate codes with separate handlers, even though both return viewing data.
                    await new AutoGen.GameServer2Client_RltLookSelfLordInfo().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送挑战目前结点
            case AutoGen.MessageID.GameServer_2_Client_RltAttackPointLord:
                {
                    await new AutoGen.GameServer2Client_RltAttackPointLord().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送放弃占领
            case AutoGen.MessageID.GameServer_2_Client_RltGiveUpPointLord:
                {
                    await new AutoGen.GameServer2Client_RltGiveUpPointLord().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // 发送领取结点里的奖励
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptPointLordReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptPointLordReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送一键领取节点里的全部奖励
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptAllPointLordReward:
                {
                    // Accepting one point's reward and accepting all of them are separate codes.
                    // This router does not split the accept-all result into single-reward
                    // dispatches.
                    await new AutoGen.GameServer2Client_RltAcceptAllPointLordReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 返回消息战报详情
            case AutoGen.MessageID.GameServer_2_Client_RltReadJiangHuReport:
                {
                    await new AutoGen.GameServer2Client_RltReadJiangHuReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取江湖战报
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptJiangHuReport:
                {
                    // The JiangHu report cases follow the mail cases. Read, accept, auto read,
                    // auto accept and the received notice each have a code and a handler, and no
                    // auto variant shares a case with its manual one.
                    await new AutoGen.GameServer2Client_RltAcceptJiangHuReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动读取江湖战报
            case AutoGen.MessageID.GameServer_2_Client_RltAutoReadJiangHuReport:
                {
                    await new AutoGen.GameServer2Client_RltAutoReadJiangHuReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 自动领取江湖战报
            case AutoGen.MessageID.GameServer_2_Client_RltAutoAcceptJiangHuReport:
                {
                    await new AutoGen.GameServer2Client_RltAutoAcceptJiangHuReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知江湖战报更新
            case AutoGen.MessageID.GameServer_2_Client_NotifyReceivedJiangHuReport:
                {
                    await new AutoGen.GameServer2Client_NotifyReceivedJiangHuReport().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 触发江湖奇遇
            case AutoGen.MessageID.GameServer_2_Client_RltTriggerJiangHuAdventure:
                {
                    await new AutoGen.GameServer2Client_RltTriggerJiangHuAdventure().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 执行江湖奇遇
            case AutoGen.MessageID.GameServer_2_Client_RltExecuteJiangHuAdventure:
                {
                    // Triggering and executing an adventure are two codes. This switch does not
                    // require a trigger result to arrive before an execute result, and it does not
                    // track which came first.
                    await new AutoGen.GameServer2Client_RltExecuteJiangHuAdventure().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 获取展示武技信息
            case AutoGen.MessageID.GameServer_2_Client_RltGetShowSkillInfos:
                {
                    await new AutoGen.GameServer2Client_RltGetShowSkillInfos().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改借的武技 
            case AutoGen.MessageID.GameServer_2_Client_RltChangeBorrowSkill:
                {
                    await new AutoGen.GameServer2Client_RltChangeBorrowSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 修改卡片公开状态
            case AutoGen.MessageID.GameServer_2_Client_RltChangeShowSkill:
                {
                    await new AutoGen.GameServer2Client_RltChangeShowSkill().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 发送脏数据更新
            case AutoGen.MessageID.GameServer_2_Client_NotifyJiangHuHeroHPDirty:
                {
                    // Only signals that hero HP data changed; the handler decides what to request
                    // or refresh.
                    await new AutoGen.GameServer2Client_NotifyJiangHuHeroHPDirty().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 获取江湖层的所有信息
            case AutoGen.MessageID.GameServer_2_Client_RltJiangHuWorldInfo:
                {
                    await new AutoGen.GameServer2Client_RltJiangHuWorldInfo().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知可以发送获取江湖层的所有信息
            case AutoGen.MessageID.GameServer_2_Client_NotifyJiangHuWorldDirty:
                {
                    // Signals that the world data changed. The full data arrives separately as
                    // GameServer_2_Client_RltJiangHuWorldInfo.
                    await new AutoGen.GameServer2Client_NotifyJiangHuWorldDirty().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // ////////////////////////////////////////////////
            // 日常任务系统
            ////////////////////////////////////////////////////
                // 通知使用道具
            case AutoGen.MessageID.GameServer_2_Client_NotifyUseAssetItem:
                {
                    // The daily task group has three codes: item use, activity reward and task
                    // reward. As with the JiangHu banner, the grouping is only visual.
                    await new AutoGen.GameServer2Client_NotifyUseAssetItem().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取活跃度
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptDailyTaskScoreReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptDailyTaskScoreReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取日常任务
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptDailyTaskReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptDailyTaskReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // ////////////////////////////////////////////////
            // 赛季系统
            ////////////////////////////////////////////////////
                // 领取赛季任务活跃度
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptSeasonTaskScoreReward:
                {
                    // The season group has six codes: two task rewards, two pass rewards and two
                    // pass purchases, each with its own handler.
                    await new AutoGen.GameServer2Client_RltAcceptSeasonTaskScoreReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 领取赛季任务
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptSeasonTaskReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptSeasonTaskReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                ///领取赛季通行证的活跃度奖励 
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitScoreReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptSeasonPassPermitScoreReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            
                // 领取通行证奖励
            case AutoGen.MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitReward:
                {
                    await new AutoGen.GameServer2Client_RltAcceptSeasonPassPermitReward().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 购买赛季通行证VIP
            case AutoGen.MessageID.GameServer_2_Client_RltBuySeasonPassPermitVIP:
                {
                    await new AutoGen.GameServer2Client_RltBuySeasonPassPermitVIP().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 购买通行证活跃度
            case AutoGen.MessageID.GameServer_2_Client_RltBuySeasonPassPermitEXP:
                {
                    // The VIP and EXP purchase results must have different numeric values in
                    // AutoGen.MessageID. The compiler rejects two case labels with the same
                    // constant, so one member that aliases another's number cannot get a case of
                    // its own.
                    await new AutoGen.GameServer2Client_RltBuySeasonPassPermitEXP().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // ////////////////////////////////////////////////
            // 资源兑换
            ////////////////////////////////////////////////////
                
            case AutoGen.MessageID.GameServer_2_Client_RltExChangeAsset:
                {
                    // Resource exchange result.
                    await new AutoGen.GameServer2Client_RltExChangeAsset().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            // ////////////////////////////////////////////////
            // 名人传
            ////////////////////////////////////////////////////
            case AutoGen.MessageID.GameServer_2_Client_RltUnLockBiographies:
                {
                    // Result of unlocking a biography entry.
                    await new AutoGen.GameServer2Client_RltUnLockBiographies().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }

            // 通知系统全服消息    
            case AutoGen.MessageID.GameServer_2_Client_NotifyAllClientMessage:
                {
                    // Server-wide system message pushed to every client.
                    await new AutoGen.GameServer2Client_NotifyAllClientMessage().OnReceive(kSession, messageBytes, offset, count);
                    // This is the last listed case. A member added to AutoGen.MessageID has no
                    // handling until a case is written for it here, and until then it goes to the
                    // default branch.
                    break;
                }
            // Any code not listed above is treated as a logic error. The code is logged together
            // with the session's UID and PlayerID, and the connection is then closed. No handler
            // runs, and the payload is never read.
            default:
                // For an unlisted code 9999, the message reads "Logic Error! OpCode: 9999 UID:"
                // followed by the session's UID, then " PlayerID: " and its PlayerID. kOpCode is
                // printed as the raw Int16, so a negative code prints with its minus sign.
                Common.LoggerLib.Error($"Logic Error! OpCode: {kOpCode} UID:{kSession.UID} PlayerID: {kSession.PlayerID}");
                // Disconnects after logging so the log line still has the session identifiers. The
                // task then completes normally rather than throwing.
                kSession.Disconnect();
                // This is reached only after Disconnect returns. If Disconnect throws, the
                // exception is captured in the Task this method returns.
                break;
        }
    }
}
