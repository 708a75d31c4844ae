/*
 * Tracks season tasks for a UserAsset. A lookup from task type to season task configs is built
 * once from Config_TaskSeason. ExecuteSeasonTask uses that lookup to advance per-task progress in
 * SeasonTaskInfo.SesaonTaskMap whenever TaskHelper reports an event. The check/execute pairs let
 * the player claim per-task rewards and score-threshold rewards. Each task claim adds its iScore
 * to TotalScore, the value the score rewards are gated on. InitTypeSeasonTaskDict must run before
 * ExecuteSeasonTask, because the lookup field starts out null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common;
using Protocol;

/// <summary>
/// 赛季任务
/// </summary>
public static class SeasonTaskHelper
{
    /// <summary>
    /// Built lazily by InitTypeSeasonTaskDict. Each list holds every season task config whose iType
    /// casts to that TaskType, in Config_TaskSeason's enumeration order.
    /// </summary>
    private static Dictionary<TaskType, List<Config_TaskSeason_Object>> m_kTypeSeasonTaskDict;


    /// <summary>
    /// 初始化 类型任务字典
    /// </summary>
    public static void InitTypeSeasonTaskDict()
    {
        // Guards against rebuilding, so later calls keep the first snapshot of the config.
        if (m_kTypeSeasonTaskDict != null)
        {
            return;
        }

        m_kTypeSeasonTaskDict = new Dictionary<TaskType, List<Config_TaskSeason_Object>>();

        foreach (var kObj in Config_TaskSeason.Instance.m_kAllObject.Values)
        {
            List<Config_TaskSeason_Object> kTypeTaskDict;
            if (!m_kTypeSeasonTaskDict.TryGetValue((TaskType)kObj.iType, out kTypeTaskDict))
            {
                kTypeTaskDict = new List<Config_TaskSeason_Object>();
                kTypeTaskDict.Add(kObj);
                m_kTypeSeasonTaskDict.Add((TaskType)kObj.iType, kTypeTaskDict);
            }
            else
            {
                kTypeTaskDict.Add(kObj);
            }

        }
    }


    /// <summary>
    /// 检查赛季任务奖励领取
    /// </summary>
    public static bool CheckAcceptSeasonTaskReward(UserAsset kUserAsset, int iTaskID, bool bLogging = false)
    {
        // An entry only appears in SesaonTaskMap once ExecuteSeasonTask has recorded progress, so
        // a missing entry gets the same not-finished hint as an incomplete one. Hints are
        // broadcast only when bLogging is set.
        if (!kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap.ContainsKey(iTaskID))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "任务未完成");
            }
            return false;
        }

        if (!kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].IsComplete)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "任务未完成");
            }
            return false;
        }

        // IsAccept survives only the final allowed claim, because earlier claims reset it in
        // ExecuteAcceptSeasonTaskReward. This test therefore rejects a task whose repeats are used
        // up.
        if (kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].IsAccept)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "已领取奖励");
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// 执行赛季任务领取
    /// </summary>
    public static bool ExecuteAcceptSeasonTaskReward(UserAsset kUserAsset, int iTaskID)
    {
        // Runs the check without logging, so a failure here is silent and the caller sees only
        // false.
        if (!CheckAcceptSeasonTaskReward(kUserAsset, iTaskID))
        {
            return false;
        }

        kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].IsAccept = true;

        var kObj = Config_TaskSeason.Instance.Get(iTaskID);
        if (kObj == null)
        {
            LoggerLib.Error($"配置缺失 Config_SeasonTask{iTaskID}");
            return false;
        }
        // TotalScore grows with every claim, repeats included, and is what
        // CheckAcceptSeasonTaskScoreReward compares against.
        kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.TotalScore += kObj.iScore;

        foreach (var item in kObj.kRewards)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, item.Key, item.Value);
        }

        kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].CompleteCount += 1;
        // bRepeatTask 0 means unlimited repeats; otherwise it caps the claims. With bRepeatTask 3,
        // the first two claims leave CompleteCount at 1 and 2, so progress resets for another
        // round. The third claim makes it 3, the reset is skipped, and the task stays complete and
        // accepted, blocking further claims.
        if (kObj.bRepeatTask == 0
            || kObj.bRepeatTask > kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].CompleteCount)
        {
            kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].IsAccept = false;
            kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].IsComplete = false;
            kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap[iTaskID].Count = 0;
        }

        return true;
    }
   
    /// <summary>
    /// 检查领取赛季任务积分奖励
    /// </summary>
    public static bool CheckAcceptSeasonTaskScoreReward(UserAsset kUserAsset, int iRewardID, bool bLogging = false)
    {
      
        //检查这个奖励是否已经发过
        if (kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.AccpetRewardList.Contains(iRewardID))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "任务领取过了");
            }
            return false;
        }

        // A missing config is logged as an error whatever bLogging is.
        var kObj = Config_TaskSeasonReward.Instance.Get(iRewardID);
        if (kObj == null)
        {
            LoggerLib.Error($"配置缺失 Config_SeasonTaskReward{iRewardID}");
            return false;
        }

        //任务积分
        if (kObj.iScore > kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.TotalScore)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "活跃不足");
            }
            return false;
        }

        // Reaching here means the score threshold is met. A reward with iScore 100 fails at a
        // TotalScore of 80 and passes once TotalScore is 100 or more.
        return true;
    }

    /// <summary>
    /// 执行领取赛季任务积分奖励
    /// </summary>
    public static bool ExecuteAcceptSeasonTaskScoreReward(UserAsset kUserAsset, int iRewardID)
    {
        // Runs no eligibility test of its own; the duplicate and score tests live in
        // CheckAcceptSeasonTaskScoreReward. The ID is recorded before items are granted, so that
        // check rejects the same reward afterwards.
        var kObj = Config_TaskSeasonReward.Instance.Get(iRewardID);
        if (kObj == null)
        {
            LoggerLib.Error($"配置缺失 Config_SeasonTaskReward{iRewardID}");
            return false;
        }

        kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.AccpetRewardList.Add(iRewardID);

        foreach (var item in kObj.kReward)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, item.Key, item.Value);
        }

        return true;
    }


    /// <summary>
    /// 赛季任务完成
    /// </summary>
    public static void ExecuteSeasonTask(UserAsset kUserAsset, TaskType kTaskType, params object[] iParams)
    {
        // Throws if InitTypeSeasonTaskDict has not run, since the field is still null. Event types
        // with no season task simply return.
        if (!m_kTypeSeasonTaskDict.TryGetValue(kTaskType, out List<Config_TaskSeason_Object> kConfigList))
        {
            return;
        }

        for (int i = 0; i < kConfigList.Count; i++)
        {
            // TaskHelper.CheckTaskCompelete compares the config's iParams with the event's
            // iParams; only matching tasks gain progress.
            if (TaskHelper.CheckTaskCompelete(kUserAsset, kTaskType, kConfigList[i].iParams, iParams))
            {
                // The first matching event creates the progress entry, which is what later lets
                // CheckAcceptSeasonTaskReward find it.
                if (!kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap.TryGetValue(kConfigList[i].iID, out ST_SEASON_TASK_ITEM kSeasonTask))
                {
                    kSeasonTask = new ST_SEASON_TASK_ITEM();
                    kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap.Add(kConfigList[i].iID, kSeasonTask);
                }

                // Completed tasks stop counting until claimed. ExecuteAcceptSeasonTaskReward
                // clears IsComplete when the task may repeat.
                if (kSeasonTask.IsComplete)
                {
                    continue;
                }

                //计算新次数
                kSeasonTask.Count = TaskHelper.GetTaskCompeleteCount(kUserAsset,kTaskType, kConfigList[i].iParams, iParams, kSeasonTask.Count);

                // Completion sticks once Count reaches iCount. For example, with iCount 5, Count
                // moving from 4 to 5 marks the task complete.
                if (kSeasonTask.Count >= kConfigList[i].iCount)
                {
                    kSeasonTask.IsComplete = true;
                }

                // Sent for every matched, unfinished task on each event, whether or not it just
                // completed.
                Common.EventLib.Broadcast(SeasonTaskHelper_Event.SeasonTask_Update, kConfigList[i].iID);

            }
        }
    }

}
