/*
 * Describes one battlefield configuration row whose constructor fills fifteen fields from a
 * positional object array in a fixed order, integers by unboxing and the five lists by reference
 * casts.
 */
using System;
using System.Collections.Generic;

#region ConfigClass
[Serializable]
public class Config_BattleFields_Object
{
    public Int32 iID;
    public Int32 iType;
    public Int32 iRoleCount;
    public List<Int32> kCutDownList;
    public Int32 iRoleHP;
    public Int32 iRoundAddExp;
    public Int32 iDefaultCoin;
    public Int32 iRoundAddCoin;
    public Int32 iWinAddCoin;
    public Int32 iLockRoleNPC;
    public List<Int32> kFightNPCList;
    public List<Int32> kRankRewardList;
    public List<Int32> kSkillList;
    public List<Int32> kSkillPoolCountList;
    public List<Int32> kQuizRewards;

	public Config_BattleFields_Object()
	{
	

	}
    public Config_BattleFields_Object(params System.Object[] kList)
    {
        try
        {
            iID = (Int32)kList[0];
            iType = (Int32)kList[1];
            iRoleCount = (Int32)kList[2];
            // Elements 3 and 10 to 14 must be List<Int32> or null; the cast stores the caller's
            // list itself, so later changes to that list show through this row.
            kCutDownList = (List<Int32>)kList[3];
            iRoleHP = (Int32)kList[4];
            iRoundAddExp = (Int32)kList[5];
            iDefaultCoin = (Int32)kList[6];
            iRoundAddCoin = (Int32)kList[7];
            iWinAddCoin = (Int32)kList[8];
            iLockRoleNPC = (Int32)kList[9];
            kFightNPCList = (List<Int32>)kList[10];
            kRankRewardList = (List<Int32>)kList[11];
            kSkillList = (List<Int32>)kList[12];
            kSkillPoolCountList = (List<Int32>)kList[13];
            kQuizRewards = (List<Int32>)kList[14];

        }
        catch (Exception e)
        {
            // Any cast or index failure is logged and swallowed, leaving fields after the failing
            // element at their defaults, which is null for the lists.
            Common.LoggerLib.Error("Logic Error:" +  e, 50, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_BattleFields.cs", ".ctor");
        }
    }

}
#endregion
