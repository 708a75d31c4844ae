/*
 * Holds one skill-group config record, an ID plus four pairs of an int list and an int, filled
 * either field by field or from a positional object array.
 */
using System.Collections.Generic;
using System;

[System.Serializable]
public class Config_SkillGroup_Object
{
	public int iID;
	public List<int> kGroup1;
	public int iProp1;
	public List<int> kGroup2;
	public int iProp2;
	public List<int> kGroup3;
	public int iProp3;
	public List<int> kGroup4;
	public int iProp4;
	public Config_SkillGroup_Object(){}
	/// <summary>
	/// Arguments must be in field order; a short array or a value of another type (a boxed long,
	/// say) throws, which is logged, leaving later fields at their defaults while earlier ones stay
	/// set.
	/// </summary>
	public Config_SkillGroup_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			kGroup1 = (List<int>)kList[1];
			iProp1 = (int)kList[2];
			kGroup2 = (List<int>)kList[3];
			iProp2 = (int)kList[4];
			kGroup3 = (List<int>)kList[5];
			iProp3 = (int)kList[6];
			kGroup4 = (List<int>)kList[7];
			iProp4 = (int)kList[8];
		}
		catch (Exception ex)
		{
			Common.LoggerLib.Error("Logic Error:" + ex);
		}
	}
}
