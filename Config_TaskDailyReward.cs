/*
 * Defines five reward rows keyed 1 to 5, each with a score threshold and a map of integer keys to
 * amounts, built in code when Instance is first read and looked up with Get.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

[Serializable]
public class Config_TaskDailyReward_Object
{
	public int iID;//宝箱ID
	public int iScore;//积分
	public Dictionary<int, int> kReward;//奖励

	public Config_TaskDailyReward_Object()
	{

	}
		
	/// <summary>
	/// A missing or wrongly typed argument is logged and leaves the later fields unset, so kReward
	/// stays null.
	/// </summary>
	public Config_TaskDailyReward_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];//宝箱ID
			iScore = (int)kList[1];//积分
			kReward = (Dictionary<int, int>)kList[2];//奖励
		}
		catch (Exception ee)
		{
			Common.LoggerLib.Error ("Logic Error:" + ee);
		}
	}
}

public class Config_TaskDailyReward
{
	static Config_TaskDailyReward m_kInstance;
	public static Config_TaskDailyReward Instance
	{
		get 
		{
			if (m_kInstance == null)
			{
				m_kInstance = new Config_TaskDailyReward ();
			}
			return m_kInstance; 
		}
	}
	public readonly Dictionary<int, Config_TaskDailyReward_Object> m_kAllObject = new Dictionary<int, Config_TaskDailyReward_Object>();

	public Config_TaskDailyReward()
	{//宝箱ID	积分	奖励	

		// Thresholds rise by 20, from 20 to 100; the last row adds a third reward key, 105.
		m_kAllObject.Add(1, new Config_TaskDailyReward_Object(1	,20	,new Dictionary<int,int>()
		{
			{101, 500},
			{102, 10},
		}	)); 

		m_kAllObject.Add(2, new Config_TaskDailyReward_Object(2	,40	,new Dictionary<int,int>()
		{
			{101, 550},
			{102, 10},
		}	)); 

		m_kAllObject.Add(3, new Config_TaskDailyReward_Object(3	,60	,new Dictionary<int,int>()
		{
			{101, 600},
			{102, 10},
		}	)); 

		m_kAllObject.Add(4, new Config_TaskDailyReward_Object(4	,80	,new Dictionary<int,int>()
		{
			{101, 700},
			{102, 10},
		}	)); 

		m_kAllObject.Add(5, new Config_TaskDailyReward_Object(5	,100	,new Dictionary<int,int>()
		{
			{101, 850},
			{102, 20},
			{105, 10},
		}	)); 

	}

	/// <summary>
	/// Returns null for IDs outside 1 to 5.
	/// </summary>
	public Config_TaskDailyReward_Object Get(int kID)
	{
		Config_TaskDailyReward_Object kObject = null;
		if (!m_kAllObject.TryGetValue(kID, out kObject))
		{
			return null;
		}
		return kObject;
	}
}
