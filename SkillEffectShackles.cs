/// <summary>
/// 束缚: the skill releases no pursuit skill while it lasts (FightRoleSkillItem.IsShackles). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectShackles : SkillEffectBase
{
    public SkillEffectShackles(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Also, unless the skill is immune, a pursuit skill being chanted is broken off; the record is then told 1.
    /// </summary>
    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iShacklesLayer++;
        }
        if (kRoleSkillItem.m_iImmuneLayer > 0)
        {
            return 0;
        }
        return InterruptChant(kRoleSkillItem, SKILL_RELEASE_TYPE.Pursuit);
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iShacklesLayer--;
    }
}
