/// <summary>
/// 禁疗: the skill recovers no qi while it lasts (FightRoleSkillItem.IsForbidCure). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectForbidCure : SkillEffectBase
{
    public SkillEffectForbidCure(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iForbidCureLayer++;
        }
        return 0;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iForbidCureLayer--;
    }
}
