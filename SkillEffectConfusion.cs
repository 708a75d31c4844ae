/// <summary>
/// 混乱: the skill's normal attack may strike its own side while it lasts (FightRoleSkillItem.IsConfusion). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectConfusion : SkillEffectBase
{
    public SkillEffectConfusion(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iConfusionLayer++;
        }
        return 0;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iConfusionLayer--;
    }
}
