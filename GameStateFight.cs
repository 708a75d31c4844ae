using Common;
using Protocol;

/// <summary>
/// 战斗中: runs the live fight that GameStateFightLoading started (or caught up after a reconnect).
/// The fight screen follows the fight's states, and each fight message from the game server is
/// applied to the fight as it comes. When the server ends the fight for this client the
/// settlement screen follows; the fight stays in FightManager until that state ends it.
/// </summary>
public class GameStateFight : GameStateBase
{
    public GameStateFight()
    {
        m_kCurrentState = GAME_STATE.Fight;
        m_kNextState = GAME_STATE.FightAccount;
    }

    public override void Start()
    {
        UIManager.Instance.TryClear();
        UIManager.Instance.CreateUI<UIFight>(UI_LAYOUT.Normal);
        // The fight's floating messages lie over the fight's screens and end with them.
        UIManager.Instance.CreateUI<UIFight_FloatChat>(UI_LAYOUT.Tip);
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);
        // The fight's countdowns run on unscaled time; the animations on the scaled one.
        FightManager.Instance.Update(deltaTime, unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);
    }

    public override void NotifyEnterNextFightState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        // One draw of the shared seed per state change, as the replays make, checked against the
        // server's; a mismatch means this client's fight has gone its own way.
        if (FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000) != kMessage.NextRandomSeed)
        {
            LogTipsManager.Instance.AddTipsContent("数据不匹配，需重启游戏");
            Launch.OnApplicationRestart(2);
            return;
        }
        FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kMessage);
        FightManager.Instance.SynFightStateCuteDownTime(TimerManager.Instance.Tick, kMessage.TickTime);
    }
    public override void NotifyUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteUpdateShopList(kMessage);
    }
    public override void NotifyEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteEnhanceExp(kMessage);
    }
    public override void NotifyPaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecutePaySkillItem(kMessage);
    }
    public override void NotifyUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteUpdateSkillPos(kMessage);
    }
    public override void NotifySellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteSellSkill(kMessage);
    }
    public override void NotifySwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteSwitchLockShop(kMessage);
    }
    public override void NotifySwitchWuXing(MG_CG_NOTIFY_SWITCH_WUXING kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteSwitchWuXing(kMessage);
    }
    public override void NotifyUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(kMessage);
    }
    public override void NotifyUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteUserPauseFight(kMessage);
        FightManager.Instance.SynFightStateCuteDownTime(kMessage.CutDownTime);
    }
    public override void NotifyEnterWatchFight(MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteRoleEnterWatchList(kMessage);
    }
    public override void NotifyExitWatchFight(MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteRoleExitWatchList(kMessage);
    }
    public override void NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
    {
        FightManager.Instance.m_kFightInstance.ExecuteFightQuiz(kMessage);
    }
}
