/// <summary>
/// 闪避: while valid, each hit on the skill is dodged with a chance of RealEffectValue out of
/// 10000 (FightRoleSkillItem.GetIsDodge), at most m_iDodgeTimes times; iAppendEffectValue gives
/// the number of dodges each time it takes effect.
/// </summary>
public class SkillEffectDodge : SkillEffectBase
{
    /// <summary> 剩余闪避次数 </summary>
    public int m_iDodgeTimes;

    public SkillEffectDodge(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
        m_iDodgeTimes = 0;
    }

    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_iDodgeTimes = m_kObject.iAppendEffectValue;
        return RealEffectValue;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_iDodgeTimes = 0;
    }
}
