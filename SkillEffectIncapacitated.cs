/// <summary>
/// 麻痹: the skill skips its whole action while it lasts (FightRoleSkillItem.IsIncapacitated). Each such effect adds one layer
/// to the skill while it is valid and takes it off when it stops.
/// </summary>
public class SkillEffectIncapacitated : SkillEffectBase
{
    public SkillEffectIncapacitated(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (!m_bValid)
        {
            kRoleSkillItem.m_iIncapacitatedLayer++;
        }
        return 0;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        kRoleSkillItem.m_iIncapacitatedLayer--;
    }
}
