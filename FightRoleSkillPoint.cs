using System;

/// <summary>
/// 英雄当前技能节点
/// </summary>
[Serializable]
public class FightRoleSkillPoint {

    /// <summary>
    /// 服务器发送的网格ID
    /// </summary>
    public readonly int m_kSkillGridPos = 0;

    /// <summary>
    /// 服务器发送的技能位置
    /// </summary>
    public readonly FIGHT_SKILL_POS m_kSkillPos;

    /// <summary>
    /// 技能
    /// </summary>
    public FightRoleSkillItem m_kSkillItem = null;

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="kSkillPos"></param>
    /// <param name="kSkillGridPos"></param>
    public FightRoleSkillPoint(FIGHT_SKILL_POS kSkillPos, int kSkillGridPos) {
        m_kSkillPos = kSkillPos;
        m_kSkillGridPos = kSkillGridPos;
    }

    /// <summary>
    /// 生成技能
    /// </summary>
    public void GenerateSkillItem(long iLogicID, int iConfigID, int iSkillStage, int iSkillLevel, int iStarLevel) {
        m_kSkillItem = new FightRoleSkillItem(iLogicID, iConfigID, iSkillStage, iSkillLevel, iStarLevel);
    }

    /// <summary>
    /// 清空技能
    /// </summary>
    public void ClearSkillItem() {
        m_kSkillItem = null;
    }

    /// <summary>
    /// 克隆技能节点
    /// </summary>
    /// <returns></returns>
    public FightRoleSkillPoint Clone() {
        // The copy keeps the same skill position and grid id; the readonly fields can only be set
        // through the constructor.
        FightRoleSkillPoint kSkillPoint = new FightRoleSkillPoint(m_kSkillPos, m_kSkillGridPos);
        // A point with no skill clones to an empty point.
        if (m_kSkillItem != null) {
            // The item is cloned rather than shared, so clearing or regenerating either point
            // leaves the other's skill untouched.
            kSkillPoint.m_kSkillItem = m_kSkillItem.Clone();
            // The copy's logic id is negated, e.g. 1024 becomes -1024, so it never equals the
            // source id; an id of 0 stays 0.
            kSkillPoint.m_kSkillItem.m_iLogicID = -kSkillPoint.m_kSkillItem.m_iLogicID;
        }
        return kSkillPoint;
    }
}
