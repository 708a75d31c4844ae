using System;
using Common;

/// <summary>
/// 结算界面: after the server ended the fight for this client (or it left, or watched to the end):
/// a rank promotion if the fight brought one, then the fight's account (UIPlayerFightAccount,
/// which reads the fight just ended from FightManager); closing it ends this state, and the fight
/// with it, back to the main menu.
/// </summary>
public class GameStateFightAccount : GameStateBase
{
    public GameStateFightAccount()
    {
        m_kCurrentState = GAME_STATE.FightAccount;
        m_kNextState = GAME_STATE.Main;
    }

    public override void Start()
    {
        UIManager.Instance.TryClear();
        UIManager.Instance.CreateUI<UIFightRankUp>(UI_LAYOUT.Normal).Start(new Action(onCallback_RankUpEnd));
    }

    private void onCallback_RankUpEnd()
    {
        // A null argument list tells the account screen to read the live fight.
        UIManager.Instance.CreateUI<UIPlayerFightAccount>(UI_LAYOUT.Normal, null);
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);
    }

    public override void End()
    {
        FightManager.Instance.End();
    }
}
