/*
 * Catches the client up on a fight it joins late or watches, by replaying the server's recorded
 * fight messages one per frame before play goes on. One of the Start overloads receives the
 * message list and checks that it opens with a fight start. It then either starts the fight or
 * skips what the local fight already holds, and fills m_kFightMessageList. Update drains that list
 * through SimulatedSendMessage and drives the loading bar. Live notifications that arrive
 * meanwhile are queued behind the backlog by AddFightMessage, so they apply after it in arrival
 * order. A newly begun fight bypasses the queue and switches straight to the Fight state.
 */
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;
using System;
using System.Collections.Generic;

/// <summary>
/// 等待服务器战斗数据
/// </summary>
public class GameStateFightLoading : GameStateBase
{
    /// <summary>
    /// Pending fight messages, oldest first; index 0 is the next one to apply. Replaced by the
    /// catch-up Start overloads and appended to by AddFightMessage.
    /// </summary>
    private List<ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList = new List<ST_FIGHT_MESSAGE_ITEM>();
    public UIFightLoading m_kUIFightLoading;
    /// <summary>
    /// Total the loading bar measures against: the backlog left after trimming, plus one for each
    /// message queued later by AddFightMessage.
    /// </summary>
    private int m_iMaxCount;
    /// <summary>
    /// Registers this state as FightLoading, with Fight as the state that follows.
    /// </summary>
    public GameStateFightLoading()
    {
        m_kCurrentState = GAME_STATE.FightLoading;
        m_kNextState = GAME_STATE.Fight;
    }
    public override void Start()
    {
        UIManager.Instance.TryClear();
    }
    /// <summary>
    /// Handles a newly begun fight, where nothing needs replaying. The fight is started, the game
    /// moves to the Fight state and the server is told loading is done, in that order, so the fight
    /// instance already exists when the Fight state starts and when the loaded report goes out.
    /// </summary>
    public void Start(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        // Guide battles get their guide set up before the fight itself starts.
        if (GuideFightManager.Instance.CheckIsGuideBattleField(kMessage.BattleID))
        {
            GuideFightManager.Instance.Start(kMessage.BattleID);
        }
        UserManager.Instance.m_kUserAsset.m_iFightLogicID = kMessage.FightLogicID;

        //开始战斗
        FightManager.Instance.Start(kMessage);
        GameManager.Instance.ChangeGameState(GAME_STATE.Fight, true);

        new Client2GameServer_ReqFightLoaded_Sender().Send(NetHelper.GetGameServerSession);
    }

    /// <summary>
    /// Rejoins a running fight from the server's full message list. After the checks, the first
    /// message is parsed as the fight start; whether it is applied depends on whether a local fight
    /// instance already exists.
    /// </summary>
    public void Start(MG_CG_NOTIFY_FIGHT_RE_START kMessage)
    {
        m_kUIFightLoading = UIManager.Instance.CreateUI<UIFightLoading>(UI_LAYOUT.Normal);
        // An empty list or a wrong first message only logs and returns, leaving
        // m_kFightMessageList empty, so Update ends the state on the next frame.
        if (kMessage.FightMessageList.Count < 1)
        {
            LoggerLib.Error("协议错误 战斗消息不应该小于1条");
            return;
        }
        m_kFightMessageList = new List<ST_FIGHT_MESSAGE_ITEM>();
        m_kFightMessageList.AddRange(kMessage.FightMessageList);
        ST_FIGHT_MESSAGE_ITEM kFightMsg = m_kFightMessageList[0];
        if (kFightMsg.MessageType != FIGHT_MESSAGE_TYPE.FmtFightStart)
        {
            LoggerLib.Error("协议错误 战斗消息第一条应该是开始");
            m_kFightMessageList.Clear();
            return;
        }

        MG_CG_NOTIFY_FIGHT_START kStartMsg = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kFightMsg.FightMessage);
        // The role type picks which logic ID is stored: fighter and watcher each have their own
        // field, and any other role type stores neither.
        if (kMessage.RoleType == FIGHT_ROLE_TYPE.FrtFighter)
        {
            UserManager.Instance.m_kUserAsset.m_iFightLogicID = kStartMsg.FightLogicID;
        }
        else if (kMessage.RoleType == FIGHT_ROLE_TYPE.FrtWatcher)
        {
            UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID = kStartMsg.FightLogicID;
        }

