/*
 * Defines a serializable record of one skill gene's stats: base values, per-level and per-stage
 * increments, five-element makeup and action groups. The constructor fills all twenty-two fields
 * from a positional argument list.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_SkillAttribute_Object
{
	public int iID;                  //2001技能基因id
	public List<int> kWuXingInfos;   //2005五行构成，数量越多，技能越容易产生
	public float iExternalAttack;    //2006外功攻击力
	public float iInternalAttack;    //2007内功攻击力
	public float iExternalDefense;   //2008外功防御力
	public float iInternalDefense;   //2009内功防御力
	public float iMaxHP;             //2010生命上限
	public float iReleaseSpeed;      //2011释放速度
	public float iLevelExternalAttack; //2012等级外功攻击力增加值
	public float iLevelInternalAttack; //2013等级内功攻击力增加值
	public float iLevelExternalDefense; //2014等级外功防御力增加值
	public float iLevelInternalDefense; //2015等级内功防御力增加值
	public float iLevelMaxHP;         //2016等级生命上限增加值
	public float iLevelReleaseSpeed;  //2017等级释放速度增加值
	public float iStageExternalAttack; //2018品阶外功攻击力增加值
	public float iStageInternalAttack; //2019品阶内功攻击力增加值
	public float iStageExternalDefense; //2020品阶外功防御力增加值
	public float iStageInternalDefense; //2021品阶内功防御力增加值
	public float iStageMaxHP;         //2022品阶生命上限增加值
	public float iStageReleaseSpeed;  //2023品阶释放速度增加值
	public List<int> kActions;        //2024动作组 格式 动作ID;权重,动作ID;权重
	public List<int> kStageActions;   //2025动作组 格式 动作ID;权重,动作ID;权重

	public Config_SkillAttribute_Object() { }
	/// <summary>
	/// Items must come in field order with exact boxed types: an int at index 0, a List&lt;int&gt;
	/// at 1, 20 and 21, and a boxed float everywhere else. A boxed int or double in a float slot,
	/// such as 1 instead of 1f, throws on unboxing. Any failure is logged, and that field and later
	/// ones stay at 0 or null.
	/// </summary>
	public Config_SkillAttribute_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			// The list reference is stored as passed, so later changes to the caller's list show
			// through this record.
			kWuXingInfos = (List<int>)kList[1];
			iExternalAttack = (float)kList[2];
			iInternalAttack = (float)kList[3];
			iExternalDefense = (float)kList[4];
			iInternalDefense = (float)kList[5];
			iMaxHP = (float)kList[6];
			iReleaseSpeed = (float)kList[7];
			iLevelExternalAttack = (float)kList[8];
			iLevelInternalAttack = (float)kList[9];
			iLevelExternalDefense = (float)kList[10];
			iLevelInternalDefense = (float)kList[11];
			iLevelMaxHP = (float)kList[12];
			iLevelReleaseSpeed = (float)kList[13];
			iStageExternalAttack = (float)kList[14];
			iStageInternalAttack = (float)kList[15];
			iStageExternalDefense = (float)kList[16];
			iStageInternalDefense = (float)kList[17];
			iStageMaxHP = (float)kList[18];
			iStageReleaseSpeed = (float)kList[19];
			kActions = (List<int>)kList[20];
			kStageActions = (List<int>)kList[21];
		}
		catch (Exception e)
		{
			LoggerLib.Error("Logic Error:" + e);
		}
	}
}
