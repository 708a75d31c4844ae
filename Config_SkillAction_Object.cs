/*
 * Holds one skill action's settings as public serializable fields, filled either by the empty
 * constructor or from a positional array whose index order must match the field order, with
 * conversion failures logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_SkillAction_Object
{
    public int iID;
    public int iSkillReleaseType;
    public int iReleaseProbability;
    public int iPrepareTick;
    public int iTargetCamp;
    public int iTargetType;
    public int iAttackType;
    public int iTargetMaxCount;
    public int iDamageTimes;
    public int iSkillExternalDamageRate;
    public int iSkillInternalDamageRate;
    public int iSkillDamageIncreaseRate;
    public List<int> kTakeTicks;
    public List<int> kAppendEffect;
    public List<int> kAppendSkillAction;

    public Config_SkillAction_Object() {}

    /// <summary>
    /// Each entry must be a boxed int for indexes 0 to 11 and a List&lt;int&gt; for 12 to 14; a
    /// boxed long at index 3 throws, leaving iID to iReleaseProbability set and the rest at
    /// defaults.
    /// </summary>
    public Config_SkillAction_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            iSkillReleaseType = (int)kList[1];
            iReleaseProbability = (int)kList[2];
            iPrepareTick = (int)kList[3];
            iTargetCamp = (int)kList[4];
            iTargetType = (int)kList[5];
            iAttackType = (int)kList[6];
            iTargetMaxCount = (int)kList[7];
            iDamageTimes = (int)kList[8];
            iSkillExternalDamageRate = (int)kList[9];
            iSkillInternalDamageRate = (int)kList[10];
            iSkillDamageIncreaseRate = (int)kList[11];
            // A null entry casts to a null list without error, whereas a null at an int index
            // throws.
            kTakeTicks = (List<int>) kList[12];
            kAppendEffect = (List<int>) kList[13];
            kAppendSkillAction = (List<int>) kList[14];
        }
        catch (Exception e)
        {
            // The exception is not rethrown, so the caller still gets a partly filled object.
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}
