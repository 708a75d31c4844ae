using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// One effect from Config_SkillEffect laid on a skill (FightRoleSkillItem.AdditionSkillEffect). It
/// waits in the skill's effect list until its validation time comes (CalSkillEffectTick,
/// SkillActionCostHP, or at once for None and Release), takes effect with its probability on the
/// ticks it names, and is taken off when m_iDuringTick counts down to 0. This base class covers the
/// stat effects: it writes its value into the skill's m_kFightEffectInfluenceDict, which the stat
/// getters read, and takes it out again when it stops.
/// </summary>
public class SkillEffectBase
{
    public Config_SkillEffect_Object m_kObject;
    public SKILL_RELEASE_TYPE m_kReleaseType;
    /// <summary> 施放者逻辑ID (a skill, or a fate when m_kReleaseType is Fate) </summary>
    public long m_iReleaseLogicID;
    /// <summary> 承受效果的技能逻辑ID </summary>
    public long m_iLogicID;
    /// <summary> 剩余持续次数, counted down at each kInvalidTime </summary>
    public int m_iDuringTick;
    /// <summary> 是否正在生效 </summary>
    public bool m_bValid;

    /// <summary> 已生效次数 </summary>
    protected int m_iValidTimes;
    /// <summary> 当前写入技能的数值 </summary>
    protected int m_iInfluenceValue;

    public SkillEffectBase(int iAppendDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iLogicID)
    {
        m_kObject = kObject;
        m_kReleaseType = kReleaseType;
        m_iReleaseLogicID = iReleaseLogicID;
        m_iLogicID = iLogicID;
        // The holder's IncreaseSkillEffectDuringTick lengthens every effect laid on it.
        m_iDuringTick = kObject.iDuringTick + iAppendDuringTick;
        m_bValid = false;
        m_iValidTimes = 0;
        m_iInfluenceValue = 0;
    }

    public SKILL_EFFECT_VALUE_TYPE ValueType
    {
        get
        {
            if (m_kObject.kEffectValueList != null && m_kObject.kEffectValueList.Count > 0)
            {
                return m_kObject.iEffectValue != 0 ? SKILL_EFFECT_VALUE_TYPE.InfluenceIntegerPPM : SKILL_EFFECT_VALUE_TYPE.InfluenceDecimalPPM;
            }
            return ((SKILL_EFFECT_TYPE)m_kObject.iEffectType).ToString().EndsWith("PPM") ? SKILL_EFFECT_VALUE_TYPE.PPM : SKILL_EFFECT_VALUE_TYPE.Absolute;
        }
    }

    /// <summary>
    /// 本次生效的数值. For example 30051 (400, step 400) gives 400, 800, 1200 on its first three
    /// validations; 50031 (list 2000, 1000, 500) gives 2000, 1000, 500, 500.
    /// </summary>
    public int RealEffectValue
    {
        get
        {
            switch (ValueType)
            {
                case SKILL_EFFECT_VALUE_TYPE.InfluenceIntegerPPM:
                    return m_kObject.iEffectValue + m_kObject.kEffectValueList[0] * m_iValidTimes;
                case SKILL_EFFECT_VALUE_TYPE.InfluenceDecimalPPM:
                    return m_kObject.kEffectValueList[Math.Min(m_iValidTimes, m_kObject.kEffectValueList.Count - 1)];
                default:
                    return m_kObject.iEffectValue;
            }
        }
    }

    /// <summary>
    /// 生效. kValidTicks, when set, limits it to those ticks; iValidProbability is out of 10000.
    /// Each validation is recorded with the value it reached.
    /// </summary>
    public virtual void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iTriggerLogicID, int iCurrentTick, Random kRandom)
    {
        if (m_kObject.kValidTicks != null && m_kObject.kValidTicks.Count > 0 && !m_kObject.kValidTicks.Contains(iCurrentTick))
        {
            return;
        }
        if (kRandom.Next(0, 10000) >= m_kObject.iValidProbability)
        {
            return;
        }

        int iRealValue = TakeEffect(kRoleSkillItem);
        m_bValid = true;
        m_iValidTimes++;

        EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, this, kRoleSkillItem, iTriggerLogicID, iRealValue);
    }

    /// <summary>
    /// 失效: undoes what the effect still holds on the skill.
    /// </summary>
    public virtual void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (m_bValid)
        {
            LoseEffect(kRoleSkillItem);
        }
        m_bValid = false;
    }

    /// <summary>
    /// Writes the current value into the skill's stats, replacing what an earlier validation of
    /// this effect wrote. Returns the value for the record.
    /// </summary>
    protected virtual int TakeEffect(FightRoleSkillItem kRoleSkillItem)
    {
        int iValue = RealEffectValue;
        AddInfluence(kRoleSkillItem, iValue - m_iInfluenceValue);
        m_iInfluenceValue = iValue;
        return iValue;
    }

    protected virtual void LoseEffect(FightRoleSkillItem kRoleSkillItem)
    {
        AddInfluence(kRoleSkillItem, -m_iInfluenceValue);
        m_iInfluenceValue = 0;
    }

    private void AddInfluence(FightRoleSkillItem kRoleSkillItem, int iValue)
    {
        int iKey = m_kObject.iEffectType * 100 + (int)ValueType;
        int iOld;
        kRoleSkillItem.m_kFightEffectInfluenceDict.TryGetValue(iKey, out iOld);
        kRoleSkillItem.m_kFightEffectInfluenceDict[iKey] = iOld + iValue;
    }

    /// <summary>
    /// Stops the chanting actions of one release type on the skill. Returns 1 when one was
    /// chanting (the record then tells of an interrupted cast), else 0.
    /// </summary>
    protected int InterruptChant(FightRoleSkillItem kRoleSkillItem, SKILL_RELEASE_TYPE kReleaseType)
    {
        int iInterrupt = 0;
        foreach (FightRoleSkillActionItem kActionItem in kRoleSkillItem.m_kSkillActionItemList)
        {
            if (kActionItem == null || !kActionItem.m_bIsChant || kActionItem.m_kObject.iSkillReleaseType != (int)kReleaseType)
            {
                continue;
            }
            kActionItem.m_bIsChant = false;
            kActionItem.m_iCutDown = 0;
            iInterrupt = 1;
        }
        return iInterrupt;
    }
}
