/*
 * Holds a fixed table of fifteen rows, keyed 0 to 14, that pairs each level with an experience
 * cap; the table is built in code on the first read of Instance and read back through Get.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

[Serializable]
public class Config_SkillLevelUp_Object
{
	public int iID;//等级
	public int iMaxExp;//最大经验值

	public Config_SkillLevelUp_Object()
	{

	}
		
	/// <summary>
	/// Arguments are unboxed by position, so each must be a boxed int; any other type or a missing
	/// argument throws, is logged, and leaves the remaining fields at zero.
	/// </summary>
	public Config_SkillLevelUp_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];//等级
			iMaxExp = (int)kList[1];//最大经验值
		}
		catch (Exception ee)
		{
			Common.LoggerLib.Error ("Logic Error:" + ee);
		}
	}
}

public class Config_SkillLevelUp
{
	static Config_SkillLevelUp m_kInstance;
	public static Config_SkillLevelUp Instance
	{
		get 
		{
			if (m_kInstance == null)
			{
				m_kInstance = new Config_SkillLevelUp ();
			}
			return m_kInstance; 
		}
	}
	public readonly Dictionary<int, Config_SkillLevelUp_Object> m_kAllObject = new Dictionary<int, Config_SkillLevelUp_Object>();

	public Config_SkillLevelUp()
	{//等级	最大经验值	

		// Add throws on a repeated key; the caps rise steadily, from 15 at level 0 to 804 at level
		// 14.
		m_kAllObject.Add(0, new Config_SkillLevelUp_Object(0	,15)); 

		m_kAllObject.Add(1, new Config_SkillLevelUp_Object(1	,55)); 

		m_kAllObject.Add(2, new Config_SkillLevelUp_Object(2	,101)); 

		m_kAllObject.Add(3, new Config_SkillLevelUp_Object(3	,150)); 

		m_kAllObject.Add(4, new Config_SkillLevelUp_Object(4	,202)); 

		m_kAllObject.Add(5, new Config_SkillLevelUp_Object(5	,256)); 

		m_kAllObject.Add(6, new Config_SkillLevelUp_Object(6	,312)); 

		m_kAllObject.Add(7, new Config_SkillLevelUp_Object(7	,369)); 

		m_kAllObject.Add(8, new Config_SkillLevelUp_Object(8	,428)); 

		m_kAllObject.Add(9, new Config_SkillLevelUp_Object(9	,488)); 

		m_kAllObject.Add(10, new Config_SkillLevelUp_Object(10	,549)); 

		m_kAllObject.Add(11, new Config_SkillLevelUp_Object(11	,612)); 

		m_kAllObject.Add(12, new Config_SkillLevelUp_Object(12	,675)); 

		m_kAllObject.Add(13, new Config_SkillLevelUp_Object(13	,739)); 

		m_kAllObject.Add(14, new Config_SkillLevelUp_Object(14	,804)); 

	}

	/// <summary>
	/// Returns null for any key outside 0 to 14, such as Get(15).
	/// </summary>
	public Config_SkillLevelUp_Object Get(int kID)
	{
		Config_SkillLevelUp_Object kObject = null;
		if (!m_kAllObject.TryGetValue(kID, out kObject))
		{
			return null;
		}
		return kObject;
	}
}
