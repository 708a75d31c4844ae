/// <summary>
/// 进入过渡中: the players load; the first ready phase follows.
/// </summary>
public class FightLoadingState : FightBaseState
{
    public FightLoadingState(ref FightBaseState kState, int iCountDownTime) : base(ref kState, iCountDownTime)
    {
        m_kCurrentState = FIGHT_STATE.Loading;
        m_kNextState = FIGHT_STATE.Readly;
    }
}
