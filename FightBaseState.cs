/// <summary>
/// One phase of a fight. A state writes itself into the fight's current state through the ref
/// parameter of its constructor, does the phase's work there, and then only counts its time
/// down; the game server's next-state message moves the fight on, to the state m_kNextState
/// names. Times are in milliseconds.
/// </summary>
public class FightBaseState
{
    public FIGHT_STATE m_kCurrentState = FIGHT_STATE.None;
    public FIGHT_STATE m_kNextState = FIGHT_STATE.None;

    /// <summary> 剩余时间 </summary>
    public float m_iCountDownTime;

    /// <summary> 已用时间 </summary>
    public float m_iCostTime;

    public FightBaseState(ref FightBaseState kState, int iCountDownTime)
    {
        kState = this;
        m_iCountDownTime = iCountDownTime;
        m_iCostTime = 0;
    }

    public virtual void Update(float dt)
    {
        m_iCostTime += dt;
        m_iCountDownTime -= dt;
        if (m_iCountDownTime < 0)
        {
            m_iCountDownTime = 0;
        }
    }

    public virtual void End()
    {
    }
}
