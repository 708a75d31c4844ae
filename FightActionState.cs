using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 战斗回合: computes every pair's duel of this round at once (FightAgainstItem, one tick of every
/// duel at a time, all with the fight's seed), so the round's record is complete when the
/// animation starts; the state then lasts as long as the longest duel's animation budget.
/// </summary>
public class FightActionState : FightBaseState
{
    /// <summary> 本回合最长的对战时间 </summary>
    public int m_iMaxCutDownTime;

    public FightActionState(ref FightBaseState kState, int iRound, FightSkillPool kSkillPool
        , System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict) : base(ref kState, 0)
    {
        m_kCurrentState = FIGHT_STATE.Action;
        m_kNextState = FIGHT_STATE.Summary;

        EventLib.Broadcast(FightEvent.FightRecord_PreActionState);

        // Each pair is started from its home side. A player paired in the ready phase fights even
        // if it left since; m_bMatchDataDirty marks the pairs not yet fought.
        List<FightAgainstItem> kAgainstItemList = new List<FightAgainstItem>();
        List<FightRoleItem> kRoleItemList = new List<FightRoleItem>(kRoleItemDict.Values);
        foreach (FightRoleItem kRoleItem in kRoleItemList)
        {
            if (kRoleItem == null || !kRoleItem.m_bHomeFiled || !kRoleItem.m_bMatchDataDirty)
            {
                continue;
            }
            FightRoleItem kAgainstRoleItem;
            if (!kRoleItemDict.TryGetValue(kRoleItem.m_iAgainstRoleID, out kAgainstRoleItem) || kAgainstRoleItem == null)
            {
                LoggerLib.Error(string.Format("找不到对手{0} 角色{1}", kRoleItem.m_iAgainstRoleID, kRoleItem.m_iLogicID));
                continue;
            }
            kAgainstItemList.Add(new FightAgainstItem(kRoleItem, kAgainstRoleItem, iRound, kSkillPool, kRandom, kRoleItemDict));
            kRoleItem.m_bMatchDataDirty = false;
            kAgainstRoleItem.m_bMatchDataDirty = false;
        }

        bool bCalculateEnd = false;
        while (!bCalculateEnd)
        {
            bCalculateEnd = true;
            foreach (FightAgainstItem kAgainstItem in kAgainstItemList)
            {
                if (kAgainstItem.m_bCalculateEnd)
                {
                    continue;
                }
                kAgainstItem.Update(iRound, kRandom, kRoleItemDict);
                bCalculateEnd = false;
            }
        }

        // Round statistics kept for the achievements: each player's gap to the leading HP and
        // line-up, and the winner's line-up.
        float iCurrentFirstHp = 0;
        int iCurrentFirstLineUpCount = 0;
        int iFinalFirstFallSkillCount = 0;
        foreach (FightAgainstItem kAgainstItem in kAgainstItemList)
        {
            iCurrentFirstHp = Math.Max(iCurrentFirstHp, kAgainstItem.GetCurrentFirstHp());
            iCurrentFirstLineUpCount = Math.Max(iCurrentFirstLineUpCount, kAgainstItem.GetCurrentFirstLineUpCount());
            iFinalFirstFallSkillCount = Math.Max(iFinalFirstFallSkillCount, kAgainstItem.GetFinalFirstFallSkillCount());
        }

        m_iMaxCutDownTime = 0;
        foreach (FightAgainstItem kAgainstItem in kAgainstItemList)
        {
            kAgainstItem.UpdateCurrentFirstFallHp(iCurrentFirstHp);
            kAgainstItem.UpdatetCurrentFirsLineUpCount(iCurrentFirstLineUpCount);
            kAgainstItem.UpdateFirstFallSkillCount(iFinalFirstFallSkillCount);
            kAgainstItem.ExecuteFinishState();
            m_iMaxCutDownTime = Math.Max(m_iMaxCutDownTime, kAgainstItem.m_iMaxCutDownTime);
        }
        m_iCountDownTime = m_iMaxCutDownTime;

        EventLib.Broadcast(FightEvent.FightAnimPreStart);
        EventLib.Broadcast(FightEvent.FightAnimStart);
        EventLib.Broadcast(FightEvent.ActionState);
    }
}
