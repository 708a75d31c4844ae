/*
 * Defines one sect row whose fields are filled positionally from a params object array, in
 * declaration order from index 0 to 12, with any cast or index failure logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_Sects_Object
{
    public int iID;
    public string kName = string.Empty;
    public int iAnimID;
    public string kNickName = string.Empty;
    public string kFateIcon = string.Empty;
    public string kFightReportBGIcon = string.Empty;
    public string kStory = string.Empty;
    public string kSkillDis1 = string.Empty;
    public string kSkillDis2 = string.Empty;
    public string kSkillDis3 = string.Empty;
    public List<int> kContainType;
    public List<int> kRequired;
    public List<int> iFates;

    public Config_Sects_Object()
#region T4 Template [InitializeConstructor] func: public func:
#endregion
    {
    }

    public Config_Sects_Object(params object[] kList)
    {
        try
        {
            iID = (int) kList[0];
            kName = kList[1] as string;
            iAnimID = (int) kList[2];
            kNickName = kList[3] as string;
            kFateIcon = kList[4] as string;
            kFightReportBGIcon = kList[5] as string;
            kStory = kList[6] as string;
            kSkillDis1 = kList[7] as string;
            kSkillDis2 = kList[8] as string;
            kSkillDis3 = kList[9] as string;
            // These casts take the argument object itself rather than copying it, so a row shares
            // any List<int> passed in; a value of another type, such as int[], throws and leaves
            // this field and the later ones null.
            kContainType = (List<int>) kList[10];
            kRequired = (List<int>) kList[11];
            iFates = (List<int>) kList[12];
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex, 46);
        }
    }
}
