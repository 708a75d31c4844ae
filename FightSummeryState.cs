using System.Collections.Generic;
using Common;

/// <summary>
/// 回合结算: every living player's board merges its sets of three (FightRoleItem.ExecuteSummaryState).
/// The fight finishes once at most one player is left alive, else the next ready phase follows.
/// </summary>
public class FightSummeryState : FightBaseState
{
    public FightSummeryState(ref FightBaseState kState, int iCountDownTime, int iRound, FightSkillPool kSkillPool
        , System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) : base(ref kState, iCountDownTime)
    {
        m_kCurrentState = FIGHT_STATE.Summary;

        int iSurvivalCount = 0;
        foreach (FightRoleItem kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem == null || kRoleItem.m_iLogicID == FightConfig.MIRROR_ROLE_ID || kRoleItem.m_iCurrentHP <= 0)
            {
                continue;
            }
            kRoleItem.ExecuteSummaryState(iRound, kSkillPool, kRandom);
            iSurvivalCount++;
        }
        m_kNextState = iSurvivalCount > 1 ? FIGHT_STATE.Readly : FIGHT_STATE.Finish;

        EventLib.Broadcast(FightEvent.SumaryState);
    }
}
