/*
 * Fight role for JiangHu fights. The constructor places each configured skill on its grid slot.
 * AgainstEnd charges the role's HP after each bout for its defeated skills: 5 in DanTian, 4 in
 * XiaoZhouTian and 3 in DaZhouTian. A role with no skill in DanTian pays 5 when nothing else cost
 * HP.
 */
using Common;
using Google.Protobuf.Collections;
using Protocol;
using System;

/// <summary>
/// 江湖战斗角色实例
/// </summary>
public class JiangHuFightRoleItem : FightRoleItem
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public JiangHuFightRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank, MapField<int, ST_JIANGHU_SKILL_ITEM> kSkillItemMap)
        : base(kInfo, iRank)
    {
        // iOffset gives each placed skill its own ID, the role ID plus 0, 1, 2 in placement order;
        // skipped entries do not advance it.
        int iOffset = 0;
        foreach (ST_JIANGHU_SKILL_ITEM kSkillItem in kSkillItemMap.Values)
        {
            if (kSkillItem == null)
            {
                continue;
            }

            // A skill missing from Config_Skill is logged and skipped, so it gets no slot.
            Config_Skill_Object kConfig_Skill_Object = Config_Skill.Instance.Get(kSkillItem.ConfigID);
            if (kConfig_Skill_Object == null)
            {
                LoggerLib.Error($"配置缺失 Config_Skill_Object{kSkillItem.ConfigID}");
                continue;
            }

            // GridPos is used directly as an index into m_kRoleSkillPointList, so it must fall
            // within the slot list built by the base constructor.
            m_kRoleSkillPointList[kSkillItem.GridPos].GenerateSkillItem(
                kInfo.BaseInfo.RoleID + iOffset, kSkillItem.ConfigID, kSkillItem.Stage, kSkillItem.Level,
                kSkillItem.StarLevel);
            CalculationLineUpSkill(kConfig_Skill_Object);
            ++iOffset;
        }
    }

    #region 战局
    //单田-5
    //小周天-4
    //大周天-3
    //未挂点-5

    private const int DAN_TIAM_COST_HP = 5;
    private const int XIAO_ZHOU_TIAN_COST_HP = 4;
    private const int DA_ZHOU_TIAN_COST_HP = 3;

    public override void AgainstEnd()
    {
        //丹田点位上没有激活的角色时也会造成单田伤害
        bool bDanTianFlag = true;

        int iCost = 0;
        FightRoleSkillPoint kRoleSkillPoint;
        for (int i = 0; i < m_kRoleSkillPointList.Count; ++i)
        {
            kRoleSkillPoint = m_kRoleSkillPointList[i];
            if (kRoleSkillPoint == null || kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench ||
                kRoleSkillPoint.m_kSkillItem == null)
            {
                continue;
            }

            if (kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
            {
                bDanTianFlag = false;
            }

            //检验HP为0的问题
            if (kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0)
            {
                // Skill HP below zero is stored back as 0.
                kRoleSkillPoint.m_kSkillItem.m_iCurrentHP = Math.Max(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP, 0);

                // A dead skill at any position other than these three adds nothing to the cost.
                switch (kRoleSkillPoint.m_kSkillPos)
                {
                    case FIGHT_SKILL_POS.DanTian:
                        iCost += DAN_TIAM_COST_HP;
                        break;
                    case FIGHT_SKILL_POS.XiaoZhouTian:
                        iCost += XIAO_ZHOU_TIAN_COST_HP;
                        break;
                    case FIGHT_SKILL_POS.DaZhouTian:
                        iCost += DA_ZHOU_TIAN_COST_HP;
                        break;
                }
            }
        }

        // Example: empty DanTian and no dead skills gives a cost of 5; empty DanTian with one dead
        // XiaoZhouTian skill gives 4, not 9.
        if (iCost == 0 && bDanTianFlag)
        {
            iCost = DAN_TIAM_COST_HP;
        }

        m_iCurrentHP -= iCost;
        // HP stops at 0, the value JiangHuFightAgainstItem checks to decide a loss.
        m_iCurrentHP =  Math.Max(0, m_iCurrentHP);
    }

    #endregion
}
