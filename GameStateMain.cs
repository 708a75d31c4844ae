/*
 * Main state, entered after Login and followed by FightLoading. Start clears the UI, resets the
 * garbage-collection helper and opens the main menu. Update ticks networking, the user,
 * achievement and dirty-asset managers, then audio, UI, effects, tips and timers, all with
 * unscaled time.
 */
using Common;
using Protocol;
using UnityEngine;

/// <summary>
/// 游戏状态类MAIN
/// </summary>
public class GameStateMain : GameStateBase
{
    public GameStateMain()
    {
        m_kCurrentState = GAME_STATE.Main;
        m_kNextState = GAME_STATE.FightLoading;
    }

    public override void Start()
    {
        UIManager.Instance.TryClear(null);
        GarbageCollectionHelper.ResetAll();
        
        // The main menu is created after TryClear, so the clear does not remove it.
        UIManager.Instance.CreateUI<UIMainMenu>();
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);

        // Login starts UserManager, AchievementManager and AssetDirtyManager but does not tick
        // them; they are updated only once this state is active.
        UserManager.Instance.Update(unscaledDeltaTime);
        AchievementManager.Instance.Update(unscaledDeltaTime);
        AssetDirtyManager.Instance.Update(unscaledDeltaTime);

        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);

        LogTipsManager.Instance.Update(unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);
    }

    public override void End()
    {
    }
}
