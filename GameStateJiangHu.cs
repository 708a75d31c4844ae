/*
 * Runs the Jianghu mode. Start clears the UI, resets garbage-collection helpers, opens the mode's
 * main UI and starts its manager. Update ticks the shared managers on unscaled time and the mode
 * manager on both times. End stops only the mode manager, and Main follows.
 */
using Common;

/// <summary>
/// 江湖状态
/// </summary>
public class GameStateJiangHu : GameStateBase
{
    public GameStateJiangHu()
    {
        m_kCurrentState = GAME_STATE.Jianghu;
        m_kNextState = GAME_STATE.Main;
    }
    public override void Start()
    {
        UIManager.Instance.TryClear();
        GarbageCollectionHelper.ResetAll();
        UIManager.Instance.CreateUI<UIJiangHuMain>(UI_LAYOUT.Normal);
        JiangHuManager.Instance.Start();
    }
    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AchievementManager.Instance.Update(unscaledDeltaTime);
        AssetDirtyManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);

        // The only manager here that is given scaled time.
        JiangHuManager.Instance.Update(deltaTime, unscaledDeltaTime);
    }
    public override void End()
    {
        JiangHuManager.Instance.End();
    }

}
