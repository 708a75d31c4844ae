/*
 * Login state of the game state machine. The constructor marks it Login, with Main as the next
 * state. Start clears the UI, resets the garbage-collection helper and EventLib, then starts the
 * managers and helpers. Update ticks networking, audio, UI, effects, tips and timers every frame.
 */
using Common;
using Protocol;

/// <summary>
/// 游戏状态类LOGIN
/// </summary>
public class GameStateLogin : GameStateBase
{
    public GameStateLogin()
    {
        m_kCurrentState = GAME_STATE.Login;
        m_kNextState = GAME_STATE.Main;
    }


    public override void Start()
    {
        UIManager.Instance.TryClear(null);
        GarbageCollectionHelper.ResetAll();

        // EventLib is reset before any manager's Start runs, so whatever the managers register
        // with it comes after the reset.
        EventLib.Reset();

        UIManager.Instance.Start();
        AudioManager.Instance.Start();
        UserManager.Instance.Start();

        AssetItemManager.Instance.Start();
        LogTipsManager.Instance.Start();
        AchievementManager.Instance.Start();
        EffectManager.Instance.Start();
        AssetDirtyManager.Instance.Start();
        TDGAManager.Instance.Start();
        MaskedWordHelper.Init();
        TaskHelper.InitTypeTaskDict();

        // NetManager starts last, after the other managers, the masked-word helper and the
        // task-type table are set up.
        NetManager.Instance.Start();
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        // Every manager is ticked with unscaledDeltaTime, so changing the game's time scale does
        // not slow them.
        NetManager.Instance.Update(unscaledDeltaTime);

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
