/*
 * Models one skill of a fighting role as a combat unit with its own hit points, configured
 * actions, timed effects and status counters, and runs that unit's part of each battle tick.
 * Construction and RaiseUpStarLevel look up the star's attribute row and then ResetAgainstInfo,
 * which rebuilds the action list, restores full HP and clears all effects and status layers.
 * During battle the caller drives TickStart for passive actions and TickAction for active skills,
 * the normal attack and pursuit skills. CalSkillEffectTick is fired at named trigger points to
 * expire, trigger and count down effects and appended actions. Stat properties combine configured
 * base, level and stage values with effect modifiers summed from m_kFightEffectInfluenceDict, then
 * scale by the element ratio.
 */
using Common;
using System;
using System.Collections.Generic;

public class FightRoleSkillItem : FightShopSkillItem
{
    /// <summary>
    /// Current hit points, set to m_iMaxHP by ResetAgainstInfo and lowered only through CostHP in
    /// this file; a value of zero or less makes SelectValidTargetItemList drop this item as a
    /// target.
    /// </summary>
    public float m_iCurrentHP;
    public float m_iMaxHP;
    /// <summary>
    /// Attribute row for the current star level, chosen by SetStarAttribute; every stat property
    /// and ResetAgainstInfo read it directly.
    /// </summary>
    public Config_SkillAttribute_Object m_kSkillAttributeObject;
    /// <summary>
    /// Element used by WuXingPer to pick a ratio from the attribute row; it is only changed through
    /// ResetAgainstInfo.
    /// </summary>
    private WuXingType m_iWuXing;
    /// <summary>
    /// Actions this skill can release: the configured ones built by ResetAgainstInfo plus appended
    /// ones from AdditionSkillAppendEffect, which CalSkillEffectTick counts down and removes.
    /// </summary>
    public List<FightRoleSkillActionItem> m_kSkillActionItemList;
    /// <summary>
    /// Active effects on this skill, newest at the end; the redirect, dodge and tick routines scan
    /// it from the end so the newest effect wins and removals keep the remaining indices stable.
    /// </summary>
    public List<SkillEffectBase> m_kSkillEffectList;
    /// <summary>
    /// Effect modifier totals keyed by effect type times 100 plus value type; for a type numbered
    /// 12 and a value type numbered 1 the key is 1201. GetValueFormSkillEffectType sums the four
    /// value types for one effect type, and a missing key counts as zero.
    /// </summary>
    public Dictionary<int, int> m_kFightEffectInfluenceDict;
    /// <summary>
    /// Status layer counters. A value above zero means the status is active; the Is* properties
    /// below read them, and ResetAgainstInfo sets them all back to zero.
    /// </summary>
    public int m_iForbidCureLayer;
    public int m_iDisarmLayer;
    public int m_iSilentLayer;
    public int m_iBlindLayer;
    public int m_iShacklesLayer;
    public int m_iConfusionLayer;
    public int m_iIncapacitatedLayer;
    public int m_iImmuneLayer;

    /// <summary>
    /// Element ratio applied as the last step of the four attack and defence properties.
    /// </summary>
    private float WuXingPer
    {
        get { return GetWuXingPer(m_kSkillAttributeObject, m_iWuXing); }
    }

    /// <summary>
    /// Turns the attribute row's element entry into a multiplier: entries are stored as percentages
    /// and indexed from zero while element values start at one, so for an element with value 2 and
    /// kWuXingInfos[1] = 120 the result is 1.2. A missing row or WuXingType.None gives 1, meaning
    /// no scaling.
    /// </summary>
    public static float GetWuXingPer(Config_SkillAttribute_Object m_killAttributeObject, WuXingType iWuXing)
    {
        if (m_killAttributeObject == null)
        {
            return 1;
        }

        if (iWuXing == WuXingType.None)
        {
            return 1;
        }

        return m_killAttributeObject.kWuXingInfos[(int)iWuXing - 1] / 100f;
    }

    /// <summary>
    /// Builds a fresh item with the same identity, stage, level and star, so the copy has full HP
    /// and empty effect lists; effects, status layers and the element set by ResetAgainstInfo are
    /// not carried over, and the copy uses its own m_iWuXing default.
    /// </summary>
    public FightRoleSkillItem Clone()
    {
        FightRoleSkillItem kSkill = new FightRoleSkillItem(m_iLogicID, m_iConfigID, m_iSkillStage, m_iSkillLevel, m_iStarLevel);
        kSkill.m_iStarLevel = m_iStarLevel;
        kSkill.SetStarAttribute();
        return kSkill;
    }

    /// <summary>
    /// The star level must be at least 1 and within the skill's iStarAttribute array, because
    /// SetStarAttribute indexes that array with m_iStarLevel - 1.
    /// </summary>
    public FightRoleSkillItem(long iLogicID, int iConfigID, int iSkilltage, int iSkillLevel, int iStarLevel) : base(iLogicID, iConfigID, iSkilltage, iSkillLevel, iStarLevel)
    {
        m_iStarLevel = iStarLevel;
        SetStarAttribute();
    }

    /// <summary>
    /// Raising the star rebuilds the skill through SetStarAttribute, so a call during a fight also
    /// restores full HP and drops every current effect and status layer.
    /// </summary>
    public void RaiseUpStarLevel()
    {
        // At the cap the call only logs and leaves the star and all state unchanged.
        if (m_iStarLevel >= FightConfig.SKILL_MAX_STAR)
        {
            LoggerLib.Error("超过武功最大星级");
            return;
        }
        m_iStarLevel++;
        SetStarAttribute();
    }

    private void SetStarAttribute()
    {
        // Star levels start at 1, so star 3 reads iStarAttribute[2] and passes that id to the
        // attribute table.
        m_kSkillAttributeObject = Config_SkillAttribute.Instance.Get(m_kSkillObject.iStarAttribute[m_iStarLevel - 1]);
        // On a missing row the method returns before ResetAgainstInfo, so the action list, effects
        // and HP keep whatever values they had before.
        if (m_kSkillAttributeObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_SkillAttribute:Level{0}", m_iStarLevel));
            return;
        }


        // Reuses the current element, so only the star-dependent data changes here.
        ResetAgainstInfo(m_iWuXing);
    }

