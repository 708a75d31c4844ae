using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 江湖战斗对战实例
/// </summary>
public class JiangHuFightAgainstItem : FightAgainstItem
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public JiangHuFightAgainstItem(FightRoleItem kLeftRoleItem, FightRoleItem kRightRoleItem, Random kRandom)
        : base(kLeftRoleItem, kRightRoleItem, 1, null, kRandom, null)
    {
        
    }

    /// <summary>
    /// 计算对战结果
    /// </summary>
    protected override void CalculationAgainstResult(int iRound, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // Both roles take their end-of-round HP cost before the result is checked, so a loss on
        // this round's cost counts right away.
        this.m_bCalculateEnd = true;

        this.m_kLeftRoleItem.AgainstEnd();
        this.m_kRightRoleItem.AgainstEnd();

        // The side whose HP reaches zero loses and the other side wins; a left-side loss is
        // checked first.
        if (this.m_kLeftRoleItem.m_iCurrentHP == 0)
        {
            this.m_kLeftRoleItem.m_kResultState = FIGHT_RESULT_STATE.Lose;
            this.m_kRightRoleItem.m_kResultState = FIGHT_RESULT_STATE.Win;
        }
        else if (this.m_kRightRoleItem.m_iCurrentHP == 0)
        {
            this.m_kLeftRoleItem.m_kResultState = FIGHT_RESULT_STATE.Win;
            this.m_kRightRoleItem.m_kResultState = FIGHT_RESULT_STATE.Lose;
        }

        EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, new object[] { m_kLeftRoleItem });
        EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, new object[] { m_kRightRoleItem });
    }
}
