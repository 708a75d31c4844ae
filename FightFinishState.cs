/*
 * Ends the fight: among the roles other than the mirror, the one with the lowest m_iRank is taken
 * as the winner, and its logic ID is broadcast with FinishState.
 */
using System.Collections.Generic;
using Common;

/// <summary>
/// 战斗结束: tells who won, the player of the best rank (rank 1 is the last one standing).
/// </summary>
public class FightFinishState : FightBaseState
{
    public FightFinishState(ref FightBaseState kState, int iCountDownTime, int iRound, FightSkillPool kSkillPool
        , System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) : base(ref kState, iCountDownTime)
    {
        m_kCurrentState = FIGHT_STATE.Finish;
        m_kNextState = FIGHT_STATE.None;

        FightRoleItem kWinRoleItem = null;
        foreach (FightRoleItem kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem == null || kRoleItem.m_iLogicID == FightConfig.MIRROR_ROLE_ID)
            {
                continue;
            }
            // Strict less-than keeps the first role met on a tie, in the dictionary's enumeration
            // order.
            if (kWinRoleItem == null || kRoleItem.m_iRank < kWinRoleItem.m_iRank)
            {
                kWinRoleItem = kRoleItem;
            }
        }

        // 0 is sent when no role other than the mirror is left.
        EventLib.Broadcast(FightEvent.FinishState, kWinRoleItem != null ? kWinRoleItem.m_iLogicID : 0L);
    }
}
