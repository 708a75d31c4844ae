/// <summary>
/// 损失气量: each time it takes effect the skill loses the effect's value (a PPM value is that
/// share of its max HP), never more than it has left.
/// </summary>
public class SkillEffectDecreaseHP : SkillEffectBase
{
    public SkillEffectDecreaseHP(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        float iValue = RealEffectValue;
        if (ValueType != SKILL_EFFECT_VALUE_TYPE.Absolute)
        {
            iValue = kRoleSkillItem.m_iMaxHP * iValue * 0.0001f;
        }
        return (int)kRoleSkillItem.CostHP(iValue);
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
    }
}
