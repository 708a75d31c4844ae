/*
 * Holds one row of achievement-condition configuration in public serializable fields. A row is
 * either left empty or filled from a positional object array whose slots follow the field order.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_AchievementCondition_Object
{
	public int iID;
	public string kName = string.Empty;
	public int iConditionType;
	public int iTaskType;
	public List<int> iParams;
	public int iReachCount;
	public List<int> kReachReward;
	public int iLevel;
	public int iPoint;
	public string kDesc = string.Empty;
	
	public Config_AchievementCondition_Object()
	{
	}
	
	/// <summary>
	/// Each slot is cast by position, from index 0 into iID through index 9 into kDesc. A wrong
	/// type or a short array is caught and logged, so fields assigned before the failure keep their
	/// values and the rest keep their defaults.
	/// </summary>
	public Config_AchievementCondition_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			kName = kList[1] as string;
			iConditionType = (int)kList[2];
			iTaskType = (int)kList[3];
			iParams = (List<int>)kList[4];
			iReachCount = (int)kList[5];
			kReachReward = (List<int>)kList[6];
			iLevel = (int)kList[7];
			iPoint = (int)kList[8];
			kDesc = kList[9] as string;
		}
		catch (Exception kException)
		{
			LoggerLib.Error("Logic Error:" + kException, 40, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_AchievementCondition.cs", ".ctor");
		}
	}
}