    /// <summary>
    /// Rebuilds all battle state from m_kSkillAttributeObject, which must already be set: both
    /// action sources, the HP pool, the effect list, the modifier dictionary and every status
    /// layer. Effects that were in the old list are dropped without their InValidEffect being
    /// called.
    /// </summary>
    public void ResetAgainstInfo(WuXingType iWuXing)
    {
        m_iWuXing = iWuXing;
        //主动行为
        m_kSkillActionItemList = new List<FightRoleSkillActionItem>();
        if (m_kSkillAttributeObject.kActions != null)
        {
            // Configured actions are built with duration int.MaxValue, so the countdown in
            // CalSkillEffectTick does not remove them in any realistic fight; a missing action id
            // is logged and skipped without stopping the loop.
            List<int> kValues = m_kSkillAttributeObject.kActions;
            for (int i = 0; i < kValues.Count; i++)
            {
                Config_SkillAction_Object kActionObject = Config_SkillAction.Instance.Get(kValues[i]);
                if (kActionObject == null)
                {
                    LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:Level{0}", kValues[i]));
                    continue;
                }
                FightRoleSkillActionItem kActionItem = new FightRoleSkillActionItem(kActionObject, int.MaxValue, SKILL_EFFECT_TRICK_TIME.None, 0, SKILL_RELEASE_TYPE.None);
                m_kSkillActionItemList.Add(kActionItem);
            }
        }

        if (m_kSkillAttributeObject.kStageActions != null)
        {
            // Entries below 10 act as stage markers compared with m_iSkillStage, and other entries
            // are action ids. A marker not above the current stage is skipped; the first marker
            // above it ends the loop. With [1, 1001, 2, 1002] and stage 1, marker 1 is skipped,
            // 1001 is added, and marker 2 stops the loop, so 1002 is never loaded.
            List<int> kValues = m_kSkillAttributeObject.kStageActions;
            for (int i = 0; i < kValues.Count; i++)
            {
                if (kValues[i] < 10)
                {
                    if (kValues[i] <= m_iSkillStage)
                    {
                        continue;
                    }

                    break;
                }

                Config_SkillAction_Object kActionObject = Config_SkillAction.Instance.Get(kValues[i]);
                if (kActionObject == null)
                {
                    LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:Level{0}", kValues[i]));
                    continue;
                }
                FightRoleSkillActionItem kActionItem = new FightRoleSkillActionItem(kActionObject, int.MaxValue, SKILL_EFFECT_TRICK_TIME.None, 0, SKILL_RELEASE_TYPE.None);
                m_kSkillActionItemList.Add(kActionItem);
            }
        }

        // Max HP grows linearly with level and stage: base 500, iLevelMaxHP 20 at level 3 and
        // iStageMaxHP 100 at stage 2 give 500 + 60 + 200 = 760, and current HP starts full.
        m_iMaxHP = m_kSkillAttributeObject.iMaxHP;
        m_iMaxHP += m_kSkillAttributeObject.iLevelMaxHP * m_iSkillLevel;
        m_iMaxHP += m_kSkillAttributeObject.iStageMaxHP * m_iSkillStage;
        m_iCurrentHP = m_iMaxHP;

        //额外效果
        m_kSkillEffectList = new List<SkillEffectBase>();
        // The modifier dictionary is replaced with an empty one, so every stat property falls back
        // to its configured values until new modifiers are recorded.
        m_kFightEffectInfluenceDict = new Dictionary<int, int>();
        m_iForbidCureLayer = 0;
        m_iDisarmLayer = 0;
        m_iSilentLayer = 0;
        m_iBlindLayer = 0;
        m_iShacklesLayer = 0;
        m_iConfusionLayer = 0;
        m_iIncapacitatedLayer = 0;
        m_iImmuneLayer = 0;
    }

    /// <summary>
    /// Returns the skill point of the newest valid Intervene effect whose releaser still exists on
    /// kRoleItem, which SelectValidTargetItemList then hits in place of this skill. Intervene
    /// effects whose releaser is no longer found are removed as they are passed, while null or
    /// not-yet-valid entries stay in the list. Returns null when nothing qualifies.
    /// </summary>
    public FightRoleSkillPoint GetInterveneRoleSkillPoint(FightRoleItem kRoleItem)
    {
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            if (m_kSkillEffectList[i] == null)
            {
                continue;
            }

            if (!m_kSkillEffectList[i].m_bValid)
            {
                continue;
            }

            if (m_kSkillEffectList[i].m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.Intervene)
            {
                continue;
            }

            // The effect's release logic id is resolved against the supplied role; a null result
            // is taken to mean the releaser is gone, and the effect is pruned below.
            FightRoleSkillPoint kRoleSkillPoint = kRoleItem.GetSkillPointByLogicID(m_kSkillEffectList[i].m_iReleaseLogicID);
            if (kRoleSkillPoint != null)
            {
                return kRoleSkillPoint;
            }

            m_kSkillEffectList.RemoveAt(i);
        }

