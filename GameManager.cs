using Common;

/// <summary>
/// Runs one game state at a time. App calls Start once, Update every frame with the frame times in
/// milliseconds, and End on quit.
/// </summary>
public class GameManager
{
    private static GameManager m_kInstance;
    public static GameManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new GameManager();
            }
            return m_kInstance;
        }
    }

    /// <summary> 当前游戏状态 </summary>
    public GameStateBase m_kGameState = null;

    public GAME_STATE CurrentGameState
    {
        get { return m_kGameState == null ? GAME_STATE.None : m_kGameState.m_kCurrentState; }
    }

    public void Start()
    {
        ChangeGameState(GAME_STATE.Launch);
    }

    public void Update(float deltaTime, float unscaledDeltaTime)
    {
        if (m_kGameState == null)
        {
            return;
        }

        m_kGameState.Update(deltaTime, unscaledDeltaTime);

        // A state that asked to be left during this frame is ended after its update, and the
        // flag is cleared first so a state that cannot follow is asked only once.
        if (m_kGameState != null && m_kGameState.m_bDestroy)
        {
            m_kGameState.m_bDestroy = false;
            EndGameState(true);
        }
    }

    public void End()
    {
        if (m_kGameState != null)
        {
            m_kGameState.End();
            m_kGameState = null;
        }
        TDGAManager.Instance.End();
    }

    /// <summary>
    /// 切换游戏状态
    /// bImmediately为true时立即结束当前状态并开始新状态，返回新状态；
    /// 为false时只记下下一个状态，在下一次Update之后切换，返回null。
    /// 新状态无法创建时返回null，当前状态不变。
    /// </summary>
    public GameStateBase ChangeGameState(GAME_STATE kState, bool bImmediately = true)
    {
        if (!bImmediately && m_kGameState != null)
        {
            m_kGameState.m_kNextState = kState;
            m_kGameState.m_bDestroy = true;
            return null;
        }

        GameStateBase kGameState = CreateGameState(kState);
        if (kGameState == null)
        {
            LoggerLib.Error("无法切换到游戏状态:" + kState);
            return null;
        }

        if (m_kGameState != null)
        {
            m_kGameState.End();
        }
        m_kGameState = kGameState;
        m_kGameState.Start();
        return m_kGameState;
    }

    /// <summary>
    /// 结束当前状态，进入它的m_kNextState；bImmediately为false时等到下一次Update之后
    /// </summary>
    public void EndGameState(bool bImmediately)
    {
        if (m_kGameState == null)
        {
            return;
        }

        if (!bImmediately)
        {
            m_kGameState.m_bDestroy = true;
            return;
        }

        ChangeGameState(m_kGameState.m_kNextState, true);
    }

    private GameStateBase CreateGameState(GAME_STATE kState)
    {
        switch (kState)
        {
            case GAME_STATE.Launch:
                return new GameStateLaunch();
            case GAME_STATE.Loading:
                return new GameStateLoading();
            case GAME_STATE.Login:
                return new GameStateLogin();
            case GAME_STATE.Main:
                return new GameStateMain();
            case GAME_STATE.Jianghu:
                return new GameStateJiangHu();
            case GAME_STATE.FightLoading:
                return new GameStateFightLoading();
            case GAME_STATE.Fight:
                return new GameStateFight();
            case GAME_STATE.FightAccount:
                return new GameStateFightAccount();
            case GAME_STATE.FightPlayBack:
                return new GameStateFightPlayBack();
            default:
                return null;
        }
    }
}
