/*
 * Defines the daily task table: eleven rows keyed by task ID, each giving an icon name, title,
 * description, task type, score, target count, optional integer parameters and a reward map. The
 * table is built once, when Instance is first read, by passing each row's values in order to the
 * row object's positional constructor, and callers look rows up with Get.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

[Serializable]
public class Config_TaskDaily_Object
{
	public int iID;//任务ID
	public string kIcon = string.Empty;//图标
	public string kTitle = string.Empty;//标题
	public string kDesc = string.Empty;//描述
	public int iType;//任务类型
	public int iScore;//积分
	public int iCount;//计数条件
	public List<int> iParams;//参数
	public Dictionary<int, int> kRewards;//完成奖励
	public int bRepeatTask;//是否是可重复的任务

	public Config_TaskDaily_Object()
	{

	}
		
	/// <summary>
	/// Fields are filled in argument order: ints are unboxed and throw on any other boxed type or a
	/// short argument list, which the catch logs; strings use as, so a non-string gives null
	/// instead of the empty default.
	/// </summary>
	public Config_TaskDaily_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];//任务ID
			kIcon = kList[1] as string;//图标
			kTitle = kList[2] as string;//标题
			kDesc = kList[3] as string;//描述
			iType = (int)kList[4];//任务类型
			iScore = (int)kList[5];//积分
			iCount = (int)kList[6];//计数条件
			// A null argument casts to a null list, so rows such as 1001 leave iParams null and
			// readers must check it before use.
			iParams = (List<int>)kList[7];//参数
			kRewards = (Dictionary<int, int>)kList[8];//完成奖励
			bRepeatTask = (int)kList[9];//是否是可重复的任务
		}
		catch (Exception ee)
		{
			Common.LoggerLib.Error ("Logic Error:" + ee);
		}
	}
}

public class Config_TaskDaily
{
	static Config_TaskDaily m_kInstance;
	/// <summary>
	/// Created on first read and kept for the rest of the run; the constructor below fills the
	/// table at that point.
	/// </summary>
	public static Config_TaskDaily Instance
	{
		get 
		{
			if (m_kInstance == null)
			{
				m_kInstance = new Config_TaskDaily ();
			}
			return m_kInstance; 
		}
	}
	public readonly Dictionary<int, Config_TaskDaily_Object> m_kAllObject = new Dictionary<int, Config_TaskDaily_Object>();

	public Config_TaskDaily()
	{//任务ID	图标	标题	描述	任务类型	积分	计数条件	参数	完成奖励	是否是可重复的任务	

		// Rows are not numbered contiguously: 1004 and 1005 are absent, so Get returns null for
		// them. Every row has score 10 and a repeat flag of 1, and each reward map pairs an
		// integer key with an amount.
		m_kAllObject.Add(1001, new Config_TaskDaily_Object(1001	,"UITask_pic_renwu_tubiao2"	,"登录游戏"	,"登录游戏"	,1	,10	,1	,null	,new Dictionary<int,int>()
		{
			{101, 1000},
			{102, 5},
			{104, 10},
		}	,1	)); 

		m_kAllObject.Add(1002, new Config_TaskDaily_Object(1002	,"UITask_pic_renwu_tubiao1"	,"每日游戏"	,"进行3局游戏"	,11	,10	,3	,new List<int>()
		{
			2,
			0,
		}	,new Dictionary<int,int>()
		{
			{101, 1200},
		}	,1	)); 

		m_kAllObject.Add(1003, new Config_TaskDaily_Object(1003	,"UITask_pic_renwu_tubiao1"	,"小胜一局"	,"进行1场游戏排名第一"	,16	,10	,1	,new List<int>()
		{
			2,
			0,
			1,
		}	,new Dictionary<int,int>()
		{
			{101, 1000},
		}	,1	)); 

		m_kAllObject.Add(1006, new Config_TaskDaily_Object(1006	,"UITask_pic_renwu_tubiao3"	,"组队游戏"	,"与好友完成2局游戏"	,15	,10	,2	,new List<int>()
		{
			2,
			0,
		}	,new Dictionary<int,int>()
		{
			{101, 1100},
			{102, 10},
		}	,1	)); 

		m_kAllObject.Add(1007, new Config_TaskDaily_Object(1007	,"UITask_pic_renwu_tubiao1"	,"稳步前行"	,"进行3场游戏排名前二"	,16	,10	,3	,new List<int>()
		{
			2,
			0,
			2,
		}	,new Dictionary<int,int>()
		{
			{101, 1200},
		}	,1	)); 

		m_kAllObject.Add(1008, new Config_TaskDaily_Object(1008	,"UITask_pic_renwu_tubiao2"	,"小金人"	,"结算时累计合成5个金人"	,12	,10	,5	,new List<int>()
		{
			2,
			0,
			3,
		}	,new Dictionary<int,int>()
		{
			{101, 1200},
		}	,1	)); 

		m_kAllObject.Add(1009, new Config_TaskDaily_Object(1009	,"UITask_pic_renwu_tubiao2"	,"精进武功"	,"升级1次武功卡"	,106	,10	,1	,null	,new Dictionary<int,int>()
		{
			{101, 1600},
		}	,1	)); 

		m_kAllObject.Add(1010, new Config_TaskDaily_Object(1010	,"UITask_pic_renwu_tubiao2"	,"参悟武功"	,"进行5次武功参悟"	,101	,10	,5	,null	,new Dictionary<int,int>()
		{
			{101, 1100},
			{102, 5},
		}	,1	)); 

		m_kAllObject.Add(1011, new Config_TaskDaily_Object(1011	,"UITask_pic_renwu_tubiao2"	,"武功经验"	,"分解获得500武学经验"	,104	,10	,500	,null	,new Dictionary<int,int>()
		{
			{101, 1100},
			{102, 5},
		}	,1	)); 

		m_kAllObject.Add(1012, new Config_TaskDaily_Object(1012	,"UITask_pic_renwu_tubiao3"	,"江湖挑战"	,"江湖完成3次据点挑战"	,204	,10	,3	,new List<int>()
		{
			1,
		}	,new Dictionary<int,int>()
		{
			{101, 1100},
			{102, 5},
		}	,1	)); 

		m_kAllObject.Add(1013, new Config_TaskDaily_Object(1013	,"UITask_pic_renwu_tubiao3"	,"职位争夺"	,"江湖完成3次职位挑战"	,213	,10	,3	,new List<int>()
		{
			1,
		}	,new Dictionary<int,int>()
		{
			{101, 1100},
			{102, 10},
		}	,1	)); 

		m_kAllObject.Add(1014, new Config_TaskDaily_Object(1014	,"UITask_pic_renwu_tubiao3"	,"职位奖赏"	,"江湖领取1次铜钱职位奖励"	,212	,10	,1	,new List<int>()
		{
			101,
			1,
		}	,new Dictionary<int,int>()
		{
			{101, 1200},
		}	,1	)); 

	}

	/// <summary>
	/// Returns null rather than throwing when the ID is not in the table.
	/// </summary>
	public Config_TaskDaily_Object Get(int kID)
	{
		Config_TaskDaily_Object kObject = null;
		if (!m_kAllObject.TryGetValue(kID, out kObject))
		{
			return null;
		}
		return kObject;
	}
}
