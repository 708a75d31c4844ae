/// <summary>
/// 战斗外商城技能节点
/// </summary>
public class FightShopSkillPoint {

    /// <summary>
    /// 技能
    /// </summary>
    public FightShopSkillItem m_kSkillItem = null;

    /// <summary>
    /// 生成技能
    /// </summary>
    public void GenerateSkillItem(int iLogicID, int iConfigID, int iStage = 0, int iLevel = 0) {
        // The last argument is always 1 here; stage and level default to 0 when omitted.
        m_kSkillItem = new FightShopSkillItem(iLogicID, iConfigID, iStage, iLevel, 1);
    }

    /// <summary>
    /// 清空技能
    /// </summary>
    public void ClearSkillItem() {
        // Callers must check the skill for null after clearing.
        m_kSkillItem = null;
    }
}
