using Common;

/// <summary>
/// 清除效果: when it takes effect, every other effect on the skill whose effect type lies in
/// [m_iMinEffectType, m_iMaxEffectType) stops and is taken off: 100..200 are the gains (清除buff),
/// 200..300 the losses (清除debuff), 200..400 the losses and the controls (净化).
/// </summary>
public class SkillEffectClearCustomBuffs : SkillEffectBase
{
    private int m_iMinEffectType;
    private int m_iMaxEffectType;

    public SkillEffectClearCustomBuffs(int iMinEffectType, int iMaxEffectType, int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
        : base(iAppendDuringTick, kObject, kReleaseType, iReleaseLogicID, iLogicID)
    {
        m_iMinEffectType = iMinEffectType;
        m_iMaxEffectType = iMaxEffectType;
    }

    /// <summary>
    /// Returns the number of effects taken off.
    /// </summary>
    protected override int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        int iCount = 0;
        for (int i = kRoleSkillItem.m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            SkillEffectBase kSkillEffect = kRoleSkillItem.m_kSkillEffectList[i];
            if (kSkillEffect == null || kSkillEffect == this)
            {
                continue;
            }
            if (kSkillEffect.m_kObject.iEffectType < m_iMinEffectType || kSkillEffect.m_kObject.iEffectType >= m_iMaxEffectType)
            {
                continue;
            }
            if (kSkillEffect.m_bValid)
            {
                EventLib.Broadcast(FightEvent.FightRecord_InVaildSkillEffect, kSkillEffect.m_iReleaseLogicID, kRoleSkillItem.m_iLogicID, kSkillEffect.m_kReleaseType, kSkillEffect.m_kObject);
            }
            kSkillEffect.InValidEffect(kRoleSkillItem);
            kRoleSkillItem.m_kSkillEffectList.RemoveAt(i);
            iCount++;
        }
        return iCount;
    }

    protected override void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
    }
}
