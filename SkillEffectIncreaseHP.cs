using System;

/// <summary>
/// 回复气量: each time it takes effect the skill recovers the effect's value (a PPM value is that
/// share of its max HP), up to its max HP. A fallen skill or one under forbid-cure recovers
/// nothing.
/// </summary>
public class SkillEffectIncreaseHP : SkillEffectBase
{
    public SkillEffectIncreaseHP(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (kRoleSkillItem.m_iCurrentHP <= 0 || kRoleSkillItem.IsForbidCure)
        {
            return 0;
        }
        float iValue = RealEffectValue;
        if (ValueType != SKILL_EFFECT_VALUE_TYPE.Absolute)
        {
            iValue = kRoleSkillItem.m_iMaxHP * iValue * 0.0001f;
        }
        iValue = Math.Min(iValue, kRoleSkillItem.m_iMaxHP - kRoleSkillItem.m_iCurrentHP);
        kRoleSkillItem.m_iCurrentHP += iValue;
        return (int)iValue;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
    }
}