        return null;
    }

    /// <summary>
    /// Same scan as GetInterveneRoleSkillPoint but for Taunt effects; an active Immune layer
    /// disables the redirect without touching the list.
    /// </summary>
    public FightRoleSkillPoint GetTauntTargetRoleSkillPoint(FightRoleItem kRoleItem)
    {
        if (m_iImmuneLayer > 0)
        {
            return null;
        }

        for (int i = m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            if (m_kSkillEffectList[i] == null)
            {
                continue;
            }

            if (!m_kSkillEffectList[i].m_bValid)
            {
                continue;
            }

            if (m_kSkillEffectList[i].m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.Taunt)
            {
                continue;
            }

            FightRoleSkillPoint kRoleSkillPoint = kRoleItem.GetSkillPointByLogicID(m_kSkillEffectList[i].m_iReleaseLogicID);
            if (kRoleSkillPoint != null)
            {
                return kRoleSkillPoint;
            }

            m_kSkillEffectList.RemoveAt(i);
        }

        return null;
    }

    /// <summary>
    /// Unlike the other status properties, an active Immune layer makes this one report true rather
    /// than false.
    /// </summary>
    public bool IsForbidCure
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return true;
            }

            if (m_iForbidCureLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Immune takes precedence, so a skill with both Immune and Disarm layers reports false. The
    /// remaining status properties follow the same rule.
    /// </summary>
    public bool IsDisarm
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iDisarmLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsSilent
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iSilentLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsBlind
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iBlindLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsShackles
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iShacklesLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsConfusion
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iConfusionLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsIncapacitated
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }

            if (m_iIncapacitatedLayer > 0)
            {
                return true;
            }

            return false;
        }
    }

    #region 属性
    /// <summary>
    /// Adds together the PPM, absolute and both influence value types for one effect type, with
    /// missing keys counting as zero. Because the four kinds are summed as plain integers, callers
    /// treat the total as a single number of one unit.
    /// </summary>
    private int GetValueFormSkillEffectType(SKILL_EFFECT_TYPE kEffectType)
    {
        int iValue = 0;
        int iPPMValue = 0;
        if (m_kFightEffectInfluenceDict.TryGetValue((int)kEffectType * 100 + (int)SKILL_EFFECT_VALUE_TYPE.PPM, out iPPMValue))
        {
            iValue += iPPMValue;
        }

        if (m_kFightEffectInfluenceDict.TryGetValue((int)kEffectType * 100 + (int)SKILL_EFFECT_VALUE_TYPE.Absolute, out iPPMValue))
        {
            iValue += iPPMValue;
        }

        if (m_kFightEffectInfluenceDict.TryGetValue((int)kEffectType * 100 + (int)SKILL_EFFECT_VALUE_TYPE.InfluenceIntegerPPM, out iPPMValue))
        {
            iValue += iPPMValue;
        }

        if (m_kFightEffectInfluenceDict.TryGetValue((int)kEffectType * 100 + (int)SKILL_EFFECT_VALUE_TYPE.InfluenceDecimalPPM, out iPPMValue))
        {
            iValue += iPPMValue;
        }

        return iValue;
    }

    public double ExternalAttack
    {
        get
        {
            // A zero base value makes the property zero regardless of level, stage or effect
            // modifiers.
            double value = m_kSkillAttributeObject.iExternalAttack;
            if (value == 0)
            {
                return 0;
            }

            value += m_kSkillAttributeObject.iLevelExternalAttack * m_iSkillLevel;
            value += m_kSkillAttributeObject.iStageExternalAttack * m_iSkillStage;

            // Attack modifiers specific to external attack and general attack modifiers are netted
            // and added together, both for the ratio and for the flat part.
            int iPPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalAttackPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalAttackPPM);
            iPPM += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseAttackPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseAttackPPM);

            int iAbsolute = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalAttackAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalAttackAbsolute);
            iAbsolute += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseAttackAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseAttackAbsolute);

            // PPM here is parts per 10000: base 100, iLevelExternalAttack 10 at level 2 and
            // iStageExternalAttack 5 at stage 1 give 125; a net 2000 gives 125 × 1.2 = 150; a net
            // absolute 300 adds 3 for 153; the value is clamped at zero and then scaled by
            // WuXingPer, so a ratio of 0.8 yields 122.4.
            value = value * (iPPM + 10000) * 0.0001;
            value += iAbsolute * 0.01f;
            value = Math.Max(0, value);
            return value * WuXingPer;
        }
    }

    public double InternalAttack
    {
        get
        {
            // Same pipeline as ExternalAttack, using the internal attack fields and the internal
            // plus general attack modifiers; a zero base again short-circuits to zero.
            double value = m_kSkillAttributeObject.iInternalAttack;
            if (value == 0)
            {
                return 0;
            }

            value += m_kSkillAttributeObject.iLevelInternalAttack * m_iSkillLevel;
            value += m_kSkillAttributeObject.iStageInternalAttack * m_iSkillStage;

            int iPPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalAttackPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalAttackPPM);
            iPPM += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseAttackPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseAttackPPM);

            int iAbsolute = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalAttackAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalAttackAbsolute);
            iAbsolute += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseAttackAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseAttackAbsolute);

            value = value * (iPPM + 10000) * 0.0001;
            value += iAbsolute * 0.01f;
            value = Math.Max(0, value);
            return value * WuXingPer;
        }
    }

    public double ExternalDefense
    {
        get
        {
            // Defence has no zero-base shortcut, so effect modifiers can give a skill without
            // configured defence a positive value; the calculation is otherwise the same as for
            // attack.
            double value = m_kSkillAttributeObject.iExternalDefense;
            value += m_kSkillAttributeObject.iLevelExternalDefense * m_iSkillLevel;
            value += m_kSkillAttributeObject.iStageExternalDefense * m_iSkillStage;

            int iPPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDefensePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDefensePPM);
            iPPM += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDefensePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseDefensePPM);

            int iAbsolute = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDefenseAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDefenseAbsolute);
            iAbsolute += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDefenseAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseDefenseAbsolute);

            value = value * (iPPM + 10000) * 0.0001;
            value += iAbsolute * 0.01f;
            value = Math.Max(0, value);
            return value * WuXingPer;
        }
    }

    public double InternalDefense
    {
        get
        {
            // Mirrors ExternalDefense with the internal defence fields and modifiers.
            double value = m_kSkillAttributeObject.iInternalDefense;
            value += m_kSkillAttributeObject.iLevelInternalDefense * m_iSkillLevel;
            value += m_kSkillAttributeObject.iStageInternalDefense * m_iSkillStage;

            int iPPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDefensePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDefensePPM);
            iPPM += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDefensePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseDefensePPM);

            int iAbsolute = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDefenseAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDefenseAbsolute);
            iAbsolute += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDefenseAbsolute) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseDefenseAbsolute);

            value = value * (iPPM + 10000) * 0.0001;
            value += iAbsolute * 0.01f;
            value = Math.Max(0, value);
            return value * WuXingPer;
        }
    }

    public float ReleaseSpeed
    {
        get
        {
            // Speed modifiers are added as raw values with no PPM scaling and no clamp, so a large
            // net decrease can make the result negative.
            float iSpeed = m_kSkillAttributeObject.iReleaseSpeed;
            iSpeed += m_kSkillAttributeObject.iLevelReleaseSpeed * m_iSkillLevel;
            iSpeed += m_kSkillAttributeObject.iStageReleaseSpeed * m_iSkillStage;
            iSpeed += GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSpeed) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSpeed);
            return iSpeed;
        }
    }

    /// <summary>
    /// Read by AdditionSkillEffect as the duration argument for every new effect created on this
    /// skill.
    /// </summary>
    public int SkillEffectDuringTick
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillEffectDuringTick); }
    }

    /// <summary>
    /// Each of these damage and reduction properties nets increase against decrease for its effect
    /// type; the result is in the units of GetValueFormSkillEffectType and can be negative.
    /// </summary>
    public int DamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseIncreaseDamagePPM); }
    }

    public int DamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseIncreaseDamageReductionPPM); }
    }

    public int GeneralDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseGeneralDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseGeneralDamagePPM); }
    }

    public int GeneralDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseGeneralDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseGeneralDamageReductionPPM); }
    }

    public int ActiveSkillDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseActiveSkillDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseActiveSkillDamagePPM); }
    }

    public int ActiveSkillDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseActiveSkillDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseActiveSkillDamageReductionPPM); }
    }

    public int PursuitSkillDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreasePursuitSkillDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreasePursuitSkillDamagePPM); }
    }

    public int PursuitSkillDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreasePursuitSkillDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreasePursuitSkillDamageReductionPPM); }
    }

    public int SkillDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSkillDamagePPM); }
    }

    public int SkillDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSkillDamageReductionPPM); }
    }

    public int ExternalDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDamagePPM); }
    }

    public int ExternalDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDamageReductionPPM); }
    }

    public int InternalDamagePPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDamagePPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDamagePPM); }
    }

    public int InternalDamageReductionPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDamageReductionPPM) - GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDamageReductionPPM); }
    }

    /// <summary>
    /// Subtracted from the release roll in SelectTargetReleaseTypeActionItemList, so a positive
    /// value raises the chance of every probabilistic action release.
    /// </summary>
    public int SkillReleasePropPPM
    {
        get { return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillReleaseProp); }
    }

    /// <summary>
    /// Converts parts per 10000 into a fraction: 2500 gives 0.25, and zero or a negative net gives
    /// 0.
    /// </summary>
    public double AttackStrikeBack
    {
        get
        {
            int iPPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.StrikeBackPPM);
            if (iPPM <= 0)
            {
                return 0;
            }

            return iPPM * 0.0001;
        }
    }

    public int InjuryBackPPM
    {
        get
        {
            return GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.InjuryBackPPM);
        }
    }
    #endregion

    #region CS
    /// <summary>
    /// Draws a single roll in [0, 10000) per call and tests it against the Dodge effects from
    /// newest to oldest. The first valid effect with charges left whose value beats the roll spends
    /// one charge and the call returns true, so one attack uses at most one charge. With a roll of
    /// 3000, an effect value of 4000 dodges and a value of 2500 does not.
    /// </summary>
    public bool GetIsDodge(System.Random kRandom)
    {
        int iRandom = kRandom.Next(0, 10000);
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            SkillEffectBase kSkillEffect = m_kSkillEffectList[i];
            if (kSkillEffect == null)
            {
                continue;
            }

            if (!kSkillEffect.m_bValid)
            {
                continue;
            }

            if (kSkillEffect.m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.DodgePPM)
            {
                continue;
            }

            // Effects tagged as Dodge but built as some other class are skipped, because the
            // charge counter exists only on SkillEffectDodge.
            SkillEffectDodge kSkillEffectDodge = kSkillEffect as SkillEffectDodge;
            if (kSkillEffectDodge == null)
            {
                continue;
            }

            if (kSkillEffectDodge.m_iDodgeTimes <= 0)
            {
                continue;
            }

            // The roll dodges when it falls under the effect's chance out of 10000.
            if (kSkillEffectDodge.RealEffectValue <= iRandom)
            {
                continue;
            }

            // The charge is spent only on a successful dodge; an effect at zero charges stays in
            // the list but is skipped by the check above.
            kSkillEffectDodge.m_iDodgeTimes--;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Damage dealt by effects: HP is reduced through CostHP and the amount actually removed,
    /// truncated to int, is broadcast as an effect damage record; no triggers run.
    /// </summary>
    public void SkillEffectCostHP(int iCostHP, FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem)
    {
        float iDamage = CostHP(iCostHP);
        EventLib.Broadcast(FightEvent.FightRecord_EffectDamage, new object[] { kDamageType, kAttackRoleSkillItem, this, (int)iDamage });
    }

    /// <summary>
    /// Damage from skill actions and normal attacks: after reducing HP and broadcasting the amount
    /// actually removed, it runs every effect on this skill whose validation time matches the
    /// damage kind, passing the attacker's logic id as the releaser.
    /// </summary>
    public void SkillActionCostHP(int iCostHP, FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem, int iCurrentTick, Random kRandom)
    {
        float iDamage = CostHP(iCostHP);
        EventLib.Broadcast(FightEvent.FightRecord_AttackDamage, new object[] { kDamageType, kAttackRoleSkillItem, this, (int)iDamage });

        for (int i = 0; i < m_kSkillEffectList.Count; i++)
        {
            SkillEffectBase kSkillEffect = m_kSkillEffectList[i];

            SKILL_EFFECT_TRICK_TIME kValidTime = (SKILL_EFFECT_TRICK_TIME)kSkillEffect.m_kObject.kValidTime;

            // External-attack effects fire only for general or skill external damage,
            // internal-attack effects only for general or skill internal damage; effects with any
            // other validation time are ignored here.
            if (kValidTime == SKILL_EFFECT_TRICK_TIME.ExternalAttack)
            {
                if (kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage && kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage)
                {
                    continue;
                }

                kSkillEffect.ValidEffect(this, kAttackRoleSkillItem.m_iLogicID, iCurrentTick, kRandom);
                continue;
            }

            if (kValidTime != SKILL_EFFECT_TRICK_TIME.InternalAttack)
            {
                continue;
            }

            if (kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage && kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage)
            {
                continue;
            }

            kSkillEffect.ValidEffect(this, kAttackRoleSkillItem.m_iLogicID, iCurrentTick, kRandom);
        }
    }

    /// <summary>
    /// Returns the HP actually removed, never more than what remains: with 30 HP left a cost of 50
    /// returns 30 and leaves 0, and a skill already at exactly 0 returns 0 without change.
    /// </summary>
    public float CostHP(float iCostHP)
    {
        if (m_iCurrentHP == 0)
        {
            return 0;
        }

        if (iCostHP > m_iCurrentHP)
        {
            iCostHP = m_iCurrentHP;
        }

        m_iCurrentHP -= iCostHP;

        return iCostHP;
    }

    /// <summary>
    /// Handles one trigger point in three fixed steps: expire effects whose invalidation time
    /// matches, fire effects whose validation time matches, then count down appended actions whose
    /// invalidation time matches. Expiry comes first, so an effect reaching zero at this trigger is
    /// undone and removed before it can fire again. An effect with duration 2 and invalidation time
    /// GeneralAttackEnd lasts for two general-attack ends.
    /// </summary>
    public void CalSkillEffectTick(int iCurrentTick, Random kRandom, SKILL_EFFECT_TRICK_TIME kTime)
    {
        //处理链接效果
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            SkillEffectBase kSkillEffect = m_kSkillEffectList[i];

            SKILL_EFFECT_TRICK_TIME kInvalidTime = (SKILL_EFFECT_TRICK_TIME)kSkillEffect.m_kObject.kInvalidTime;
            if (kInvalidTime != kTime)
            {
                continue;
            }

            // Duration counts trigger occurrences of kTime, not battle ticks; the countdown here
            // runs only when this trigger matches.
            kSkillEffect.m_iDuringTick--;

            if (kSkillEffect.m_iDuringTick <= 0)
            {
                // The expiry record is broadcast only for effects that had become valid, but
                // InValidEffect runs and the entry is removed either way.
                if (kSkillEffect.m_bValid)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_InVaildSkillEffect, new object[] { kSkillEffect.m_iReleaseLogicID, m_iLogicID, kSkillEffect.m_kReleaseType, kSkillEffect.m_kObject });
                }

                kSkillEffect.InValidEffect(this);
                m_kSkillEffectList.RemoveAt(i);
            }
        }

        for (int i = 0; i < m_kSkillEffectList.Count; i++)
        {
            SkillEffectBase kSkillEffect = m_kSkillEffectList[i];

            SKILL_EFFECT_TRICK_TIME kValidTime = (SKILL_EFFECT_TRICK_TIME)kSkillEffect.m_kObject.kValidTime;
            if (kValidTime != kTime)
            {
                continue;
            }

            // A release logic id of 0 is passed because tick-triggered effects have no attacker,
            // unlike the damage triggers in SkillActionCostHP.
            kSkillEffect.ValidEffect(this, 0, iCurrentTick, kRandom);
        }

        // Appended actions are removed once their countdown reaches zero; configured actions start
        // at int.MaxValue and stay for the whole fight.
        for (int i = m_kSkillActionItemList.Count - 1; i >= 0; i--)
        {
            FightRoleSkillActionItem kRoleSkillAction = m_kSkillActionItemList[i];

            if (kRoleSkillAction.m_kInvalideTime != kTime)
            {
                continue;
            }

            kRoleSkillAction.m_iDuringTick--;
            if (kRoleSkillAction.m_iDuringTick <= 0)
            {
                m_kSkillActionItemList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Runs passive actions at the start of a tick. Blind suppresses the whole phase. Each selected
    /// action picks targets from the attacking role when iTargetCamp is 1 and from the defending
    /// role otherwise, deals its damage, then applies appended effects and actions to the same
    /// target list; a failure record is broadcast when none of the three did anything.
    /// </summary>
    public void TickStart(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, Random kRandom, int iTick)
    {
        if (IsBlind)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, new object[] { SKILL_EFFECT_TYPE.Blind, m_iLogicID });
            return;
        }

        // Selection also advances chant countdowns and rolls release chances, so calling it has
        // side effects even when it returns nothing.
        SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Passive, kRandom, iTick, out List<Config_SkillAction_Object> kRoleActionObjectList);
        if (kRoleActionObjectList.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < kRoleActionObjectList.Count; i++)
        {
            Config_SkillAction_Object kRoleActionObject = kRoleActionObjectList[i];

            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kRoleActionObject.iTargetType;

            // Passive actions have no prior target to inherit, so this target type is logged and
            // skipped.
            if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
            {
                LoggerLib.Error(string.Format("配置错误 被动技能技能目标类型不可配置为{0}", SKILL_TARGET_TYPE.InheritSkillTaget));
                continue;
            }
            //查找目标
            SelectTargetActionTypeRoleSkillItemList(kTargetType, kRoleActionObject.iTargetMaxCount, kAcitonRoleSkillPoint, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRandom, out List<FightRoleSkillItem> kRoleSkillItemList);
            //攻击
            bool m_bHadAction = SkillAttackSelectedSkillList(FIGHT_LAUNCH_SKILL_TYPE.PassiveSkillDamage, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRoleActionObject, kRoleSkillItemList, iTick, kRandom);
            //追加
            m_bHadAction |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kAcitonRoleSkillPoint, kRoleSkillItemList, kRoleActionObject.kAppendEffect, SKILL_RELEASE_TYPE.Passive, iTick, kRandom, m_iLogicID);

            m_bHadAction |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kAcitonRoleSkillPoint, kRoleSkillItemList, kRoleActionObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Passive, iTick, kRandom, m_iLogicID);

            if (!m_bHadAction)
            {
                EventLib.Broadcast(FightEvent.FightRecord_LauchSkillFaild, new object[] { SKILL_RELEASE_TYPE.Passive, m_iLogicID, kRoleActionObject });
            }

        }
    }

    /// <summary>
    /// Runs one skill's main phase in a fixed order. Incapacitated ends it immediately. Silent only
    /// skips active skills, and Disarm stops before the normal attack. The normal attack can hit
    /// several times, and each hit may be followed by pursuit skills unless Shackles is active.
    /// Start and end triggers on the acting point's skill item wrap the active and pursuit phases
    /// and every normal attack hit.
    /// </summary>
    public void TickAction(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, Random kRandom, int iTick)
    {
        if (IsIncapacitated)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, new object[] { SKILL_EFFECT_TYPE.Incapacitated, m_iLogicID });
            return;
        }

        if (IsSilent)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, new object[] { SKILL_EFFECT_TYPE.Silent, m_iLogicID });
        }
        else
        {
            //释放主动技能
            SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Active, kRandom, iTick, out List<Config_SkillAction_Object> kRoleActionObjectList);
            // ActiveSkillStart and ActiveSkillEnd fire only when at least one active action was
            // released this tick.
            if (kRoleActionObjectList.Count > 0)
            {
                //主逻辑触发前触发
                kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.ActiveSkillStart);
                for (int i = 0; i < kRoleActionObjectList.Count; i++)
                {
                    Config_SkillAction_Object kRoleActionObject = kRoleActionObjectList[i];
                    SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kRoleActionObject.iTargetType;
                    if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
                    {
                        LoggerLib.Error(string.Format("配置错误 主动技能技能目标类型不可配置为{0}", SKILL_TARGET_TYPE.InheritSkillTaget));
                        continue;
                    }
                    //查找目标
                    SelectTargetActionTypeRoleSkillItemList(kTargetType, kRoleActionObject.iTargetMaxCount, kAcitonRoleSkillPoint, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRandom, out List<FightRoleSkillItem> kRoleSkillItemList);
                    //攻击
                    bool m_bHadAction = SkillAttackSelectedSkillList(FIGHT_LAUNCH_SKILL_TYPE.ActiveSkillDamage, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRoleActionObject, kRoleSkillItemList, iTick, kRandom);

                    //追加
                    m_bHadAction |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kAcitonRoleSkillPoint, kRoleSkillItemList, kRoleActionObject.kAppendEffect, SKILL_RELEASE_TYPE.Active, iTick, kRandom, m_iLogicID);

                    m_bHadAction |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kAcitonRoleSkillPoint, kRoleSkillItemList, kRoleActionObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Active, iTick, kRandom, m_iLogicID);

                    if (!m_bHadAction)
                    {
                        EventLib.Broadcast(FightEvent.FightRecord_LauchSkillFaild, new object[] { SKILL_RELEASE_TYPE.Active, m_iLogicID, kRoleActionObject });
                    }
                }
                //主逻辑触发后触发
                kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.ActiveSkillEnd);
            }
        }

        if (IsDisarm)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, new object[] { SKILL_EFFECT_TYPE.Disarm, m_iLogicID });
            return;
        }
        //普通攻击
        FightRoleSkillPoint kRoleSkillPoint = kDefenseRoleItem.GetSurvivalSkillPoint(kRandom);
        if (IsConfusion && kRandom.Next(0, 100) > 50)
        {
            kRoleSkillPoint = kAttackRoleItem.GetSurvivalSkillPoint(kRandom, kAcitonRoleSkillPoint.m_kSkillGridPos);
        }

        if (kRoleSkillPoint == null)
        {
            return;
        }

        // GeneralMultiple gives extra hits on top of the base one, so a total of 2 means three
        // passes through the loop, each with its own triggers, redirects and dodge rolls.
        int iGeneralrMultiple = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.GeneralMultiple) + 1;
        while (iGeneralrMultiple > 0)
        {
            kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.GeneralAttackStart);

            // Taunt on the chosen target's skill can point the hit at the taunter, resolved on the
            // defending role; without one the original target stays.
            FightRoleSkillPoint kCurrentRoleSkillPoint = kRoleSkillPoint.m_kSkillItem.GetTauntTargetRoleSkillPoint(kDefenseRoleItem);
            if (kCurrentRoleSkillPoint == null)
            {
                kCurrentRoleSkillPoint = kRoleSkillPoint;
            }

            // Passing the target through SelectValidTargetItemList applies Intervene redirection;
            // a null result, which happens when the target has no HP left, falls back to the
            // originally chosen target's skill.
            FightRoleSkillItem kCurrentRoleSkillItem = SelectValidTargetItemList(kDefenseRoleItem, kCurrentRoleSkillPoint.m_kSkillItem, kRandom, SKILL_ATTACK_TYPE.All);
            if (kCurrentRoleSkillItem == null)
            {
                kCurrentRoleSkillItem = kRoleSkillPoint.m_kSkillItem;
            }

            iGeneralrMultiple--;
            // Dodge is rolled on the originally chosen target's skill, even when taunt or
            // intervene moved the hit to another one.
            if (!kRoleSkillPoint.m_kSkillItem.GetIsDodge(kRandom))
            {
                FightHelper.ExecuteGeneralExternalAttack(this, kCurrentRoleSkillItem, iTick, kRandom, 1);
                FightHelper.ExecuteGeneralInternalAttack(this, kCurrentRoleSkillItem, iTick, kRandom, 1);
                // PursueHitPPM adds a follow-up hit scaled by value / 10000, so 5000 gives a
                // half-strength external and internal hit; it needs its own dodge roll and only
                // follows a hit that was not dodged.
                float iPursePPM = GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.PursueHitPPM);
                if (iPursePPM > 0)
                {
                    float iEffectRate = iPursePPM / 10000f;
                    if (!kRoleSkillPoint.m_kSkillItem.GetIsDodge(kRandom))
                    {
                        FightHelper.ExecuteGeneralExternalAttack(this, kCurrentRoleSkillItem, iTick, kRandom, iEffectRate);
                        FightHelper.ExecuteGeneralInternalAttack(this, kCurrentRoleSkillItem, iTick, kRandom, iEffectRate);
                    }
                }
            }

            kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.GeneralAttackEnd);

            // Shackles blocks pursuit skills after this hit only; the loop continues, so later
            // hits check it again.
            if (IsShackles)
            {
                EventLib.Broadcast(FightEvent.FightRecord_State, new object[] { SKILL_EFFECT_TYPE.Shackles, m_iLogicID });
            }
            else
            {
                //释放追击技能
                kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.PursuitSkillStart);

                // Pursuit selection runs once per normal-attack hit, so chant countdowns for
                // pursuit actions move forward on every hit, not once per tick. PursuitSkillStart
                // above fires on every unshackled hit, while PursuitSkillEnd below fires only when
                // a pursuit action was released.
                SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Pursuit, kRandom, iTick, out List<Config_SkillAction_Object> kRoleActionObjectList);
                if (kRoleActionObjectList.Count > 0)
                {
                    for (int i = 0; i < kRoleActionObjectList.Count; i++)
                    {
                        Config_SkillAction_Object kRoleActionObject = kRoleActionObjectList[i];
                        SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kRoleActionObject.iTargetType;
                        List<FightRoleSkillItem> kTargetList = null;
                        if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
                        {
                            LoggerLib.Error(string.Format("配置错误 追击技能技能目标类型不可配置为{0}", SKILL_TARGET_TYPE.InheritSkillTaget));
                            continue;
                        }


                        // Pursuit target selection starts from the acting point when targeting the
                        // attacking role and from the normal attack's original target point
                        // otherwise.
                        SelectTargetActionTypeRoleSkillItemList(kTargetType, kRoleActionObject.iTargetMaxCount, kRoleActionObject.iTargetCamp == 1 ? kAcitonRoleSkillPoint : kRoleSkillPoint, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRandom, out kTargetList);

                        bool m_bHadAction = SkillAttackSelectedSkillList(FIGHT_LAUNCH_SKILL_TYPE.PursuitSkillDamge, kRoleActionObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kRoleActionObject, kTargetList, iTick, kRandom);
                        //追加
                        m_bHadAction |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kRoleSkillPoint, kTargetList, kRoleActionObject.kAppendEffect, SKILL_RELEASE_TYPE.Pursuit, iTick, kRandom, m_iLogicID);

                        m_bHadAction |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, kAcitonRoleSkillPoint, kRoleSkillPoint, kTargetList, kRoleActionObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Pursuit, iTick, kRandom, m_iLogicID);

                        if (!m_bHadAction)
                        {
                            EventLib.Broadcast(FightEvent.FightRecord_LauchSkillFaild, new object[] { SKILL_RELEASE_TYPE.Pursuit, m_iLogicID, kRoleActionObject });
                        }
                    }
                    //主逻辑触发后触发
                    kAcitonRoleSkillPoint.m_kSkillItem.CalSkillEffectTick(iTick, kRandom, SKILL_EFFECT_TRICK_TIME.PursuitSkillEnd);
                }
            }
        }
    }

    /// <summary>
    /// Applies an action's damage iDamageTimes times. Each round re-filters the caller's target
    /// list in place, removing skills with no HP and swapping in interveners, so those changes
    /// remain for the appended effects and actions that use the same list afterwards. Returns true
    /// when any external or internal damage call returned something other than -1.
    /// </summary>
    private bool SkillAttackSelectedSkillList(FIGHT_LAUNCH_SKILL_TYPE kSklllType, FightRoleItem kTargetRoleItem, Config_SkillAction_Object kObject, List<FightRoleSkillItem> kRoleSkillItemList, int iCurrentTick, Random kRandom)
    {
        SKILL_ATTACK_TYPE kAttackType = (SKILL_ATTACK_TYPE)kObject.iAttackType;

        //攻击
        bool bValid = false;
        int iSkillTimeAdd = 0;
        // The damage rate grows by iSkillDamageIncreaseRate after every target that did not dodge,
        // across all rounds: rate 100, increase 20, two targets and two rounds give 100, 120, 140
        // and 160. Dodged targets do not add to the increase.
        for (int i = 0; i < kObject.iDamageTimes; i++)
        {
            List<FightRoleSkillItem> kCurrentTargetRoleSkillItemList = SelectValidTargetItemList(kTargetRoleItem, kRoleSkillItemList, kRandom, kAttackType);
            foreach (var kCurrentRoleSkillItem in kCurrentTargetRoleSkillItemList)
            {
                if (kCurrentRoleSkillItem.GetIsDodge(kRandom))
                {
                    continue;
                }

                if (kObject.iSkillExternalDamageRate > 0)
                {
                    int iDamage = FightHelper.ExecuteSkillExternalAttack(kSklllType, kObject.iSkillExternalDamageRate + iSkillTimeAdd, this, kCurrentRoleSkillItem, iCurrentTick, kRandom);
                    if (iDamage != -1)
                    {
                        bValid = true;
                    }
                }

                if (kObject.iSkillInternalDamageRate > 0)
                {
                    int iDamage = FightHelper.ExecuteSkillInternalAttack(kSklllType, kObject.iSkillInternalDamageRate + iSkillTimeAdd, this, kCurrentRoleSkillItem, iCurrentTick, kRandom);
                    if (iDamage != -1)
                    {
                        bValid = true;
                    }
                }

                iSkillTimeAdd += kObject.iSkillDamageIncreaseRate;
            }
        }

        return bValid;
    }

    /// <summary>
    /// Single-target wrapper: returns the first survivor of the filter, which with attack type All
    /// is the skill itself or the skill that intervenes for it, or null when the skill has no HP
    /// left.
    /// </summary>
    private FightRoleSkillItem SelectValidTargetItemList(FightRoleItem kTargetRoleItem, FightRoleSkillItem kRoleSkillTemp, Random kRandom, SKILL_ATTACK_TYPE iAttackType)
    {
        FightRoleItem kCurrentRoleItem = kTargetRoleItem;
        List<FightRoleSkillItem> kRoleSkillItemList = new List<FightRoleSkillItem>();
        kRoleSkillItemList.Add(kRoleSkillTemp);
        List<FightRoleSkillItem> kSelectValidTargetRoleSkillItemList = SelectValidTargetItemList(kCurrentRoleItem, kRoleSkillItemList, kRandom, iAttackType);
        if (kSelectValidTargetRoleSkillItemList.Count == 0)
        {
            return null;
        }

        return kSelectValidTargetRoleSkillItemList[0];
    }

    /// <summary>
    /// Filters the supplied list in place, dropping skills with no HP and replacing each remaining
    /// one with its intervener where present. With All the filtered list itself is returned, not a
    /// copy; RandomOne returns a new list with one random survivor; any other attack type, or an
    /// empty result, gives an empty list.
    /// </summary>
    private List<FightRoleSkillItem> SelectValidTargetItemList(FightRoleItem kTargetRoleItem, List<FightRoleSkillItem> kRoleSkillList, Random kRandom, SKILL_ATTACK_TYPE iAttackType)
    {
        List<FightRoleSkillItem> kTargetRoleSkillList = new List<FightRoleSkillItem>();

        for (int i = kRoleSkillList.Count - 1; i >= 0; i--)
        {
            if (kRoleSkillList[i].m_iCurrentHP <= 0)
            {
                kRoleSkillList.RemoveAt(i);
                continue;
            }

            FightRoleSkillPoint kRoleSkillPoint = kRoleSkillList[i].GetInterveneRoleSkillPoint(kTargetRoleItem);
            if (kRoleSkillPoint != null)
            {
                kRoleSkillList[i] = kRoleSkillPoint.m_kSkillItem;
            }
        }

        if (kRoleSkillList.Count == 0)
        {
            return kTargetRoleSkillList;
        }

        //全体攻击
        if (iAttackType == SKILL_ATTACK_TYPE.All)
        {
            return kRoleSkillList;
        }

        //随机攻击
        if (iAttackType == SKILL_ATTACK_TYPE.RandomOne)
        {
            int iIndex = kRandom.Next(0, kRoleSkillList.Count);
            kTargetRoleSkillList.Add(kRoleSkillList[iIndex]);
            return kTargetRoleSkillList;
        }

        return kTargetRoleSkillList;
    }

    /// <summary>
    /// Collects the actions of one release type that fire now. A chanting action counts down once
    /// per call and fires when its countdown reaches zero, without checking tick or probability
    /// again. Otherwise the action must match the tick list, where null means any tick, and pass
    /// the probability roll. An action with a preparation time starts chanting instead of firing.
    /// </summary>
    private void SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE kReleaseType, Random kRandom, int iTick, out List<Config_SkillAction_Object> kRoleActionObjectList)
    {
        kRoleActionObjectList = new List<Config_SkillAction_Object>();
        for (int i = 0; i < m_kSkillActionItemList.Count; i++)
        {
            FightRoleSkillActionItem kRolleSkillAction = m_kSkillActionItemList[i];
            if (kRolleSkillAction == null)
            {
                continue;
            }

            //类型验证
            if (kRolleSkillAction.m_kObject.iSkillReleaseType != (int)kReleaseType)
            {
                continue;
            }

            if (kRolleSkillAction.m_bIsChant)
            {
                kRolleSkillAction.m_iCutDown--;
                if (kRolleSkillAction.m_iCutDown > 0)
                {
                    continue;
                }

                kRolleSkillAction.m_bIsChant = false;
            }
            else
            {
                //触发时机校验
                if (kRolleSkillAction.m_kObject.kTakeTicks != null && !kRolleSkillAction.m_kObject.kTakeTicks.Contains(iTick))
                {
                    continue;
                }

                //概率校验
                if (kRandom.Next(0, 10000) - SkillReleasePropPPM > kRolleSkillAction.m_kObject.iReleaseProbability)
                {
                    continue;
                }

                // Example with iPrepareTick 2: the call that selects the action starts the chant;
                // the next call for this release type leaves 1 and skips; the one after reaches 0
                // and fires the action.
                if (kRolleSkillAction.m_kObject.iPrepareTick > 0)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, new object[] { kReleaseType, m_iLogicID, kRolleSkillAction, kRolleSkillAction.m_kObject.iPrepareTick });
                    kRolleSkillAction.m_bIsChant = true;
                    kRolleSkillAction.m_iCutDown = kRolleSkillAction.m_kObject.iPrepareTick;
                    continue;
                }
            }

            EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, new object[] { kReleaseType, m_iLogicID, kRolleSkillAction, 0 });

            kRoleActionObjectList.Add(kRolleSkillAction.m_kObject);
        }
    }

    /// <summary>
    /// Maps a target type to a target list. TargetObject takes the acting point's own skill; zone
    /// variants pass the acting point's position to FightHelper, while position-free variants
    /// ignore it; unlisted types leave the list empty. Each FightHelper call replaces the list
    /// created above through its out parameter.
    /// </summary>
    private void SelectTargetActionTypeRoleSkillItemList(SKILL_TARGET_TYPE kTargetType, int iTargetMaxCount, FightRoleSkillPoint m_kAcitonRoleSkillPoint, FightRoleItem kTargetRoleItem, Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        FIGHT_SKILL_POS kSkillPos = m_kAcitonRoleSkillPoint.m_kSkillPos;
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        switch (kTargetType)
        {
            //无差别目标                          
            case SKILL_TARGET_TYPE.TargetObject:
                kRoleSkillItemList.Add(m_kAcitonRoleSkillPoint.m_kSkillItem);
                break;
            //首选目标及相邻敌方格
            case SKILL_TARGET_TYPE.TargetObjectZone:
                FightHelper.GetTargetObjectZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kSkillPos, out kRoleSkillItemList);
                break;
            //首选目标及最近敌方格
            case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                FightHelper.GetTargetObjectNearestZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kSkillPos, out kRoleSkillItemList);
                break;
            case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                FightHelper.GetTargetObjectAndNearestZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kSkillPos, out kRoleSkillItemList);
                break;
            case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                FightHelper.GetTargetObjectAndRandomZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kSkillPos, out kRoleSkillItemList);
                break;
            //随机单体
            case SKILL_TARGET_TYPE.RandomOneZone:
                FightHelper.GetRandomOneZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
            //随机单体(不可重复)
            case SKILL_TARGET_TYPE.RandomTwoZone:
                FightHelper.GetRandomTwoZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
            //全体区域                                
            case SKILL_TARGET_TYPE.TotalZone:
                FightHelper.GetTotalZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
            //大周天                                
            case SKILL_TARGET_TYPE.TargetDaZhouTian:
                FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                break;
            //小周天  
            case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                break;
            //丹田
            case SKILL_TARGET_TYPE.TargetDanTian:
                FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                break;
            //护
            case SKILL_TARGET_TYPE.TargetWayHu:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                break;
            //疗
            case SKILL_TARGET_TYPE.TargetWayLiao:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                break;
            //荡
            case SKILL_TARGET_TYPE.TargetWayDang:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                break;
            //拂
            case SKILL_TARGET_TYPE.TargetWayFu:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                break;
            //平
            case SKILL_TARGET_TYPE.TargetWayPing:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                break;
            //厉
            case SKILL_TARGET_TYPE.TargetWayLi:
                FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                break;
            //青城
            case SKILL_TARGET_TYPE.TargetSectQingCheng:
                FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                break;
            //逍遥
            case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                break;
            //少林
            case SKILL_TARGET_TYPE.TargetSectShaoLin:
                FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                break;
            //丐帮
            case SKILL_TARGET_TYPE.TargetSectGaiBang:
                FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                break;
            //大理
            case SKILL_TARGET_TYPE.TargetSectDaLi:
                FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                break;
        }
    }
    #endregion

    #region 技能额外效果追加

    /// <summary>
    /// Appends an action with a limited life: it lasts iDuringTick occurrences of the configured
    /// invalidation trigger, counted down in CalSkillEffectTick, and is released through
    /// SelectTargetReleaseTypeActionItemList like configured actions. A missing action id is logged
    /// and nothing is added.
    /// </summary>
    public void AdditionSkillAppendEffect(Config_SkillAppendAction_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, int iCurrentTick)
    {
        Config_SkillAction_Object kActionObject = Config_SkillAction.Instance.Get(kObject.iActionID);
        if (kActionObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:{0}", kObject.iActionID));
            return;
        }
        FightRoleSkillActionItem kActionItem = new FightRoleSkillActionItem(kActionObject, kObject.iDuringTick, (SKILL_EFFECT_TRICK_TIME)kObject.iInvalidTime, iReleaseLogicID, kReleaseType);
        m_kSkillActionItemList.Add(kActionItem);
    }

    /// <summary>
    /// Creates the effect class matching the configured type, with the base class for types needing
    /// no special handling, adds it to this skill's list and broadcasts the addition. Every new
    /// effect gets this receiving skill's SkillEffectDuringTick as its duration argument, so that
    /// value comes from the target rather than from the releaser.
    /// </summary>
    public void AdditionSkillEffect(Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, int iCurrentTick, Random kRandom)
    {
        SkillEffectBase kSkillEffect = null;
        switch ((SKILL_EFFECT_TYPE)kObject.iEffectType)
        {
            case SKILL_EFFECT_TYPE.IncreaseHP:
                kSkillEffect = new SkillEffectIncreaseHP(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.DodgePPM:
                kSkillEffect = new SkillEffectDodge(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.DecreaseHP:
                kSkillEffect = new SkillEffectDecreaseHP(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.ForbidCure:
                kSkillEffect = new SkillEffectForbidCure(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Disarm:
                kSkillEffect = new SkillEffectDisarm(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Silent:
                kSkillEffect = new SkillEffectSilent(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Blind:
                kSkillEffect = new SkillEffectBlind(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Shackles:
                kSkillEffect = new SkillEffectShackles(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Confusion:
                kSkillEffect = new SkillEffectConfusion(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Incapacitated:
                kSkillEffect = new SkillEffectIncapacitated(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.ClearBuffs:
                // The three clear and purify variants share one class and differ only in the two
                // numbers passed to it.
                kSkillEffect = new SkillEffectClearCustomBuffs(100, 200, SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.ClearDebuffs:
                kSkillEffect = new SkillEffectClearCustomBuffs(200, 300, SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Purify:
                kSkillEffect = new SkillEffectClearCustomBuffs(200, 400, SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            case SKILL_EFFECT_TYPE.Immune:
                kSkillEffect = new SkillEffectImmune(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
            default:
                kSkillEffect = new SkillEffectBase(SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID, m_iLogicID);
                break;
        }

        if (kSkillEffect == null)
        {
            LoggerLib.Error(string.Format("找不到对应SkillEffcet脚本 EffectType:{0}", kObject.iEffectType));
            return;
        }

        // Effects are appended, so the newest one sits at the end of the list, where the backward
        // scans for taunt, intervene, dodge and expiry start.
        m_kSkillEffectList.Add(kSkillEffect);

        EventLib.Broadcast(FightEvent.FightRecord_AddSkillEffect, new object[] { iReleaseLogicID, m_iLogicID, kReleaseType, kObject });

        // Effects with no validation time, or validated on release, take effect immediately on
        // application. Other effects wait for their trigger in CalSkillEffectTick or in
        // SkillActionCostHP.
        if (kSkillEffect.m_kObject.kValidTime == (int)SKILL_EFFECT_TRICK_TIME.None || kSkillEffect.m_kObject.kValidTime == (int)SKILL_EFFECT_TRICK_TIME.Release)
        {
            kSkillEffect.ValidEffect(this, 0, iCurrentTick, kRandom);
        }
    }
    #endregion
}
