/*
 * Holds one skill effect's configuration as public fields, built either empty through the
 * parameterless constructor or from a positional argument array whose order decides which value
 * lands in each field.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_SkillEffect_Object
{
    public string kName = string.Empty;

    public string kBaseDescription = string.Empty;

    public int iID;

    public int iEffectType;

    public int kValidTime;

    public List<int> kValidTicks;

    public int kInvalidTime;

    public int iValidProbability;

    public int iDuringTick;

    public int iTargetCamp;

    public int iTargetType;

    public int iAttackType;

    public int iTargetMaxCount;

    public int iEffectValue;

    public List<int> kEffectValueList;

    public int iAppendEffectValue;

    public Config_SkillEffect_Object()
    {
    }

    /// <summary>
    /// Expects sixteen entries, ID first and the appended effect value last. Each (int) unboxing
    /// needs an exact boxed int, so a boxed long or a short array throws. The error is logged,
    /// fields set before the failure keep their values, and later ones stay at their defaults.
    /// </summary>
    public Config_SkillEffect_Object(params object[] kList)
    {
        try {
            iID = (int)kList[0];
            // A non-string entry gives null here, replacing the empty-string default.
            kName = kList[1] as string;
            kBaseDescription = kList[2] as string;
            iEffectType = (int)kList[3];
            kValidTime = (int)kList[4];
            kValidTicks = (List<int>)kList[5];
            kInvalidTime = (int)kList[6];
            iValidProbability = (int)kList[7];
            iDuringTick = (int)kList[8];
            iTargetCamp = (int)kList[9];
            iTargetType = (int)kList[10];
            iAttackType = (int)kList[11];
            iTargetMaxCount = (int)kList[12];
            iEffectValue = (int)kList[13];
            kEffectValueList = (List<int>)kList[14];
            iAppendEffectValue = (int)kList[15];
        }
        catch (Exception e) {
            Common.LoggerLib.Error("Logic Error:" + e);
        }
    }
}
