using UnityEngine;

using System;
using System.Collections.Generic;

/// <summary>
/// Same ten-column layout as the daily task object, so the two tables' rows can be filled the same
/// way.
/// </summary>
[Serializable]
public class Config_TaskSeason_Object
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

	public Config_TaskSeason_Object()
	{

	}
		
	public Config_TaskSeason_Object(params object[] kList)
	{
		// Positional unpacking; a failing cast is only logged, leaving later fields at their
		// defaults, and iParams or kRewards may be null.
		try
		{
			iID = (int)kList[0];//任务ID
			kIcon = kList[1] as string;//图标
			kTitle = kList[2] as string;//标题
			kDesc = kList[3] as string;//描述
			iType = (int)kList[4];//任务类型
			iScore = (int)kList[5];//积分
			iCount = (int)kList[6];//计数条件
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
