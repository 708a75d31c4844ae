/// <summary>
/// 沉默: the skill releases no active skill while it lasts (FightRoleSkillItem.IsSilent). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectSilent : SkillEffectBase
{
    public SkillEffectSilent(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Also, unless the skill is immune, an active skill being chanted is broken off; the record is then told 1.
    /// </summary>
    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iSilentLayer++;
        }
        if (kRoleSkillItem.m_iImmuneLayer > 0)
        {
            return 0;
        }
        return InterruptChant(kRoleSkillItem, SKILL_RELEASE_TYPE.Active);
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iSilentLayer--;
    }
}
