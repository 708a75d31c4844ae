/*
 * An opponent that mirrors another role. In the action state it copies the target's board as
 * cloned skill points and takes over its lineup counts and coin. It also shares the same fate
 * dictionary instances as the target rather than copies.
 */
using System;
using System.Collections.Generic;
using Protocol;

public class FightMirrorRoleItem : FightRoleItem
{
    public long m_iTargetRoleID;

    public FightMirrorRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank, long iTargetRoleID) : base(kInfo, iRank)
    {
        this.m_iTargetRoleID = iTargetRoleID;
    }

    public override void ExecuteActionState(int iRound, FightSkillPool kSkillPool, System.Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // A non-positive target ID means there is no role to mirror, and the board is left as it
        // was.
        if (this.m_iTargetRoleID <= 0)
        {
            return;
        }

        FightRoleItem kRoleItem = kRoleItemDict[this.m_iTargetRoleID];
        if (kRoleItem == null)
        {
            return;
        }

        this.m_kRoleSkillPointList = new List<FightRoleSkillPoint>();
        foreach (var kSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            this.m_kRoleSkillPointList.Add(kSkillPoint.Clone());
        }
        this.m_iCurrentLineUpCount = kRoleItem.m_iCurrentLineUpCount;
        this.m_iMaxLineUpCount = kRoleItem.m_iMaxLineUpCount;
        this.m_iCoin = kRoleItem.m_iCoin;

        this.m_kSectFateTakeEffectDict = kRoleItem.m_kSectFateTakeEffectDict;
        this.m_kWayFateTakeEffectDict = kRoleItem.m_kWayFateTakeEffectDict;
    }
}
