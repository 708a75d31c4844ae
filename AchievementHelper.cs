/*
 * Tracks each role's progress on configured achievements and handles reward claims. InitTypeDict
 * sorts every achievement condition from the config table into one of two static lookups: by
 * condition type when that type is nonzero, otherwise by task type. The Excute* handlers read
 * their list from the condition-type lookup, and ExecuteAchievementTask reads from the task-type
 * lookup; all of them pass counts to AddCompleteAchievement. AddCompleteAchievement raises
 * progress on the role's item (created on demand), broadcasts an update and, on the call that
 * first reaches the target, stamps the time, broadcasts completion and feeds the active-level and
 * point achievements. Claiming takes two calls: CheckAcceptAchievement checks the whole list, then
 * ExcuteAcceptAchievement grants rewards. InitTypeDict must run first, because the handlers call
 * TryGetValue on the lookups directly.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
/// <summary>
/// 成就辅助工具
/// </summary>

public static class AchievementHelper_Event
{
    /// <summary>
    /// 领取成就奖励返回 (Achieive.Proto)ReqAcceptAchieveReward
    /// </summary>
    public static string RltAcceptAchieveReward = "RltAcceptAchieveReward";
}

public static class AchievementHelper
{
    /// <summary>
    /// 成就类型字典
    /// </summary>
    private static Dictionary<AchievementType, List<Config_AchievementCondition_Object>> m_kAchiConditionTypeDict;
    /// <summary>
    /// 任务类型字典
    /// </summary>
    private static Dictionary<TaskType, List<Config_AchievementCondition_Object>> m_kAchiTaskTypeDict;
    /// <summary>
    /// Existing dictionaries are kept rather than cleared, so each further call appends every
    /// config entry to the same lists a second time.
    /// </summary>
    public static void InitTypeDict()
    {
        m_kAchiConditionTypeDict = m_kAchiConditionTypeDict == null ? new Dictionary<AchievementType, List<Config_AchievementCondition_Object>>() : m_kAchiConditionTypeDict;
        m_kAchiTaskTypeDict = m_kAchiTaskTypeDict == null ? new Dictionary<TaskType, List<Config_AchievementCondition_Object>>() : m_kAchiTaskTypeDict;
        foreach (var data in Config_AchievementCondition.Instance.m_kAllObject.Values)
        {
            List<Config_AchievementCondition_Object> targetDict;
            // A nonzero condition type takes priority, so each entry lands in exactly one lookup;
            // entries with condition type 0 are keyed by their task type instead.
            if (data.iConditionType != 0)
            {
                if (!m_kAchiConditionTypeDict.TryGetValue((AchievementType)data.iConditionType, out targetDict))
                {
                    targetDict = new List<Config_AchievementCondition_Object>();
                    m_kAchiConditionTypeDict.Add((AchievementType)data.iConditionType, targetDict);
                }
            }
            else
            {
                if (!m_kAchiTaskTypeDict.TryGetValue((TaskType)data.iTaskType, out targetDict))
                {
                    targetDict = new List<Config_AchievementCondition_Object>();
                    m_kAchiTaskTypeDict.Add((TaskType)data.iTaskType, targetDict);
                }
            }
            // Both branches leave targetDict pointing at the list already stored in the dictionary
            // (found or newly added), so this add fills that stored list.
            targetDict.Add(data);
        }
    }

    /// <summary>
    /// Gets the role's progress item for iConfigID, creating and storing an empty one when absent,
    /// and returns true on every path. Even an ID with no config therefore gains a stored record.
    /// </summary>
    public static bool TryGetAchievementItem(UserAsset kUserAsset, int iConfigID, out Protocol.ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem)
    {
        if (!kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict.ContainsKey(iConfigID))
        {
            kAchievementItem = new Protocol.ST_ROLE_ACHIEVEMENT_ITEM();
            kAchievementItem.ConfigID = iConfigID;
            kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict.Add(iConfigID, kAchievementItem);
        }
        // Items stored with ConfigID 0 get their key written back, so the returned item always
        // carries its own ID.
        if (kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict[iConfigID].ConfigID == 0)
        {
            kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict[iConfigID].ConfigID = iConfigID;
        }
        kAchievementItem = kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict[iConfigID];
        return true;
    }

    /// <summary>
    /// Adds progress to one achievement. Without bOverride, iCount is added as is. With bOverride,
    /// progress rises to iCount only if that is higher: at ReachCount 3, iCount 5 adds 2 (giving
    /// 5), while iCount 2 adds Max(3,2)-3 = 0. The update is still broadcast in that second case.
    /// </summary>
    public static void AddCompleteAchievement(UserAsset kUserAsset, Config_AchievementCondition_Object kObject, long iCount, bool bOverride = false)
    {
        Protocol.ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem;
        if (!TryGetAchievementItem(kUserAsset, kObject.iID, out kAchievementItem))
        {
            return;
        }
        // Once progress reaches the target, later calls change nothing and send no events.
        // Progress can overshoot on the final step: at 8 of 10, adding 5 leaves 13.
        if (kAchievementItem.ReachCount >= kObject.iReachCount)
        {
            return;
        }
        long iAddCount;
        if (bOverride)
        {
            iAddCount = Math.Max(kAchievementItem.ReachCount, iCount) - kAchievementItem.ReachCount;
        }
        else
        {
            iAddCount = iCount;
        }
        kAchievementItem.ReachCount += iAddCount;
        //更新成就
        Common.EventLib.Broadcast(UserAsset_Event.UpdateAchievement, kAchievementItem);
        // True only on the call that crosses the target: the value before the add was below it and
        // the value after is not. With target 10, going from 8 to 13 fires once; the early return
        // above blocks any repeat.
        if (kAchievementItem.ReachCount >= kObject.iReachCount && kAchievementItem.ReachCount - iAddCount < kObject.iReachCount)
        {
            // The tick stamp records when the achievement was completed.
            kAchievementItem.TickTime = Common.TimerManager.Instance.Tick;
            //完成成就
            Common.EventLib.Broadcast(UserAsset_Event.GatherAchievement, kAchievementItem);
            //累积活跃度成就
            ExcuteAccumulateActiveAchievement(kUserAsset, kObject.iLevel);
            //成就点数
            ExcuteAchievementPointCount(kUserAsset, kObject.iPoint);
        }
    }

    /// <summary>
    /// Checks every requested ID before anything is granted; the first failure logs and rejects the
    /// whole list, and an empty list passes. A duplicate ID passes twice here, since nothing
    /// changes during the check, but ExcuteAcceptAchievement grants it once because the first grant
    /// sets IsAcceptReward.
    /// </summary>
    public static bool CheckAcceptAchievement(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<int> kAchieveList)
    {
        for (int i = 0; i < kAchieveList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = Config_AchievementCondition.Instance.Get(kAchieveList[i]);
            if (kObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_AchievementCondition:{0}", kAchieveList[i]));
                return false;
            }
            Protocol.ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem;
            // The lookup creates a progress item for any requested ID that lacks one, so checking
            // can add records to the role data.
            if (!TryGetAchievementItem(kUserAsset, kAchieveList[i], out kAchievementItem))
            {
                Common.LoggerLib.Error(string.Format("申请的成就不存在{0}", kAchieveList[i]));
                return false;
            }
            if (kAchievementItem.IsAcceptReward)
            {
                Common.LoggerLib.Error(string.Format("申请的成就已领取{0}", kAchieveList[i]));
                return false;
            }
            if (kAchievementItem.ReachCount < kObject.iReachCount)
            {
                Common.LoggerLib.Error(string.Format("申请的成就未满足条件{0}", kAchieveList[i]));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Expects CheckAcceptAchievement to have passed for the same list. It rechecks the claimed
    /// flag but not progress itself.
    /// </summary>
    public static bool ExcuteAcceptAchievement(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<int> kAchieveList)
    {
        // IDs with no config, or already claimed, are skipped without logging; the method returns
        // true whatever happens.
        for (int i = 0; i < kAchieveList.Count; i++)
        {
            Protocol.ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem;
            if (TryGetAchievementItem(kUserAsset, kAchieveList[i], out kAchievementItem))
            {
                Config_AchievementCondition_Object kObject = Config_AchievementCondition.Instance.Get(kAchieveList[i]);
                if (kObject != null && !kAchievementItem.IsAcceptReward)
                {
                    List<int> kReachRewardList = kObject.kReachReward;
                    // kReachReward is a flat list of pairs, item ID then count; [a, 5, b, 1]
                    // grants 5 of a and 1 of b. An odd length logs an error and leaves the
                    // achievement unclaimed.
                    if (kReachRewardList.Count % 2 != 0)
                    {
                        Common.LoggerLib.Error(string.Format("Config_AchievementCondition {0} 配置错误", kAchievementItem.ConfigID));
                    }
                    else
                    {
                        // An empty reward list grants nothing but still falls through to mark the
                        // achievement claimed.
                        if (kReachRewardList.Count != 0)
                        {
                            for (int j = 0; j < kReachRewardList.Count; j += 2)
                            {
                                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kReachRewardList[j], kReachRewardList[j + 1], false);
                            }
                        }
                        // Set only after every pair has been granted, then broadcast so listeners
                        // see the claimed state.
                        kAchievementItem.IsAcceptReward = true;
                        Common.EventLib.Broadcast(UserAsset_Event.UpdateAchievement, kAchievementItem);
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 累积活跃度成就
    /// </summary>
    public static void ExcuteAccumulateActiveAchievement(UserAsset kUserAsset, int iLevel)
    {
        // Every entry of this type whose first parameter equals iLevel gets 1, so it counts
        // completed achievements of that level. iLevel comes from the completing achievement's
        // config.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateActiveAchievement, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kObject.iParams[0] != iLevel)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// 角色升级
    /// </summary>
    public static void ExcuteUserLevelUp(UserAsset kUserAsset, int iLevel)
    {
        // Adds 1 to every role-level entry whose required level (first parameter) is at or below
        // iLevel. At level 5, entries needing levels 1 to 5 all gain 1, and each later level-up
        // call adds 1 again until an entry's target is reached.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.RoleLevel, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kObject.iParams[0] > iLevel)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// 成就点数
    /// </summary>
    public static void ExcuteAchievementPointCount(UserAsset kUserAsset, int iPointCount)
    {
        // Adds iPointCount to every point-count entry. AddCompleteAchievement calls this with the
        // point value of the achievement just completed, so these entries sum points.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AchievementPointCount, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, iPointCount);
        }
    }
    /// <summary>
    /// 添加角色道具奖励
    /// </summary>
    public static void ExcuteAddRoleAssetItem(UserAsset kUserAsset, int iConfigID, long iAddCount)
    {
        // An entry counts only for the item ID in its first parameter, and only when a single
        // grant is at least its second parameter. With parameters [x, 10], a grant of 5 of x is
        // ignored, while a grant of 12 adds the full 12.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateRewardAsset, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kObject.iParams[0] != iConfigID)
            {
                continue;
            }
            if (kObject.iParams[1] > iAddCount)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, iAddCount);
        }
    }
    /// <summary>
    /// 累积登录成就统计
    /// </summary>
    public static void ExcuteAccumulateLoginTime(UserAsset kUserAsset)
    {
        // Adds 1 to every entry of this type on each call; the caller decides what counts as one
        // login.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateLoginTime, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// 执行期间活动天数条件成就
    /// </summary>
    public static void ExcuteAccumulateLoginDate(UserAsset kUserAsset)
    {
        // Adds 1 to every entry of this type on each call; the caller decides when a new day
        // counts.
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateLoginDate, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// 执行连续登录成就
    /// </summary>
    public static void ExcuteStreakLoginDate(UserAsset kUserAsset)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.StreakLoginDate, out kList))
        {
            return;
        }
        // Expects LoginDateList newest first, with consecutive days differing by 1. The count is
        // the longest run of days one apart: [10, 9, 8, 5] gives 3, and [10, 9, 5, 4] gives 2.
        int iMaxStreakDayCount = 0;
        // A single recorded date already counts as a streak of 1; an empty list leaves the streak
        // at 0.
        if (kUserAsset.m_kRoleDetailedData.LoginDateList.Count > 0)
        {
            iMaxStreakDayCount = 1;
        }
        int iCurStreakDayCount = iMaxStreakDayCount;
        for (int i = 1; i < kUserAsset.m_kRoleDetailedData.LoginDateList.Count; i++)
        {
            if (kUserAsset.m_kRoleDetailedData.LoginDateList[i - 1] - kUserAsset.m_kRoleDetailedData.LoginDateList[i] == 1)
            {
                iCurStreakDayCount++;
                iMaxStreakDayCount = Math.Max(iMaxStreakDayCount, iCurStreakDayCount);
            }
            else
            {
                // A gap starts a new run, and the day just read is its first day.
                iCurStreakDayCount = 1;
            }
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Override mode keeps the best streak: a later, shorter streak never lowers stored
            // progress.
            AddCompleteAchievement(kUserAsset, kObject, iMaxStreakDayCount, true);
        }
    }

    /// <summary>
    /// For each entry of this task type, TaskHelper decides whether the event satisfies the entry's
    /// parameters. It then computes the new progress from the entry's current ReachCount, and that
    /// value is applied in override mode, so progress can only rise.
    /// </summary>
    public static void ExecuteAchievementTask(UserAsset kUserAsset, TaskType kTaskType, params object[] iParams)
    {
        List<Config_AchievementCondition_Object> kAchiConditionList;
        if (!m_kAchiTaskTypeDict.TryGetValue(kTaskType, out kAchiConditionList))
        {
            return;
        }
        for (int i = 0; i < kAchiConditionList.Count; i++)
        {
            if (!TaskHelper.CheckTaskCompelete(kUserAsset, kTaskType, kAchiConditionList[i].iParams, iParams))
            {
                continue;
            }
            Protocol.ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem;
            if (!TryGetAchievementItem(kUserAsset, kAchiConditionList[i].iID, out kAchievementItem))
            {
                return;
            }
            int iAddCount = TaskHelper.GetTaskCompeleteCount(kUserAsset, kTaskType, kAchiConditionList[i].iParams, iParams, (int)kAchievementItem.ReachCount);
 
            AddCompleteAchievement(kUserAsset, kAchiConditionList[i], iAddCount, true);

        }
    }

    /// <summary>
    /// 退出积分赛成就
    /// </summary>
    public static void ExcuteExitScoreRace(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        //角色最大血量条件
        ExcuteRankMaxHP(kUserAsset, kRoleItem);
        //同商店技能数量条件
        ExcuteSameShopSkill(kUserAsset, kRoleItem);
        //积分赛胜场条件
        ExcuteWinningRoundStreak(kUserAsset, kRoleItem);
        //积分赛排名条件
        ExcuteRankStreak(kUserAsset, kRoleItem);
        //合体技升星条件
        ExcuteComposeSkillStarLevel(kUserAsset, kRoleItem);
        //排名并胜利决策条件
        ExcuteRankWining(kUserAsset, kRoleItem);
        //积分赛参与次数条件
        ExcuteFightCount(kUserAsset, kRoleItem);
        //购买技能品质条件
        ExcutePaySkillQuality(kUserAsset, kRoleItem);
        //激活命运条件
        ExcuteActivationFate(kUserAsset, kRoleItem);
        //排名并命运等级决策条件
        ExcuteRankMinFate(kUserAsset, kRoleItem);
        //使用卡牌命运决策条件
        ExcuteUseFateConfig(kUserAsset, kRoleItem);
        //排名且低血量
        ExcuteRankMinHp(kUserAsset, kRoleItem);
        //当前回合第一个倒下的目标血量
        ExcuteCurrentFirstFallHPRank(kUserAsset, kRoleItem);
        //当前回合第一个倒下的技能数量
        ExcuteCurrentFirstFallSkill(kUserAsset, kRoleItem);
        //回合结束第一个倒下的技能数量
        ExcuteFinalFirstFallSkillRank(kUserAsset, kRoleItem);
        //积分赛排名成就
        ExcuteScoreRaceRank(kUserAsset, kRoleItem);
    }
    /// <summary>
    /// Second parameter is the worst rank allowed and first is the minimum remaining HP percent. At
    /// 30 of 120 HP (25%), an entry [20, 3] gains 1 when the rank is 3 or better.
    /// </summary>
    private static void ExcuteRankMaxHP(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMaxHp, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kRoleItem.m_iRank > kObject.iParams[1])
            {
                continue;
            }
            if (kRoleItem.m_iCurrentHP * 100f / kRoleItem.m_iMaxHP < kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Gains 1 when the largest number of skills from one shop reaches the first parameter.
    /// </summary>
    private static void ExcuteSameShopSkill(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_SameShopSkill, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kRoleItem.m_iMaxSameShopSkillCount < kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Override mode stores the best win streak seen across races, not a running sum.
    /// </summary>
    private static void ExcuteWinningRoundStreak(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_WinningRoundStreak, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, kRoleItem.m_iMaxWinStreak, true);
        }
    }

    private static void ExcuteRankStreak(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankStreak, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Walks race records from the last index backward, counting those ranked at or better
            // than the first parameter, and stops at the first worse one. Ranks [1, 5, 2, 1] with
            // threshold 2 count 2 (the final 1 and 2), then stop at 5.
            int iCreakCount = 0;
            for (int j = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Count - 1; j >= 0; j--)
            {
                if (kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList[j].Rank > kObject.iParams[0])
                {
                    break;
                }
                iCreakCount++;
            }
            AddCompleteAchievement(kUserAsset, kObject, iCreakCount, true);
        }
    }

    private static void ExcuteComposeSkillStarLevel(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ComposeSkillStarLevel, out kList))
        {
            return;
        }
        int iStarLevel;
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // The star-level key combines both parameters as first × 100 + second; [3, 7] looks up
            // 307. The star level found is added rather than overridden, so it accumulates across
            // races.
            if (kRoleItem.m_kComposeStarLevelDict.TryGetValue(kObject.iParams[0] * 100 + kObject.iParams[1], out iStarLevel))
            {
                AddCompleteAchievement(kUserAsset, kObject, iStarLevel);
            }
        }
    }

    private static void ExcuteRankWining(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankWining, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Gains 1 when the rank is at or better than the first parameter.
            if (kRoleItem.m_iRank > kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteFightCount(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_FightCount, out kList))
        {
            return;
        }
        // Every entry gains 1 for each race exited.
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcutePaySkillQuality(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_PaySkillQuality, out kList))
        {
            return;
        }
        int iCount;
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Looks up how many skills of the quality in the first parameter were bought and adds
            // that count, which accumulates across races.
            if (kRoleItem.m_kPayQualitySkillDict.TryGetValue(kObject.iParams[0], out iCount))
            {
                AddCompleteAchievement(kUserAsset, kObject, iCount);
            }
        }
    }
    private static void ExcuteActivationFate(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ActivationFate, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Gains 1 when the number of activated fates reaches the first parameter.
            if (kRoleItem.m_iMaxActivationFateCount >= kObject.iParams[0])
            {
                AddCompleteAchievement(kUserAsset, kObject, 1);
            }
        }
    }
    private static void ExcuteRankMinFate(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMinFate, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kRoleItem.m_iRank > kObject.iParams[1])
            {
                continue;
            }
            // Unlike the activation check, the fate count must be at most the first parameter,
            // with the rank no worse than the second.
            if (kRoleItem.m_iMaxActivationFateCount > kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteUseFateConfig(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_UseFateConfig, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Gains 1 when the fate config in the first parameter was used during the race.
            if (!kRoleItem.m_kUseFateDict.ContainsKey(kObject.iParams[0]))
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteRankMinHp(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMinHp, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            if (kRoleItem.m_iRank > kObject.iParams[1])
            {
                continue;
            }
            // Mirror of the max-HP check: remaining HP percent must be at most the first
            // parameter, with the rank no worse than the second.
            if (kRoleItem.m_iCurrentHP * 100f / kRoleItem.m_iMaxHP > kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteCurrentFirstFallHPRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_CurrentFallHPRank, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Rank must match the second parameter exactly, and the first-fall HP value must be at
            // least the first.
            if (kRoleItem.m_iRank != kObject.iParams[1])
            {
                continue;
            }
            if (kRoleItem.m_iCurrentFirstFallHp < kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteCurrentFirstFallSkill(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_CurrentFallSkillCountRank, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Rank must match the second parameter exactly, and the first-fall skill count must be
            // at least the first.
            if (kRoleItem.m_iRank != kObject.iParams[1])
            {
                continue;
            }
            if (kRoleItem.m_iCurrentFirstFallSkillCount < kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteFinalFirstFallSkillRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_FinalFallSkillCountRank, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
            {
                continue;
            }
            // Same exact-rank rule, but it uses the skill count of the first to fall at the end of
            // the round.
            if (kRoleItem.m_iRank != kObject.iParams[1])
            {
                continue;
            }
            if (kRoleItem.m_iFinalFirstFallSkillCount < kObject.iParams[0])
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    private static void ExcuteScoreRaceRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        // The rank config's ID is compared against each target in override mode, so stored
        // progress becomes the highest rank ID reached, and larger IDs count as further progress.
        int iLevelConfigID = kUserAsset.ScoreRaceRank;
        Config_ScoreRaceRank_Object kObject = Config_ScoreRaceRank.Instance.Get(iLevelConfigID);
        List<Config_AchievementCondition_Object> kList;
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ScoreRaceRank, out kList))
        {
            return;
        }
        for (int i = 0; i < kList.Count; i++)
        {
            Config_AchievementCondition_Object kAchievementObject = kList[i];
            if (kAchievementObject == null)
            {
                continue;
            }
            AddCompleteAchievement(kUserAsset, kAchievementObject, kObject.iID, true);
        }
    }
    /// <summary>
    /// 计算成就点
    /// </summary>
    public static (int roleAchievementItemDict, int[] arr) CalAchiPoint(Google.Protobuf.Collections.MapField<int, Protocol.ST_ROLE_ACHIEVEMENT_ITEM> roleAchievementItemDict)
    {
        // Totals points and counts completed achievements per level, whether or not they were
        // claimed. Levels 1 to 5 map to indexes 0 to 4, so a completed level-3 achievement
        // increments the third slot. The first tuple element holds the point total.
        int iAchiPoint = 0;
        int[] iAchiLevelCount = new int[5];
        foreach (var kAchiData in roleAchievementItemDict.Values)
        {
            Config_AchievementCondition_Object kCondAchiObj = Config_AchievementCondition.Instance.Get(kAchiData.ConfigID);
            if (kCondAchiObj.iReachCount <= kAchiData.ReachCount)
            {
                iAchiPoint += kCondAchiObj.iPoint;
                iAchiLevelCount[kCondAchiObj.iLevel - 1]++;
            }
        }
        return (iAchiPoint, iAchiLevelCount);
    }
}

/// <summary>
/// 成就子项
/// </summary>
public class Achievement_Child_Item
{
    /// <summary>
    /// 成就配置
    /// </summary>
    public Config_AchievementCondition_Object kObject;
    /// <summary>
    /// 达成进度 包含 成就 和 任务
    /// </summary>
    public long iReachCount;
    /// <summary>
    /// 采集的时间（判断到底是第几个达成的）
    /// </summary>
    public long iGatherTickTime;
    /// <summary>
    /// 是否已领取奖励
    /// </summary>
    public bool IsAcceptReward;

    /// <summary>
    /// 是否完成
    /// </summary>
    public bool CheckComplete => kObject.iReachCount <= iReachCount;
}
