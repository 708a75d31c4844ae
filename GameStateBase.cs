using Protocol;

/// <summary>
/// Base of the game states that GameManager runs one at a time. A state asks to be left by
/// setting m_bDestroy; GameManager then ends it and starts m_kNextState.
/// </summary>
public class GameStateBase
{
    public GAME_STATE m_kCurrentState = GAME_STATE.None;
    public GAME_STATE m_kNextState = GAME_STATE.None;

    /// <summary> 为true时，GameManager在本帧Update之后结束本状态并切换到m_kNextState </summary>
    public bool m_bDestroy = false;

    public virtual void Start()
    {
    }

    /// <summary> 两个时间都以毫秒计 </summary>
    public virtual void Update(float deltaTime, float unscaledDeltaTime)
    {
    }

    public virtual void End()
    {
    }

    // Fight messages from the game server are handed to the current state. Outside a fight
    // they have nothing to act on and are dropped here; the fight states override them.
    public virtual void NotifyEnterNextFightState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
    }
    public virtual void NotifyUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
    }
    public virtual void NotifyEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
    }
    public virtual void NotifyPaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
    }
    public virtual void NotifyUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
    }
    public virtual void NotifySellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
    }
    public virtual void NotifySwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
    }
    public virtual void NotifySwitchWuXing(MG_CG_NOTIFY_SWITCH_WUXING kMessage)
    {
    }
    public virtual void NotifyUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
    }
    public virtual void NotifyUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
    }
    public virtual void NotifyEnterWatchFight(MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
    }
    public virtual void NotifyExitWatchFight(MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
    }
    public virtual void NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
    {
    }
}
