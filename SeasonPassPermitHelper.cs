/*
 * Runs the season pass: progress on weekly tasks, claims of task rewards, claims of score-tier
 * rewards on a free track and a VIP track, and purchases of VIP status and EXP, all on
 * SeasonPassPermitInfo. InitTypeSeasonPassPermitDict groups task configs by type for
 * ExecuteSeasonPassPermit, which advances matching tasks and broadcasts progress or completion
 * events. Claiming a task or buying EXP raises TotalScore, and that score both unlocks score-tier
 * rewards and maps to a pass level. Check methods test eligibility and Execute methods apply
 * changes; several Execute methods do not repeat the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;

/// <summary>
/// Event names passed to Common.EventLib.Broadcast; listeners must subscribe with the same strings.
/// </summary>
public static class SeasonPassPermitHelper_Event
{
    public static string RltAcceptSeasonPassPermitScoreReward = "RltAcceptSeasonPassPermitScoreReward";
    public static string RltAcceptSeasonPassPermitReward = "RltAcceptSeasonPassPermitReward";
    public static string RltBuySeasonPassPermitVIP = "RltBuySeasonPassPermitVIP";
    public static string RltBuySeasonPassPermitEXP = "RltBuySeasonPassPermitEXP";
    
    public static string SeasonPassPermit_Complete = "SeasonPassPermit_Complete";
    public static string SeasonPassPermit_Update = "SeasonPassPermit_Update";
}

public static class SeasonPassPermitHelper
{
    /// <summary>
    /// Same lazy grouping as the daily tasks: it is null until InitTypeSeasonPassPermitDict runs,
    /// and ExecuteSeasonPassPermit uses it without a null check.
    /// </summary>
    private static Dictionary<TaskType, List<Config_TaskSeasonPassPermit_Object>> m_kTypeSeasonPassPermitDict;
    public static void InitTypeSeasonPassPermitDict()
    {
        if (m_kTypeSeasonPassPermitDict != null) return;
        m_kTypeSeasonPassPermitDict = new Dictionary<TaskType, List<Config_TaskSeasonPassPermit_Object>>();
        foreach (Config_TaskSeasonPassPermit_Object value in Config_TaskSeasonPassPermit.Instance.m_kAllObject.Values)
        {
            if (!m_kTypeSeasonPassPermitDict.TryGetValue((TaskType)value.iType, out var list))
            {
                List<Config_TaskSeasonPassPermit_Object> list2 = new List<Config_TaskSeasonPassPermit_Object>();
                list2.Add(value);
                list = list2;
                m_kTypeSeasonPassPermitDict.Add((TaskType)value.iType, list);
            }
            else
            {
                list.Add(value);
            }
        }
    }
    /// <summary>
    /// Same three conditions as the daily check, applied to WeekTaskMap: the entry exists, is
    /// complete and is not yet claimed.
    /// </summary>
    public static bool CheckAcceptSeasonPassPermitReward(UserAsset kUserAsset, int iTaskID, bool bLogging = false)
    {
        if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap.ContainsKey(iTaskID))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务未完成");
            }
            return false;
        }
        if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].IsComplete)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务未完成");
            }
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].IsAccept)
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
    public static bool ExecuteAcceptSeasonPassPermitReward(UserAsset kUserAsset, int iTaskID)
    {
        if (!CheckAcceptSeasonPassPermitReward(kUserAsset, iTaskID)) return false;

        kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].IsAccept = true;
        Config_TaskSeasonPassPermit_Object obj = Config_TaskSeasonPassPermit.Instance.Get(iTaskID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_SeasonPassPermitTask{iTaskID}");
            return false;
        }
        kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore += obj.iScore;
        // The reward map may be null in config, so it is guarded here.
        if (obj.kRewards != null)
        {
            foreach (var kv in obj.kRewards)
            {
                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
            }
        }
        kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].CompleteCount++;
        // Same repeat rule as daily tasks: with bRepeatTask 2, the first claim resets progress and
        // the second leaves the task claimed.
        if (obj.bRepeatTask == (int)ConfirmType.NO || obj.bRepeatTask > kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].CompleteCount) // 不是重复任务 or 任务还能继续执行
        {
            kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].IsAccept = false;
            kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].IsComplete = false;
            kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap[iTaskID].Count = 0;
        }
        return true;
    }
    
    /// <summary>
    /// Passes only if the config exists, TotalScore reaches the tier's iScore and the tier belongs
    /// to the player's current season. At least one track must also be unclaimed: the free track,
    /// or the VIP track when IsVip is set. A non-VIP player who has already taken the free reward
    /// is told it was claimed.
    /// </summary>
    public static bool CheckAcceptSeasonPassPermitScoreReward(UserAsset kUserAsset, int iRewardID, bool bLogging = false)
    {
        Config_TaskSeasonPassPermitReward_Object obj = Config_TaskSeasonPassPermitReward.Instance.Get(iRewardID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskDailyReward{iRewardID}");
            return false;
        }
        if (obj.iScore > kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"活跃不足");
            }
            return false;
        }
        // A season mismatch fails silently, even when bLogging is true.
        if (!CSVHelper.CheckIsCurrentSeason(iRewardID, kUserAsset.JiangHuSeasonIndex))
        {
            return false;
        }
        bool hasAchieved = false;
        if (kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.IsVip && !kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetVIPRewardList.Contains(iRewardID))
        {
            hasAchieved = true;
        }
        if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetRewardList.Contains(iRewardID))
        {
            hasAchieved = true;
        }
        if (!hasAchieved)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"任务领取过了");
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Pays each track on its own: first the free reward if it is not yet in AccpetRewardList, then
    /// the VIP reward if the player is VIP and it is not in AccpetVIPRewardList. Returns true if
    /// either track paid; score and season are not checked here. Example: a player who became VIP
    /// after taking a tier's free reward gets only the VIP reward on the next call.
    /// </summary>
    public static bool ExecuteAcceptSeasonPassPermitScoreReward(UserAsset kUserAsset, int iRewardID)
    {
        Config_TaskSeasonPassPermitReward_Object obj = Config_TaskSeasonPassPermitReward.Instance.Get(iRewardID);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskDailyReward{iRewardID}");
            return false;
        }
        bool hasAccept = false;
        if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetRewardList.Contains(iRewardID))
        {
            kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetRewardList.Add(iRewardID);
            if (obj.kReward != null)
            {
                foreach (var kv in obj.kReward)
                {
                    AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
                }
            }

            hasAccept = true;
        }
        if (kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.IsVip && !kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetVIPRewardList.Contains(iRewardID))
        {
            kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetVIPRewardList.Add(iRewardID);
            if (obj.kVIPReward != null)
            {
                foreach (var kv in obj.kVIPReward)
                {
                    AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
                }
            }
            hasAccept = true;
        }
        return hasAccept;
    }

    /// <summary>
    /// Reports whether any current-season tier whose iScore is at or below TotalScore still has an
    /// unclaimed free reward, or an unclaimed VIP reward for a VIP player. It stops at the first
    /// such tier.
    /// </summary>
    public static bool CheckAcceptAllSeasonPassPermitScoreReward(UserAsset kUserAsset)
    {
        foreach (Config_TaskSeasonPassPermitReward_Object obj in Config_TaskSeasonPassPermitReward.Instance.m_kAllObject
                     .Values)
        {
            if(!CSVHelper.CheckIsCurrentSeason(obj.iSeasonRewardID, kUserAsset.JiangHuSeasonIndex)) continue;
            
            if (obj.iScore > kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore)
            {
                continue;
            }
            if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetRewardList.Contains(obj.iSeasonRewardID))
            {
                return true;
            }
            if (kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.IsVip && !kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.AccpetVIPRewardList.Contains(obj.iSeasonRewardID))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Claims every current-season tier the score reaches. ExecuteAcceptSeasonPassPermitScoreReward
    /// skips tracks already claimed, so repeated calls pay nothing twice. The result is always
    /// true, even when nothing was paid.
    /// </summary>
    public static bool ExecuteAcceptAllSeasonPassPermitScoreReward(UserAsset kUserAsset)
    {
        foreach (Config_TaskSeasonPassPermitReward_Object obj in Config_TaskSeasonPassPermitReward.Instance.m_kAllObject.Values)
        {
            if(!CSVHelper.CheckIsCurrentSeason(obj.iSeasonRewardID, kUserAsset.JiangHuSeasonIndex)) continue;
            
            if (obj.iScore > kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore)
            {
                continue;
            }
            ExecuteAcceptSeasonPassPermitScoreReward(kUserAsset, obj.iSeasonRewardID);
        }
        return true;
    }
    
    public static void ExecuteSeasonPassPermit(UserAsset kUserAsset, TaskType kTaskType, params object[] iParams)
    {
        if (!m_kTypeSeasonPassPermitDict.TryGetValue(kTaskType, out var value)) return;
        for (int i = 0; i < value.Count; i++)
        {
            if(!TaskHelper.CheckTaskCompelete(kUserAsset, kTaskType, value[i].iParams, iParams))continue;
            if (!kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap.TryGetValue(value[i].iID, out var kSeasonPassPermitTask))
            {
                kSeasonPassPermitTask = new ST_SEASON_TASK_ITEM();
                kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap.Add(value[i].iID, kSeasonPassPermitTask);
            }
            // Completed tasks are skipped, so no further Update or Complete event is broadcast for
            // them until a claim resets them.
            if (kSeasonPassPermitTask.IsComplete) continue;
            kSeasonPassPermitTask.Count = TaskHelper.GetTaskCompeleteCount(kUserAsset, kTaskType, value[i].iParams, iParams,
                kSeasonPassPermitTask.Count);
            // Complete is broadcast once, on the step that reaches iCount; every earlier matching
            // step broadcasts Update with the task id.
            if (kSeasonPassPermitTask.Count >= value[i].iCount)
            {
                kSeasonPassPermitTask.IsComplete = true;
                Common.EventLib.Broadcast(SeasonPassPermitHelper_Event.SeasonPassPermit_Complete, value[i].iID);
            }
            else
            {
                Common.EventLib.Broadcast(SeasonPassPermitHelper_Event.SeasonPassPermit_Update, value[i].iID);
            }
        }
    }

    /// <summary>
    /// Walks the season's tiers in the order CSVHelper.GetAllObject returns them, which only works
    /// if scores rise along that order. iLevel takes the key of each tier whose iScore is at or
    /// below iScore. iEXP ends on the first tier score above it, or on the last tier's score when
    /// all tiers are reached. Example: tiers 10001 at 0, 10002 at 100 and 10003 at 250 with iScore
    /// 150 give (2, 250).
    /// </summary>
    public static (int, int) GetSeasonPassPermitLevelByScore(int iScore, int jiangHuSeasonIndex)
    {
        int iLevel = 0;
        int iEXP = 0;
        // Negative scores return (0, 0); an empty tier list ends the same way.
        if (iScore < 0)
        {
            return (iLevel, iEXP);
        }
        var list = CSVHelper.GetAllObject(Config_TaskSeasonPassPermitReward.Instance, jiangHuSeasonIndex);

        foreach (var kv in list)
        {
            iEXP = kv.Value.iScore;
            if (iScore < kv.Value.iScore)
            {
                break;
            }

            iLevel = kv.Key;
        }
        // Only the key modulo 10000 is returned as the level.
        return (iLevel % 10000, iEXP);
    }

    /// <summary>
    /// Fails if the player is already VIP, the current season's VIP config is missing, or any price
    /// asset is short.
    /// </summary>
    public static bool CheckBuySeasonPassPermitVIP(UserAsset kUserAsset, int iType)
    {
        if (kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.IsVip)
        {
            Common.EventLib.Broadcast(UserAsset_Event.NormalHint, 
"您已经是购买了通行证!");
            return false;
        }
        Config_TaskSeasonPassPermitVIP_Object obj = Config_TaskSeasonPassPermitVIP.Instance.Get(kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskSeasonPassPermitVIP {kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex}");
            return false;
        }

        // Any iType other than Ordinary selects the super VIP price list.
        var kPrices = iType == (int)SeasonPassPermitType.Ordinary ? obj.kPrices_NormalVIP : obj.kPrices_SupperVIP;
        foreach (var kv in kPrices)
        {
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, kv.Key, kv.Value))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The checks of CheckBuySeasonPassPermitVIP are not repeated here, so that method must pass
    /// first. Prices are deducted one asset at a time, and the method stops at the first failed
    /// deduction, before IsVip is set.
    /// </summary>
    public static void ExecuteBuySeasonPassPermitVIP(UserAsset kUserAsset, int iType)
    {
        Config_TaskSeasonPassPermitVIP_Object obj = Config_TaskSeasonPassPermitVIP.Instance.Get(kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskSeasonPassPermitVIP {kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex}");
            return;
        }

        var kPrices = iType == (int)SeasonPassPermitType.Ordinary ? obj.kPrices_NormalVIP : obj.kPrices_SupperVIP;
        foreach (var kv in kPrices)
        {
            if (!AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, kv.Key, kv.Value))
            {
                Common.LoggerLib.Error("ExecuteBuySeasonPassPermitVIP Logic error!");
                return;
            }
        }

        kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.IsVip = true;
        // Super VIP also receives the donated assets, and kDonateEXP_SupperVIP goes through
        // ExecuteBuySeasonPassPermitEXP. That path applies its EXP price deduction, adds the
        // amount to TotalScore and broadcasts its event.
        if (iType == (int)SeasonPassPermitType.Supper)
        {
            foreach (var kv in obj.kDonateAssets_SupperVIP)
            {
                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kv.Key, kv.Value);
            }
            ExecuteBuySeasonPassPermitEXP(kUserAsset, obj.kDonateEXP_SupperVIP);
        }

        Common.EventLib.Broadcast(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, iType);
    }
    
    /// <summary>
    /// Negative EXP is refused outright; otherwise every asset in the summed cost from the preview
    /// must be affordable.
    /// </summary>
    public static bool CheckBuySeasonPassPermitEXP(UserAsset kUserAsset, int kExp)
    {
        if (kExp < 0) return false;
        var kAssets = PreviewBuySeasonPassPermitEXP(kUserAsset, kExp);
        if (kAssets == null) return false;
        foreach (var kv in kAssets)
        {
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, kv.Key, kv.Value))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Builds the total cost per asset id for kExp from the season's kPrices_Exp. Returns null when
    /// the config is missing or any cost does not fit an int, and an empty map when no prices are
    /// configured.
    /// </summary>
    public static Dictionary<int, int> PreviewBuySeasonPassPermitEXP(UserAsset kUserAsset, int kExp)
    {
        var kAssets = new Dictionary<int, int>();

        Config_TaskSeasonPassPermitVIP_Object obj =
            Config_TaskSeasonPassPermitVIP.Instance.Get(kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskSeasonPassPermitVIP {kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex}");
            return null;
        }

        foreach (var kv in obj.kPrices_Exp)
        {
            if (!TryGetExpCost(kv.Value, kExp, out int iCost)) return null;
            if (!kAssets.ContainsKey(kv.Key)) kAssets[kv.Key] = 0;
            kAssets[kv.Key] += iCost;
        }

        return kAssets;
    }

    /// <summary>
    /// Prices are per 1000 EXP and are computed in long so the product cannot overflow; integer
    /// division truncates. Example: price 50 with 300 EXP costs 15, and price 50 with 10 EXP costs
    /// 0. Returns false for negative EXP or a cost outside int range, and iCost is still assigned
    /// in that case.
    /// </summary>
    private static bool TryGetExpCost(int iPrice, int kExp, out int iCost)
    {
        long lCost = (long)iPrice * kExp / 1000;
        iCost = (int)lCost;
        return kExp >= 0 && lCost >= int.MinValue && lCost <= int.MaxValue;
    }

    public static void ExecuteBuySeasonPassPermitEXP(UserAsset kUserAsset, int kExp)
    {
        Config_TaskSeasonPassPermitVIP_Object obj = Config_TaskSeasonPassPermitVIP.Instance.Get(kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        if (obj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_TaskSeasonPassPermitVIP {kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex}");
            return;
        }
        // All costs are validated before any deduction, so an invalid amount leaves the player's
        // assets untouched.
        foreach (var kv in obj.kPrices_Exp)
        {
            if (!TryGetExpCost(kv.Value, kExp, out _))
            {
                Common.LoggerLib.Error($"ExecuteBuySeasonPassPermitEXP invalid exp {kExp}");
                return;
            }
        }
        foreach (var kv in obj.kPrices_Exp)
        {
            TryGetExpCost(kv.Value, kExp, out int iCost);
            if (!AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, kv.Key, iCost))
            {
                Common.LoggerLib.Error("ExecuteBuySeasonPassPermitVIP Logic error!");
                return;
            }
        }
        // EXP and season pass score are the same value, so buying EXP raises the pass level and
        // can unlock score tiers.
        kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore += kExp;
            
        Common.EventLib.Broadcast(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitEXP, kExp);
    }
}
