/// <summary>
/// 免疫: the skill ignores control effects and taunts while it lasts. Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectImmune : SkillEffectBase
{
    public SkillEffectImmune(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iImmuneLayer++;
        }
        return 0;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iImmuneLayer--;
    }
}
