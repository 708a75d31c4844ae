/// <summary>
/// 致盲: the skill releases no passive skill while it lasts (FightRoleSkillItem.IsBlind). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectBlind : SkillEffectBase
{
    public SkillEffectBlind(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Also, unless the skill is immune, a passive skill being chanted is broken off; the record is then told 1.
    /// </summary>
    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iBlindLayer++;
        }
        if (kRoleSkillItem.m_iImmuneLayer > 0)
        {
            return 0;
        }
        return InterruptChant(kRoleSkillItem, SKILL_RELEASE_TYPE.Passive);
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iBlindLayer--;
    }
}
