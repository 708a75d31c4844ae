/*
 * Tracks daily task progress and pays out daily task rewards and score rewards, all on the
 * UserAsset's DailyTaskInfo. InitTypeDailyTaskDict groups every daily task config by task type
 * once. ExecuteDailyTask then uses that grouping to advance the matching tasks when a game action
 * of a given type happens. Each Check method tests eligibility and can broadcast a hint, and its
 * Execute counterpart applies the change. Claiming a task adds its score to TotalScore, which
 * gates the separate score-threshold rewards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;

public static class DailyTaskHelper
{
    /// <summary>
    /// Config rows grouped by their iType cast to TaskType. It is null until InitTypeDailyTaskDict
    /// runs, and ExecuteDailyTask dereferences it without a null check.
    /// </summary>
    private static Dictionary<TaskType, List<Config_TaskDaily_Object>> m_kTypeDailyTaskDict;
    public static void InitTypeDailyTaskDict()
    {
        // Later calls return here, so the grouping is built once and later config changes are not
        // picked up.
        if (m_kTypeDailyTaskDict != null) return;
        m_kTypeDailyTaskDict = new Dictionary<TaskType, List<Config_TaskDaily_Object>>();
        foreach (Config_TaskDaily_Object value in Config_TaskDaily.Instance.m_kAllObject.Values)
        {
            if (!m_kTypeDailyTaskDict.TryGetValue((TaskType)value.iType, out var list))
            {
                List<Config_TaskDaily_Object> list2 = new List<Config_TaskDaily_Object>();
                list2.Add(value);
                list = list2;
                m_kTypeDailyTaskDict.Add((TaskType)value.iType, list);
            }
            else
            {
                list.Add(value);
            }
        }
    }
    /// <summary>
    /// A task is eligible only when it has an entry in DailyTaskMap, is complete and is not yet
    /// claimed; bLogging decides whether a failure is shown to the player as a hint.
    /// </summary>
    public static bool CheckAcceptDailyTaskReward(UserAsset kUserAsset, int iTaskID, bool bLogging = false)
    {
        if (!kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap.ContainsKey(iTaskID))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务未完成");
            }
            return false;
        }
        if (!kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].IsComplete)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务未完成");
            }
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].IsAccept)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"已领取奖励");
            }
            return false;
        }
        return true;
    }

    public static bool ExecuteAcceptDailyTaskReward(UserAsset kUserAsset, int iTaskID)
    {
        // The check runs without logging, so a rejected claim shows no hint from here.
        if (!CheckAcceptDailyTaskReward(kUserAsset, iTaskID)) return false;

        kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].IsAccept = true;
        Config_TaskDaily_Object obj = Config_TaskDaily.Instance.Get(iTaskID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskDaily{iTaskID}");
            return false;
        }
        kUserAsset.m_kRoleDetailedData.DailyTaskInfo.TotalScore += obj.iScore;
        foreach (var kv in obj.kRewards)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
        }
        kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].CompleteCount++;
        // Example: with bRepeatTask 3, the first and second claims leave CompleteCount below 3 and
        // reset progress so the task can be done again; on the third claim 3 > 3 is false, so the
        // task stays complete and claimed.
        if (obj.bRepeatTask == (int)ConfirmType.NO || obj.bRepeatTask > kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].CompleteCount) // 不是重复任务 or 任务还能继续执行
        {
            kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].IsAccept = false;
            kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].IsComplete = false;
            kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap[iTaskID].Count = 0;
        }
        return true;
    }

    public static bool CheckAcceptDailyTaskScoreReward(UserAsset kUserAsset, int iRewardID, bool bLogging = false)
    {
        if (kUserAsset.m_kRoleDetailedData.DailyTaskInfo.AccpetRewardList.Contains(iRewardID))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务领取过了");
            }
            return false;
        }
        Config_TaskDailyReward_Object obj = Config_TaskDailyReward.Instance.Get(iRewardID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskDailyReward{iRewardID}");
            return false;
        }
        if (obj.iScore > kUserAsset.m_kRoleDetailedData.DailyTaskInfo.TotalScore)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"活跃不足");
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// No eligibility check is done here, so CheckAcceptDailyTaskScoreReward must pass first;
    /// nothing in this method stops the same id from being added and paid again.
    /// </summary>
    public static bool ExecuteAcceptDailyTaskScoreReward(UserAsset kUserAsset, int iRewardID)
    {
        Config_TaskDailyReward_Object obj = Config_TaskDailyReward.Instance.Get(iRewardID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskDailyReward{iRewardID}");
            return false;
        }
        kUserAsset.m_kRoleDetailedData.DailyTaskInfo.AccpetRewardList.Add(iRewardID);
        foreach (var kv in obj.kReward)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
        }
        return true;
    }
    /// <summary>
    /// Only tasks whose config parameters match iParams are touched. A matching task gets a
    /// DailyTaskMap entry the first time it is seen, then its Count is replaced by TaskHelper's new
    /// count, and it is marked complete once that reaches iCount.
    /// </summary>
    public static void ExecuteDailyTask(UserAsset kUserAsset, TaskType kTaskType, params object[] iParams)
    {
        if (!m_kTypeDailyTaskDict.TryGetValue(kTaskType, out var value)) return;
        for (int i = 0; i < value.Count; i++)
        {
            if(!TaskHelper.CheckTaskCompelete(kUserAsset, kTaskType, value[i].iParams, iParams))continue;
            if (!kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap.TryGetValue(value[i].iID, out var kDailyTask))
            {
                kDailyTask = new ST_DAILY_TASK_ITEM();
                kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap.Add(value[i].iID, kDailyTask);
            }
            // Completed tasks stop counting until a claim resets them.
            if (kDailyTask.IsComplete) continue;
            kDailyTask.Count = TaskHelper.GetTaskCompeleteCount(kUserAsset, kTaskType, value[i].iParams, iParams,
                kDailyTask.Count);
            if (kDailyTask.Count >= value[i].iCount)
            {
                kDailyTask.IsComplete = true;
            }
        }
    }
}