        // No local fight: the start message is applied here and dropped, which leaves the rest for
        // per-frame replay.
        if (FightManager.Instance.m_kFightInstance == null)
        {
            FightManager.Instance.Start(kStartMsg);
            m_kFightMessageList.RemoveAt(0);
        }
        else
        {
            // A local fight exists, and its stored message count says how many leading server
            // messages it already holds. For example, 10 server messages with 4 held locally drops
            // the first 4 and replays the other 6.
            int iCount = FightManager.Instance.m_kFightInstance.m_kMessageList.Count;
            // A server list shorter than the local history can't be lined up with it, so the
            // backlog is emptied rather than replayed.
            if (m_kFightMessageList.Count < iCount)
            {
                LoggerLib.Error("服务器战斗消息小于本地战斗消息数目");
                m_kFightMessageList.Clear();
                return;
            }

            while (iCount > 0)
            {
                m_kFightMessageList.RemoveAt(0);
                --iCount;
            }
        }
        // Floating words stay off during the catch-up; End turns them back on.
        FightManager.Instance.m_kFightFloatWord.m_bEnable = false;
        // Fixes the loading bar's total at the backlog size; with 6 left, each replayed message
        // moves the bar by 1/6.
        m_iMaxCount = m_kFightMessageList.Count;
    }

    /// <summary>
    /// Enters a fight as a watcher, with the same checks and trimming as the rejoin overload. The
    /// watch logic ID is stored before the checks, so it is set even when the list is rejected.
    /// </summary>
    public void Start(MG_CG_RLT_ENTER_WATCH_FIGHT kMessage)
    {
        UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID = kMessage.FightLogicID;

        m_kUIFightLoading = UIManager.Instance.CreateUI<UIFightLoading>(UI_LAYOUT.Normal);
        if (kMessage.FightMessageList.Count < 1)
        {
            LoggerLib.Error("协议错误 战斗消息不应该小于1条");
            return;
        }
        m_kFightMessageList = new List<ST_FIGHT_MESSAGE_ITEM>();
        m_kFightMessageList.AddRange(kMessage.FightMessageList);
        ST_FIGHT_MESSAGE_ITEM kFightMsg = m_kFightMessageList[0];
        if (kFightMsg.MessageType != FIGHT_MESSAGE_TYPE.FmtFightStart)
        {
            LoggerLib.Error("协议错误 战斗消息第一条应该是开始");
            m_kFightMessageList.Clear();
            return;
        }

        MG_CG_NOTIFY_FIGHT_START kStartMsg = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kFightMsg.FightMessage);
        if (FightManager.Instance.m_kFightInstance == null)
        {
            FightManager.Instance.Start(kStartMsg);
            m_kFightMessageList.RemoveAt(0);
        }
        else
        {
            int iCount = FightManager.Instance.m_kFightInstance.m_kMessageList.Count;
            if (m_kFightMessageList.Count < iCount)
            {
                LoggerLib.Error("服务器战斗消息小于本地战斗消息数目");
                m_kFightMessageList.Clear();
                return;
            }

            while (iCount > 0)
            {
                m_kFightMessageList.RemoveAt(0);
                --iCount;
            }
        }
        FightManager.Instance.m_kFightFloatWord.m_bEnable = false;
        m_iMaxCount = m_kFightMessageList.Count;
    }

    /// <summary>
    /// Ticks the shared managers on unscaled time, passing unscaled time as both fight arguments.
    /// It then applies one backlog message before refreshing the bar, so the bar shows the count
    /// after this frame's message.
    /// </summary>
    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);
        FightManager.Instance.Update(unscaledDeltaTime, unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);

        SimulatedSendMessage();
        // Progress is the share already applied: with m_iMaxCount 6 and 2 left, (6 - 2) / 6 ≈
        // 0.67.
        m_kUIFightLoading?.RefreshProgress((float)(m_iMaxCount - m_kFightMessageList.Count) / (float)m_iMaxCount);
    }
    public override void End()
    {
        // Closes the loading UI if one was made and re-enables floating words, even when Start
        // returned before disabling them.
        m_kUIFightLoading?.End();
        FightManager.Instance.m_kFightFloatWord.m_bEnable = true;

    }
    //模拟接受消息,每帧处理1条
    private void SimulatedSendMessage()
    {
        if (m_kFightMessageList == null || m_kFightMessageList.Count <= 0)
        {
            m_bDestroy = true;
            return;
        }

        ST_FIGHT_MESSAGE_ITEM kMessage = m_kFightMessageList[0];
        // The message is removed before dispatch, so it counts as consumed even if its handler
        // throws or triggers a restart.
        m_kFightMessageList.RemoveAt(0);
        switch (kMessage.MessageType)
        {
            case FIGHT_MESSAGE_TYPE.FmtNextFightState:
                MG_CG_NOTIFY_NEXT_FIGHT_STATE kNextFightStateMes = MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kMessage.FightMessage);
                // Each state change draws one value from the local generator, and that value must
                // equal the server's. A mismatch means the local replay has drifted, so play stops
                // with a tip and an app restart. Draws happen in message order, so this queue's
                // order matters to the check.
                if (FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000) != kNextFightStateMes.NextRandomSeed) //战斗录像接收或随机种子校验有误
                {
                    LogTipsManager.Instance.AddTipsContent("数据不匹配，需重启游戏");
                    Launch.OnApplicationRestart(2);
                    return;
                }
                FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kNextFightStateMes);
                // Aligns the state countdown using the current timer tick and the server's tick
                // time.
                FightManager.Instance.SynFightStateCuteDownTime(TimerManager.Instance.Tick, kNextFightStateMes.TickTime);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                MG_CG_NOTIFY_UPDATE_SHOP_LIST kUpdateShopListMes = MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUpdateShopList(kUpdateShopListMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                MG_CG_NOTIFY_ENHANCE_ROLE_EXP kEnhanceExpMes = MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteEnhanceExp(kEnhanceExpMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                MG_CG_NOTIFY_PAY_SKILL_ITEM kPaySkillItemMes = MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecutePaySkillItem(kPaySkillItemMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                MG_CG_NOTIFY_UPDATE_SKILL_POS kUpdateSkillPosMes = MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUpdateSkillPos(kUpdateSkillPosMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSellSkill:
                MG_CG_NOTIFY_SELL_SKILL kSellSkillMes = MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSellSkill(kSellSkillMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                MG_CG_NOTIFY_SWITCH_LOCK_SHOP kSwitchLockShopMes = MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSwitchLockShop(kSwitchLockShopMes);
                break;
            case FIGHT_MESSAGE_TYPE.FmtSwitchWuxing:
                MG_CG_NOTIFY_SWITCH_WUXING kSwitchWuXingMsg = MG_CG_NOTIFY_SWITCH_WUXING.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteSwitchWuXing(kSwitchWuXingMsg);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUserExitFight:
                MG_CG_NOTIFY_USER_EXIT_FIGHT kUserExitMsg = MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(kUserExitMsg);
                break;
            case FIGHT_MESSAGE_TYPE.FmtUserPauseFight:
                MG_CG_RLT_PAUSE_FIGHT kUserPauseMsg = MG_CG_RLT_PAUSE_FIGHT.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteUserPauseFight(kUserPauseMsg);
                // Pause messages also reset the countdown from the server's remaining time.
                FightManager.Instance.SynFightStateCuteDownTime(kUserPauseMsg.CutDownTime);
                break;
            case FIGHT_MESSAGE_TYPE.FmtEnterWatchRole:
                MG_CG_NOTIFY_ENTER_WATCH_FIGHT kEnterWatchRoleMsg = MG_CG_NOTIFY_ENTER_WATCH_FIGHT.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteRoleEnterWatchList(kEnterWatchRoleMsg);
                break;
            case FIGHT_MESSAGE_TYPE.FmtExitWatchRole:
                MG_CG_NOTIFY_EXIT_WATCH_FIGHT kExitWatchRoleMsg = MG_CG_NOTIFY_EXIT_WATCH_FIGHT.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteRoleExitWatchList(kExitWatchRoleMsg);
                break;
            case FIGHT_MESSAGE_TYPE.FmtFightQuiz:
                MG_CG_NOTIFY_FIGHT_QUIZ kFightQuizMsg = MG_CG_NOTIFY_FIGHT_QUIZ.Parser.ParseFrom(kMessage.FightMessage);
                FightManager.Instance.m_kFightInstance.ExecuteFightQuiz(kFightQuizMsg);
                break;
            default:

                break;
        }
    }
    /// <summary>
    /// Queues a live notification behind the backlog by re-encoding it to bytes, the same form the
    /// server list uses, and grows the bar's total. For example, with max 6 and 2 left the bar
    /// reads 0.67; a new message makes it 7 and 3, about 0.57.
    /// </summary>
    public void AddFightMessage(FIGHT_MESSAGE_TYPE kMessageType, IMessage kMessage)
    {
        ST_FIGHT_MESSAGE_ITEM kFightMsg = new ST_FIGHT_MESSAGE_ITEM();
        kFightMsg.MessageType = kMessageType;
        kFightMsg.FightMessage = kMessage.ToByteString();
        m_iMaxCount++;
        m_kFightMessageList.Add(kFightMsg);
    }
    /// <summary>
    /// Each notify override below only queues its message with the matching type, so live updates
    /// keep their order after the replayed ones.
    /// </summary>
    public override void NotifyEnterNextFightState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtNextFightState, kMessage);
    }
    public override void NotifyUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtUpdateShopList, kMessage);
    }
    public override void NotifyEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp, kMessage);
    }
    public override void NotifyPaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtPaySkillItem, kMessage);
    }
    public override void NotifyUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos, kMessage);
    }
    public override void NotifySellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtSellSkill, kMessage);
    }
    public override void NotifySwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtSwitchLockShop, kMessage);
    }
    public override void NotifySwitchWuXing(MG_CG_NOTIFY_SWITCH_WUXING kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtSwitchWuxing, kMessage);
    }
    public override void NotifyUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtUserExitFight, kMessage);
    }
    public override void NotifyUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtUserPauseFight, kMessage);
    }
    public override void NotifyEnterWatchFight(MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtEnterWatchRole, kMessage);
    }
    public override void NotifyExitWatchFight(MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtExitWatchRole, kMessage);
    }
    public override void NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
    {
        AddFightMessage(FIGHT_MESSAGE_TYPE.FmtFightQuiz, kMessage);
    }
}
