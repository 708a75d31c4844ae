/*
 * Decides whether a gameplay event counts toward a task and how much progress it adds, for the
 * season, daily, season pass and achievement systems. Game code reports an event through
 * ExecuteTask or ExecuteAllFightTask, passing a TaskType and loose iParams. ExecuteTask hands
 * these to each system, which filters with CheckTaskCompelete against its own config params
 * (kCsvParams) and then updates its stored count through GetTaskCompeleteCount. The iParams layout
 * is a contract between the reporting call and these two methods: for match-fight events,
 * iParams[0] is the FIGHT_TYPE and iParams[1] the measured value. InitTypeTaskDict must run first
 * so each system's type lookup exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common;
using Google.Protobuf.Collections;
using Protocol;

public static class TaskHelper
{
    /// <summary>
    /// Builds the per-type lookups of the three config-driven systems; season tasks throw on events
    /// until this has run.
    /// </summary>
    public static void InitTypeTaskDict()
    {
        //每日任务
        DailyTaskHelper.InitTypeDailyTaskDict();

        //赛季任务
        SeasonTaskHelper.InitTypeSeasonTaskDict();

        //通行证
        SeasonPassPermitHelper.InitTypeSeasonPassPermitDict();
    }

    /// <summary>
    /// 检查任务是否完成
    /// </summary>
    public static bool CheckTaskCompelete(UserAsset kUserAsset, TaskType kTaskType, List<int> kCsvParams, params object[] iParams)
    {
        // Any bad cast or short list, from either a malformed config row or iParams of the wrong
        // shape, lands in the catch and counts as not matched instead of throwing.
        try
        {
            // The first switch applies checks shared by a group, with the goto chains funnelling
            // every group member into the last case. The second switch then adds checks for single
            // types, so one type can pass through both.
            switch (kTaskType)
            {
                case TaskType.MatchFight_StartFight: goto case TaskType.MatchFight_ComposeStarSkill;
                case TaskType.MatchFight_ComposeStarSkill: goto case TaskType.MatchFight_UseTargetFate_Level;
                case TaskType.MatchFight_UseTargetFate_Level: goto case TaskType.MatchFight_TeamFight;
                case TaskType.MatchFight_TeamFight: goto case TaskType.MatchFight_WinTargetRank;
                case TaskType.MatchFight_WinTargetRank: goto case TaskType.MatchFight_UseTargetSkill;
                case TaskType.MatchFight_UseTargetSkill:
                    // For the match-fight group, kCsvParams[0] filters the fight type. A value of
                    // 0 accepts any type, 100 accepts only ScoreRace or Recreation, and any other
                    // value must equal the FIGHT_TYPE number.
                    var nFight = (FIGHT_TYPE)iParams[0];
                    if (kCsvParams[0] == 100 && nFight != FIGHT_TYPE.ScoreRace && nFight != FIGHT_TYPE.Recreation)
                    {
                        return false;
                    }
                    if (kCsvParams[0] != 0 && kCsvParams[0] != 100 && kCsvParams[0] != (int)nFight)
                    {
                        return false;
                    }

                    // kCsvParams[1] is a minimum ScoreRace rank derived from the player's rank
                    // score. With kCsvParams {100, 3, ...}, the check fails while CalScoreRaceRank
                    // returns 2 and passes at 3 or above.
                    var nRank = ScoreRaceHelper.CalScoreRaceRank(kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);
                    if (kCsvParams[1] > nRank)
                    {
                        return false;
                    }
                    break;

                case TaskType.SkillCardLevel: goto case TaskType.SkillCardGet;
                case TaskType.SkillCardGet: goto case TaskType.SkillCardResolveGet;
                case TaskType.SkillCardResolveGet: goto case TaskType.SkillCardResolve;
                case TaskType.SkillCardResolve: goto case TaskType.SkillCardUpdate;
                case TaskType.SkillCardUpdate: goto case TaskType.SkillCardStage;
                case TaskType.SkillCardStage:
                    // Without config params, any skill card event passes this step. With them,
                    // kCsvParams[0] of 0 accepts every skill; otherwise it must equal the ConfigID
                    // of the card carried in iParams[0].
                    if (kCsvParams != null)
                    {
                        var kSkill = (ST_ROLE_SKILL_ITEM)iParams[0];
                        if (kCsvParams[0] != 0 && kCsvParams[0] != kSkill.ConfigID)
                        {
                            return false;
                        }
                    }
                    break;
            }

            switch (kTaskType)
            {

                case TaskType.MatchFight_WinTargetRank:
                    // Passes when the achieved rank in iParams[1] is at or below kCsvParams[2].
                    // With 3, ranks 1 to 3 pass and rank 4 fails.
                    var iRank = (int)iParams[1];
                    if (kCsvParams[2] < iRank) { return false; }
                    break;
                case TaskType.JianghuLordRewardGet:
                    var iLayer = (int)iParams[0];
                    if (kCsvParams[0] != 0 && kCsvParams[0] != iLayer) { return false; }
                    break;
                case TaskType.MatchFight_ComposeStarSkill:
                    // The star level in iParams[1] must reach kCsvParams[2]; a value of 3 needs
                    // star level 3 or more.
                    var iStar = (int)iParams[1];
                    if (kCsvParams[2] > iStar) { return false; }
                    break;
                case TaskType.MatchFight_UseTargetFate_Level:
                    // The fate level in iParams[1] must likewise be at least kCsvParams[2].
                    var iLevel = (int)iParams[1];
                    if (kCsvParams[2] > iLevel) { return false; }
                    break;
                case TaskType.MatchFight_UseTargetSkill:
                    // The skill config ID in iParams[1] must equal kCsvParams[2] exactly.
                    var iSkillID = (int)iParams[1];
                    if (kCsvParams[2] != iSkillID) { return false; }
                    break;
                case TaskType.SkillCardDrawLottery:
                    // kCsvParams lists the accepted draw counts, and a null list accepts any. For
                    // example, {1, 10} accepts counts 1 and 10 but not 5.
                    if (kCsvParams == null) { break; }
                    var iDrawCount = (int)iParams[0];
                    if (!kCsvParams.Contains(iDrawCount))
                    {
                        return false;
                    }
                    break;
                case TaskType.JiangHuAura:
                    RepeatedField<ST_JIANGHU_CHAR_ITEM> kCharList = new RepeatedField<ST_JIANGHU_CHAR_ITEM>();
                    // Fills a fresh list with the player's fighting characters. The task needs
                    // kCsvParams[0] of them, each with coin of at least kCsvParams[1]. With {3,
                    // 500} and coins 600, 400, 700, 800, three qualify and the check passes.
                    JiangHuHelper.PushFightCharList(kCharList, kUserAsset);
                    // Exits early when there are fewer characters than the required number.
                    if (kCsvParams[0] > kCharList.Count)
                    {
                        return false;
                    }
                    int iMaxCount = 0;
                    for (int j = 0; j < kCharList.Count; j++)
                    {
                        if (kCsvParams[1] <= JiangHuHelper.GetFightRoleItemCoin(kCharList[j]))
                        {
                            iMaxCount++;
                        }
                    }

                    if (kCsvParams[0] > iMaxCount)
                    {
                        return false;
                    }
                    break;
                case TaskType.JianghuOccupyFirst_Level: goto case TaskType.JianghuChallengeFirst_Level;
                case TaskType.JianghuChallengeFirst_Level: goto case TaskType.JianghuChallenge_Level;
                case TaskType.JianghuChallenge_Level: goto case TaskType.JianghuOccupy_Level;
                case TaskType.JianghuOccupy_Level:
                    // Every Jianghu level type passes when the level in iParams[0] is at least
                    // kCsvParams[0].
                    if (kCsvParams[0] > (int)iParams[0])
                    {
                        return false;
                    }
                    break;
                case TaskType.SkillCardLevel:
                    var kLevelSkill = (ST_ROLE_SKILL_ITEM)iParams[0];
                    // Level and stage need an exact match on kCsvParams[1], on top of the ConfigID
                    // filter from the first switch.
                    if (kCsvParams[1] != kLevelSkill.Level)
                    {
                        return false;
                    }
                    break;
                case TaskType.SkillCardStage:
                    var kStageSkill = (ST_ROLE_SKILL_ITEM)iParams[0];
                    if (kCsvParams[1] != kStageSkill.Stage)
                    {
                        return false;
                    }
                    break;
                case TaskType.JianghuLordGet:
                    var nJiangHuPointID = (int)iParams[0];
                    // The point ID is turned into its configured level, which must reach
                    // kCsvParams[0]. An unknown ID logs an error and fails.
                    var cfgJiangHuPoint = Config_JiangHuPoint.Instance.Get(nJiangHuPointID);
                    if (cfgJiangHuPoint == null)
                    {
                        LoggerLib.Error($"Config_JiangHuPoint not found {nJiangHuPointID}");
                        return false;
                    }
                    if (kCsvParams[0] > cfgJiangHuPoint.iPointLevel)
                        return false;
                    break;
                // These types need no check in this switch.
                case TaskType.SkillCardGet:
                case TaskType.SkillCardResolveGet:
                case TaskType.SkillCardResolve:
                case TaskType.SkillCardUpdate:
                case TaskType.JianghuLordRewardGetSpeed:
                    break;
                case TaskType.None:
                    break;
                default:
                    // Fallback for all other types. No params, or a kCsvParams[0] of 0 or 100,
                    // means any event counts. Otherwise iParams[0] must equal kCsvParams[0], and
                    // an event with no iParams fails.
                    if (kCsvParams == null || kCsvParams[0] == 100 || kCsvParams[0] == 0)
                    {
                        //只要有执行了这个方法，就肯定要完成一次
                        break;
                    }
                    if (iParams.Length == 0 || kCsvParams[0] != (int)iParams[0])
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }
        catch (Exception ex)
        {
            LoggerLib.Error($"配置错误 {kTaskType}");
            LoggerLib.Error($"{ex}");
            return false;
        }
    }

    /// <summary>
    /// 计算新次数
    /// </summary>
    public static int GetTaskCompeleteCount(UserAsset kUserAsset, TaskType kTaskType, List<int> iCsvPrams, object[] iParams, int count)
    {
        // Returns the new stored count from the old one. Most types add one per event, some add an
        // amount taken from iParams, and a few replace the count with a value recomputed from the
        // player's data.
        switch (kTaskType)
        {
            case TaskType.JianghuUseJiTui:
                // Adds the amount carried in iParams[0] instead of 1.
                var iSingleCount = (int)iParams[0];
                count += iSingleCount;
                break;
            case TaskType.SkillCardResolveGet:
                // The amount is in iParams[1], after the filter value in iParams[0].
                var iGetCount = (int)iParams[1];
                count += iGetCount;
                break;
            case TaskType.JianghuLordRewardGet:
                var iRewardCount = (int)iParams[1];
                count += iRewardCount;
                break;
            case TaskType.JianghuLordRewardGetSpeed:
                // iCsvPrams[0] is the key looked up in each cached lord's preview reward
                // dictionary; the matching values are summed over all cached lords.
                int iTaskValue = iCsvPrams[0];

                //这里需要截至当前时间的数量，这里是循环结算所有的霸主界面
                int iCurValue = 0;
                foreach (var kLordItemCache in kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
                {
                    var LordRewardDict = JiangHuHelper.PreviewLordReward(TimerManager.HOURTICK,
                        kLordItemCache.PointID, kLordItemCache.LordLayer, kLordItemCache.LordIndex);
                    if (LordRewardDict.TryGetValue(iTaskValue, out var iPreviewValue))
                    {
                        iCurValue += iPreviewValue;
                    }
                }
                // Max keeps progress from dropping. A stored 50 with a current total of 30 stays
                // 50, while a total of 70 raises it to 70.
                count = Math.Max(count, iCurValue);
                break;
            case TaskType.JianghuOccupyScores:
                // Replaced outright by the current score, so this count can fall as well as rise.
                count = JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData);
                break;
            case TaskType.SkillCardUnlockGet:
                // Counts distinct ConfigIDs among owned skills, so duplicates of one card count
                // once; only the number of keys is used.
                Dictionary<int, int> idCntDic = new();
                foreach (var kItemSkill in kUserAsset.m_kRoleDetailedData.SkillItemMap)
                {
                    if (!idCntDic.ContainsKey(kItemSkill.Value.ConfigID)) idCntDic[kItemSkill.Value.ConfigID] = 0;
                    idCntDic[kItemSkill.Value.ConfigID]++;
                }
                count = idCntDic.Count;
                break;
            case TaskType.SkillCardListUnlockGet:
                var validIDList = iCsvPrams;
                idCntDic = new();
                foreach (var kItemSkill in kUserAsset.m_kRoleDetailedData.SkillItemMap)
                {
                    // The same distinct count, limited to IDs listed in the config. Owned IDs 5,
                    // 5, 7 with the list {5, 9} give 1.
                    if (!validIDList.Contains(kItemSkill.Value.ConfigID)) continue;
                    if (!idCntDic.ContainsKey(kItemSkill.Value.ConfigID)) idCntDic[kItemSkill.Value.ConfigID] = 0;
                    idCntDic[kItemSkill.Value.ConfigID]++;
                }
                count = idCntDic.Count;
                break;
            default:
                // Any other type advances by one step per event.
                count++;
                break;
        }

        return count;
    }

    /// <summary>
    /// 执行完成任务
    /// </summary>
    public static void ExecuteTask(UserAsset kUserAsset, TaskType kTaskType, params object[] iParams)
    {
        // Every event reaches all four systems, each filtering against its own configs.
        SeasonTaskHelper.ExecuteSeasonTask(kUserAsset, kTaskType, iParams);
        DailyTaskHelper.ExecuteDailyTask(kUserAsset, kTaskType, iParams);
        SeasonPassPermitHelper.ExecuteSeasonPassPermit(kUserAsset, kTaskType, iParams);
        AchievementHelper.ExecuteAchievementTask(kUserAsset, kTaskType, iParams);
    }


    /// <summary>
    /// Reports a finished fight's events. Each call passes the fight type first, so the match-fight
    /// checks can filter on it, and the measured value second.
    /// </summary>
    public static void ExecuteAllFightTask(UserAsset kUserAsset, FightInstance kFightInstance, FightRoleItem kRoleItem)
    {

        //开始对战
        ExecuteTask(kUserAsset, TaskType.MatchFight_StartFight, kFightInstance.m_kFightType);

        //荣登榜首-临时
        ExecuteTask(kUserAsset, TaskType.MatchFight_WinTargetRank, kFightInstance.m_kFightType, kRoleItem.m_iRank);

        //组队切磋
        if (kUserAsset.m_iRoomID > 0)
        {
            // Team fight only counts while the player is in a room (m_iRoomID above 0).
            ExecuteTask(kUserAsset, TaskType.MatchFight_TeamFight, kFightInstance.m_kFightType);
        }

        // Each skill point holding a skill reports two events: its config ID for UseTargetSkill
        // and its star level for ComposeStarSkill. Empty points are skipped.
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            //使用某个技能
            if (kRoleItem.m_kRoleSkillPointList[i].m_kSkillItem != null)
            {
                ExecuteTask(kUserAsset, TaskType.MatchFight_UseTargetSkill, kFightInstance.m_kFightType, kRoleItem.m_kRoleSkillPointList[i].m_kSkillItem.m_iConfigID);

                //合成x星吕布
                ExecuteTask(kUserAsset, TaskType.MatchFight_ComposeStarSkill, kFightInstance.m_kFightType, kRoleItem.m_kRoleSkillPointList[i].m_kSkillItem.m_iStarLevel);
            }
        }

        foreach (var item in kRoleItem.SectFateLevelDict)
        {
            int iCsvLevel = item.Value;
            // Level 0 means the fate is unused; skipping it also keeps iFates[iCsvLevel - 1] from
            // indexing -1.
            if (iCsvLevel == 0)
            {
                continue;
            }
            // Levels index the config's iFates array from 1, so level 2 reads iFates[1] as the
            // stage reported for FateId.
            var iStage = Config_Sects.Instance.Get(item.Key).iFates[iCsvLevel - 1];
            //使用X阶道缘
            ExecuteTask(kUserAsset, TaskType.MatchFight_UseTargetFate_FateId, kFightInstance.m_kFightType, iStage);

            //使用X级以上奇穴
            ExecuteTask(kUserAsset, TaskType.MatchFight_UseTargetFate_Level, kFightInstance.m_kFightType, iCsvLevel);
        }
        // Way fates are reported exactly like sect fates, with the stage looked up in Config_Ways.
        foreach (var item in kRoleItem.WayFateLevelDict)
        {
            int iCsvLevel = item.Value;
            if (iCsvLevel == 0)
            {
                continue;
            }
            var iStage = Config_Ways.Instance.Get(item.Key).iFates[iCsvLevel - 1];
            //使用X阶道缘
            ExecuteTask(kUserAsset, TaskType.MatchFight_UseTargetFate_FateId, kFightInstance.m_kFightType, iStage);

            //使用X级以上奇穴
            ExecuteTask(kUserAsset, TaskType.MatchFight_UseTargetFate_Level, kFightInstance.m_kFightType, iCsvLevel);
        }
    }

}
