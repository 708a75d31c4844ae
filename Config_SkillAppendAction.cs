/*
 * Builds an in-memory table of skill append-action rows and looks them up by ID. Each row is
 * unpacked from a positional argument list into a serializable record. A single table is created
 * lazily and fills a dictionary with twelve hard-coded rows. Get returns the matching row, or
 * null.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_SkillAppendAction_Object
{
	public int iID;               //3003技能追加ID
	public int iActionID;         //3004动作ID
	public int iDuringTick;       //3005间隔时间（每追加动作的间隔时间）
	public int iInvalidTime;      //3006加成中断时间
	public int iTargetType;       //13001目标类型(加1表示自己,2表示所有属性相同的同伴,4表示怪物)
	public int iTargetMaxCount;   //13002目标最大个数
	public int iTargetCamp;       //13003目标阵营

	public Config_SkillAppendAction_Object() { }
	/// <summary>
	/// Values are read by position and unboxed, so each must be a boxed int in field order. A
	/// missing item or a different boxed type throws; the error is logged, and that field and every
	/// later one stay 0.
	/// </summary>
	public Config_SkillAppendAction_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			iActionID = (int)kList[1];
			iDuringTick = (int)kList[2];
			iInvalidTime = (int)kList[3];
			iTargetType = (int)kList[4];
			iTargetMaxCount = (int)kList[5];
			iTargetCamp = (int)kList[6];
		}
		catch (Exception e)
		{
			LoggerLib.Error("Logic Error:" + e);
		}
	}
}

public class Config_SkillAppendAction
{
	static Config_SkillAppendAction m_kInstance;
	/// <summary>
	/// The first read of Instance creates the table, which runs the constructor that loads every
	/// row.
	/// </summary>
	public static Config_SkillAppendAction Instance { get { return m_kInstance ?? (m_kInstance = new Config_SkillAppendAction()); } }
	public readonly Dictionary<int, Config_SkillAppendAction_Object> m_kAllObject = new Dictionary<int, Config_SkillAppendAction_Object> ();
	public Config_SkillAppendAction ()
	{
		// Each key repeats the row's first argument, and Add throws on a duplicate key. Per
		// iTargetType's own comment, 7 is 1+2+4, which combines self, same-attribute allies and
		// monsters.
		m_kAllObject.Add (20011, new Config_SkillAppendAction_Object (20011, 1020011, 3, 2, 7, 7, 1));
		m_kAllObject.Add (20012, new Config_SkillAppendAction_Object (20012, 1020012, 3, 2, 7, 7, 1));
		m_kAllObject.Add (20013, new Config_SkillAppendAction_Object (20013, 1020013, 3, 2, 7, 7, 1));
		m_kAllObject.Add (40051, new Config_SkillAppendAction_Object (40051, 1040051, 2, 2, 7, 7, 2));
		m_kAllObject.Add (40052, new Config_SkillAppendAction_Object (40052, 1040052, 2, 2, 7, 7, 2));
		m_kAllObject.Add (40053, new Config_SkillAppendAction_Object (40053, 1040053, 2, 2, 7, 7, 2));
		m_kAllObject.Add (40061, new Config_SkillAppendAction_Object (40061, 1040061, 1, 2, 7, 7, 1));
		m_kAllObject.Add (40062, new Config_SkillAppendAction_Object (40062, 1040062, 1, 2, 7, 7, 1));
		m_kAllObject.Add (40063, new Config_SkillAppendAction_Object (40063, 1040063, 1, 2, 7, 7, 1));
		m_kAllObject.Add (50051, new Config_SkillAppendAction_Object (50051, 1050051, 1, 2, 7, 7, 2));
		m_kAllObject.Add (50052, new Config_SkillAppendAction_Object (50052, 1050052, 1, 2, 7, 7, 2));
		m_kAllObject.Add (50053, new Config_SkillAppendAction_Object (50053, 1050053, 1, 2, 7, 7, 2));
	}
	public Config_SkillAppendAction_Object Get (int kID)
	{
		Config_SkillAppendAction_Object kObj = null;
		// An unknown ID gives null, so callers must check the result before reading its fields.
		if(m_kAllObject.TryGetValue (kID, out kObj) == false)
		{
			return null;
		}
		return kObj;
	}
}
