/*
 * Holds one row of the achievement table; the params constructor fills the fields from a
 * positional list in declared order.
 */
using System.Collections.Generic;
using System;
/// <summary>
/// 成就.csv 格式
/// </summary>
[Serializable]
public class Config_Achievement_Object
{
    public int iID;                     // ID.
    public string kName = string.Empty; // 名称
    public List<int> kAchieveChild;
    public int iStyleType;              // 样式类型.

    public string kImageBK = string.Empty; // 图片底版资源.
    public string kImageIcon = string.Empty; // 图片Icon资源.

    public Config_Achievement_Object()
    {
    }

    public Config_Achievement_Object(params object[] kList)
    {
        // A short list or a wrong type stops assignment at that field and is logged, leaving later
        // fields at their defaults; string fields read with as become null instead of throwing.
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            kAchieveChild = (List<int>)kList[2];
            iStyleType = (int)kList[3];
            kImageBK = kList[4] as string;
            kImageIcon = kList[5] as string;
        }
        catch (System.Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e);
        }
    }
}
