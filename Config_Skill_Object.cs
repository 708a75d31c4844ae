using System;
using System.Collections.Generic;

/// <summary>
/// 配置项
/// </summary>
[Serializable]
public class Config_Skill_Object
{
    public int iID;
    /// <summary>
    /// String fields start as empty strings, while list fields stay null until the params
    /// constructor assigns them; a null or non-string entry there still replaces the empty default
    /// with null.
    /// </summary>
    public string kModel = string.Empty;
    public string kIcon = string.Empty;
    public string kSmallModel = string.Empty;
    public int iAnimID;
    public string kName = string.Empty;
    public string kBackstory = string.Empty;
    public string kDescribe = string.Empty;
    public int kSkillType;
    public string kKeyDescribe = string.Empty;
    public string kDetailDescribe = string.Empty;
    public List<string> kDetailProb;
    public List<string> kDetailProbColor;
    public int iSect;
    public int iWay;
    public int iCost;
    public List<int> iSell;
    public int iQuality;
    public bool bLotteryShow;
    public int iResolveCount;
    public List<int> iStarAttribute;

    /// <summary>
    /// Leaves every field at its default, so an instance can be created first and filled in field
    /// by field.
    /// </summary>
    public Config_Skill_Object()
    {

    }

    /// <summary>
    /// Reads entries 0 to 20 by position, so the caller's order must match the field order below.
    /// </summary>
    public Config_Skill_Object(params object[] kList)
    {
        try
        {
            // Unboxing needs an exact boxed int; a long or string here throws.
            iID                 = (int)kList[0];
            kModel              = kList[1] as string;
            kIcon               = kList[2] as string;
            kSmallModel         = kList[3] as string;
            iAnimID             = (int)kList[4];
            kName               = kList[5] as string;
            kBackstory          = kList[6] as string;
            kDescribe           = kList[7] as string;
            kSkillType          = (int)kList[8];
            kKeyDescribe        = kList[9] as string;
            kDetailDescribe     = kList[10] as string;
            kDetailProb         = (List<string>)kList[11];
            kDetailProbColor    = (List<string>)kList[12];
            iSect               = (int)kList[13];
            iWay                = (int)kList[14];
            iCost               = (int)kList[15];
            iSell               = (List<int>)kList[16];
            iQuality            = (int)kList[17];
            bLotteryShow        = (bool)kList[18];
            iResolveCount       = (int)kList[19];
            iStarAttribute      = (List<int>)kList[20];
        }
        catch (Exception ex)
        {
            // Logs and swallows the failure, so the caller still gets an object where fields
            // before the failing index are set and the rest keep defaults.
            Common.LoggerLib.Error(
                "Logic Error:" + ex,
                62,
                @"C:\WorkSpace\Client\Assets\Script\Hotfix\CSV\Config_Skill.cs",
                ".ctor"
            );
        }
    }
}
