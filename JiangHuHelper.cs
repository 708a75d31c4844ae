/*
 * Keeps the player's JiangHu data in step with the server by reading and changing the protobuf
 * role data that UserAsset holds. The score of the occupied points picks a JiangHuPointScore tier,
 * and that tier sets each hero's full HP and the 勾玉 budget of the aura field. The aura field is
 * the role's JiangHuCharItemList: the first m_iConfigTeamCount entries are heroes whose skills sit
 * on line-up grids 0..8, and the entry after them holds the bench grids 9..20. Check methods run
 * before a request to the server. The methods that change data do it in place and broadcast
 * JiangHuPointItemMapDirty whenever the point map changes.
 */
using System;
using System.Collections.Generic;
using Common;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Protocol;

/// <summary>
/// 江湖 规则
/// The JiangHu rules that client and server share: points and their score, hero HP, lords,
/// adventures, sign-in, strength, the aura field (line-up, shop, compose) and the NPC teams.
/// Check* only look and give the player a tip when they refuse; Execute*, Add*, Try* change the
/// role's data the way the server has already done.
/// </summary>
public static class JiangHuHelper
{
    /// <summary> 购买一次体力的钻石价格 </summary>
    public const int BUG_STRENGTH_PRICE = 50;
    /// <summary> 购买一次得到的体力 </summary>
    public const int BUG_STRENGTH_NUM = 60;
    /// <summary> 每日最多购买体力次数 </summary>
    public const int MAX_BUG_STRENGTH_COUNT = 5;

    /// <summary> 出战侠客数量 (the list holds these and, after them, the bench) </summary>
    public static int m_iConfigTeamCount = 3;
    /// <summary> 最多同时持有的职位数量 </summary>
    public static int m_iLordCount = 3;
    /// <summary> 困难关卡已开放 </summary>
    public static bool m_bIsUnLockDiffcultNpc = true;

    /// <summary> 阵容格子 0..8, 背包格子 9..20 </summary>
    private const int LINEUP_GRID_COUNT = 9;
    /// <summary>
    /// Grid positions run from 0 up to just below this value, so the bench has grids 9 through 20,
    /// twelve in all.
    /// </summary>
    private const int MAX_GRID_COUNT = 21;
    /// <summary> 同一武学最多使用数量 </summary>
    private const int MAX_SAME_SKILL_COUNT = 9;
    /// <summary>
    /// One hour in milliseconds (3600 × 1000); PreviewLordReward divides by it to turn an hourly
    /// amount into the amount for a time span in milliseconds.
    /// </summary>
    private const long ONE_HOUR_TICK = 3600000L;

    #region 据点

    /// <summary>
    /// 当前江湖积分: the score of every occupied point.
    /// </summary>
    public static int GetCurrentJiangHuPointsScore(ST_ROLE_DETAILED_DATA kDetailedData)
    {
        // Only occupied points add to the score; points that are only reachable are in the map as
        // well but add nothing.
        int iScore = 0;
        foreach (var kPair in kDetailedData.JiangHuInfo.JiangHuPointItemMap)
        {
            if (!kPair.Value.IsOccupy)
            {
                continue;
            }
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(kPair.Key);
            if (kObject == null)
            {
                // A point with no config row is logged and left out, so the score can be lower
                // than the map suggests.
                LoggerLib.Error($"配置缺失 Config_JiangHuPoint{kPair.Key}");
                continue;
            }
            iScore += kObject.iPointScore;
        }
        return iScore;
    }

    /// <summary>
    /// 当前积分所在档位: the last row whose low score the score has reached (the first row below it).
    /// </summary>
    public static Config_JiangHuPointScore_Object GetCurrentJiangHuPointScoreObject(UserAsset kUserAsset)
    {
        int iScore = GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData);
        Config_JiangHuPointScore_Object kResult = null;
        // The loop depends on the rows arriving in rising iLowScore order. It keeps the last row
        // reached and stops at the first row above the score, so a score below every row returns
        // null, and callers then fall back to 0 HP and 0 勾玉.
        foreach (var kPair in Config_JiangHuPointScore.Instance.m_kAllObject)
        {
            if (iScore < kPair.Value.iLowScore)
            {
                break;
            }
            kResult = kPair.Value;
        }
        return kResult;
    }

    /// <summary>
    /// 开启接入点: the point becomes reachable (it is in the map, not yet occupied).
    /// </summary>
    public static void AddConnectPointItem(UserAsset kUserAsset, int iPointID)
    {
        var kPointItemMap = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap;
        // An entry that already exists is left as it is, so a point that is occupied keeps its
        // state and no event fires for it again.
        if (kPointItemMap.ContainsKey(iPointID))
        {
            return;
        }
        kPointItemMap.Add(iPointID, new ST_ROLE_JIANGHU_POINT_ITEM());
        EventLib.Broadcast(JiangHuHelper_Event.JiangHuPointItemMapDirty, iPointID);
    }

    /// <summary>
    /// 占领据点: the point is occupied once more and its connected points become reachable.
    /// </summary>
    public static void AddOccupyPointItem(UserAsset kUserAsset, int iPointID)
    {
        // This makes sure the entry exists first, so the indexer on the next line always finds the
        // point even when it was never reachable before.
        AddConnectPointItem(kUserAsset, iPointID);
        ST_ROLE_JIANGHU_POINT_ITEM kItem = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[iPointID];
        kItem.IsOccupy = true;
        // OccupyLevel goes up by one on every occupation, so occupying the same point again raises
        // its level instead of starting over.
        kItem.OccupyLevel += 1;
        EventLib.Broadcast(JiangHuHelper_Event.JiangHuPointItemMapDirty, iPointID);

        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        if (kObject?.kConnectPoint == null)
        {
            return;
        }
        // Each connected point gets an empty entry only if it had none; points that were already
        // reachable or occupied are not changed.
        foreach (int iConnectID in kObject.kConnectPoint)
        {
            AddConnectPointItem(kUserAsset, iConnectID);
        }
    }

    /// <summary>
    /// 通关困难据点
    /// </summary>
    public static void AddChallengePointItem(UserAsset kUserAsset, int iPointID)
    {
        // A point the role cannot reach is ignored here, with no tip and no event.
        if (!kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(iPointID, out ST_ROLE_JIANGHU_POINT_ITEM kItem))
        {
            return;
        }
        kItem.IsPasDifficulty = true;
        EventLib.Broadcast(JiangHuHelper_Event.JiangHuPointItemMapDirty, iPointID);
    }

    /// <summary>
    /// 能否占领: a fit team, a reachable point and the point's strength.
    /// </summary>
    public static bool CheckCanOccupyPoint(UserAsset kUserAsset, RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList, int iPointID)
    {
        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        if (kObject == null)
        {
            LoggerLib.Error($"配置缺失 Config_JiangHuPoint{iPointID}");
            return false;
        }
        // The point must be in the role's map, meaning it is reachable, before the team and the
        // strength are checked; each refusal shows a tip and stops there.
        if (!kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(iPointID))
        {
            LogTipsManager.Instance.AddTipsContent("该据点尚未连通");
            return false;
        }
        if (!ValidFightCharItemList(kFightCharItemList, kUserAsset))
        {
            return false;
        }
        // The last check. Its result is the answer when the config, the point and the team have
        // all passed.
        return CheckStrength(kUserAsset, kObject.iOccupyCostStrength);
    }

    /// <summary>
    /// 能否挑战困难据点: the point must be occupied, then as occupying with the difficult strength.
    /// </summary>
    public static bool CheckCanChallengeDiffPoint(UserAsset kUserAsset, RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList, int iPointID)
    {
        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        if (kObject == null)
        {
            LoggerLib.Error($"配置缺失 Config_JiangHuPoint{iPointID}");
            return false;
        }
        if (!m_bIsUnLockDiffcultNpc)
        {
            LogTipsManager.Instance.AddTipsContent("困难挑战尚未开放");
            return false;
        }
        // An occupied entry is required, so a point that is only reachable is refused with the
        // same tip as a point the role does not know.
        if (!kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(iPointID, out ST_ROLE_JIANGHU_POINT_ITEM kItem) || !kItem.IsOccupy)
        {
            LogTipsManager.Instance.AddTipsContent("请先占领该据点");
            return false;
        }
        if (!ValidFightCharItemList(kFightCharItemList, kUserAsset))
        {
            return false;
        }
        return CheckStrength(kUserAsset, kObject.iDiffCostStrength);
    }

    private static bool CheckStrength(UserAsset kUserAsset, int iCost)
    {
        // Every strength cost in this class goes through here, so each strength refusal shows the
        // same tip.
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iStrength, iCost, false))
        {
            LogTipsManager.Instance.AddTipsContent("体力不足");
            return false;
        }
        return true;
    }

    #endregion

    #region 侠客

    /// <summary>
    /// 侠客江湖血量: the stored HP, or full HP of the current score tier when none is stored.
    /// </summary>
    public static int GetJiangHuHeroHP(UserAsset kUserAsset, int iCharacterID)
    {
        // An entry in HeroHPMap holds the hero's current HP, and it may be 0;
        // ValidFightCharItemList refuses such a hero.
        if (kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap.TryGetValue(iCharacterID, out int iHP))
        {
            return iHP;
        }
        // A hero with no stored HP counts as having the tier's full HP, and 0 when there is no
        // tier at all.
        return GetCurrentJiangHuPointScoreObject(kUserAsset)?.iHeroHP ?? 0;
    }

    /// <summary>
    /// 能否恢复血量: one 机缘 an HP point, at most up to full HP.
    /// </summary>
    public static bool CheckRecoverHeroHp(UserAsset kUserAsset, int iCharacterID, int iUseCount)
    {
        if (iUseCount <= 0)
        {
            LogTipsManager.Instance.AddTipsContent("请选择恢复数量");
            return false;
        }
        int iMaxHP = GetCurrentJiangHuPointScoreObject(kUserAsset)?.iHeroHP ?? 0;
        int iHP = GetJiangHuHeroHP(kUserAsset, iCharacterID);
        // The HP after recovery may not go above full HP. For example, with full HP 10 and current
        // HP 7, a count of 3 passes and a count of 4 is refused.
        if (iHP + iUseCount > iMaxHP)
        {
            LogTipsManager.Instance.AddTipsContent("超出侠客血量上限");
            return false;
        }
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iJiTui, iUseCount, false))
        {
            LogTipsManager.Instance.AddTipsContent("机缘不足");
            return false;
        }
        return true;
    }

    public static void ExecuteRecoverHeroHp(UserAsset kUserAsset, int iCharacterID, int iUseCount)
    {
        int iMaxHP = GetCurrentJiangHuPointScoreObject(kUserAsset)?.iHeroHP ?? 0;
        int iHP = GetJiangHuHeroHP(kUserAsset, iCharacterID);
        // One 机缘 is spent for each HP point.
        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iJiTui, iUseCount, true);
        // The result is clamped to full HP, so a call that skipped the check still never stores
        // more than the tier's maximum.
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[iCharacterID] = Math.Min(iMaxHP, iHP + iUseCount);
    }

    /// <summary>
    /// 出战侠客: a copy of each team hero that has a skill in its line-up, with its current HP, in the
    /// order the player saved (JiangHuHeroSoft).
    /// </summary>
    public static void PushFightCharList(RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList, UserAsset kUserAsset)
    {
        var kCharItemList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuCharItemList;
        var kSoft = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft;
        List<ST_JIANGHU_CHAR_ITEM> kList = new List<ST_JIANGHU_CHAR_ITEM>();
        // Only the team entries are read; the bench entry at index m_iConfigTeamCount is never
        // sent into a fight.
        for (int i = 0; i < m_iConfigTeamCount && i < kCharItemList.Count; i++)
        {
            ST_JIANGHU_CHAR_ITEM kItem = kCharItemList[i];
            if (kItem == null || kItem.ConfigID <= 0 || !HasLineUpSkill(kItem))
            {
                continue;
            }
            // The copy is what carries JiangHuHp, so setting it leaves the hero stored in the role
            // data untouched.
            ST_JIANGHU_CHAR_ITEM kCopy = Copy(kItem);
            kCopy.JiangHuHp = GetJiangHuHeroHP(kUserAsset, kItem.ConfigID);
            kList.Add(kCopy);
        }
        // The saved order is used only when it has exactly one entry per hero that made it into
        // the list; otherwise the heroes keep their team order.
        if (kSoft.Count == kList.Count)
        {
            List<ST_JIANGHU_CHAR_ITEM> kSorted = new List<ST_JIANGHU_CHAR_ITEM>(kList);
            // Each hero's sort key is the kSoft value at its position in the unsorted kList. Since
            // only kSorted is sorted, IndexOf still finds the original positions. For example,
            // kSoft {2, 0, 1} puts the second hero first, then the third, then the first.
            kSorted.Sort((a, b) => kSoft[kList.IndexOf(a)].CompareTo(kSoft[kList.IndexOf(b)]));
            kList = kSorted;
        }
        // The heroes are appended to the field the caller passed in, so that field should be empty
        // beforehand if it is to hold only this team.
        kFightCharItemList.Add(kList);
    }

    /// <summary>
    /// 阵容能否出战: at least one hero, each with a line-up skill and HP left.
    /// </summary>
    public static bool ValidFightCharItemList(RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList, UserAsset kUserAsset)
    {
        if (kFightCharItemList.Count == 0)
        {
            LogTipsManager.Instance.AddTipsContent("请先在气场中布置侠客阵容");
            return false;
        }
        // The team size limit applies to the list about to be sent, which PushFightCharList
        // already caps at m_iConfigTeamCount.
        if (kFightCharItemList.Count > m_iConfigTeamCount)
        {
            LogTipsManager.Instance.AddTipsContent("出战侠客过多");
            return false;
        }
        foreach (ST_JIANGHU_CHAR_ITEM kItem in kFightCharItemList)
        {
            if (!HasLineUpSkill(kItem))
            {
                LogTipsManager.Instance.AddTipsContent("侠客没有布置武学");
                return false;
            }
            // HP is read from the role data, not from JiangHuHp on the item, so a stale copy
            // cannot pass a hero that has already fallen to 0.
            if (GetJiangHuHeroHP(kUserAsset, kItem.ConfigID) <= 0)
            {
                LogTipsManager.Instance.AddTipsContent("侠客血量不足，请先恢复");
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 侠客身价: what its line-up skills cost, a star worth COMPOSE_COUNT of the star below.
    /// </summary>
    public static int GetFightRoleItemCoin(ST_JIANGHU_CHAR_ITEM kCharItem)
    {
        int iCoin = 0;
        foreach (var kPair in kCharItem.SkillItemMap)
        {
            // Keys of 9 and above are bench grids and have no effect on the hero's value.
            if (kPair.Key >= LINEUP_GRID_COUNT)
            {
                continue;
            }
            iCoin += GetSkillItemCoin(kPair.Value);
        }
        return iCoin;
    }

    private static int GetSkillItemCoin(ST_JIANGHU_SKILL_ITEM kSkillItem)
    {
        Config_Skill_Object kObject = Config_Skill.Instance.Get(kSkillItem.ConfigID);
        if (kObject == null)
        {
            return 0;
        }
        return kObject.iCost * StarMul(kSkillItem.StarLevel);
    }

    private static int StarMul(int iStarLevel)
    {
        // Star n counts as COMPOSE_COUNT^(n-1) cards of star 1, and a star of 0 or below counts as
        // 1. With COMPOSE_COUNT 3, a 3-star card is worth 9 times its iCost.
        return (int)Math.Pow(FightConfig.COMPOSE_COUNT, Math.Max(iStarLevel, 1) - 1);
    }

    private static bool HasLineUpSkill(ST_JIANGHU_CHAR_ITEM kItem)
    {
        foreach (var kPair in kItem.SkillItemMap)
        {
            // A single card on grids 0..8 is enough; bench cards don't count as line-up skills.
            if (kPair.Key < LINEUP_GRID_COUNT)
            {
                return true;
            }
        }
        return false;
    }

    private static ST_JIANGHU_CHAR_ITEM Copy(ST_JIANGHU_CHAR_ITEM kItem)
    {
        // Serializing and parsing again gives a separate deep copy, nested skill maps included.
        byte[] kBytes = kItem.ToByteArray();
        return ST_JIANGHU_CHAR_ITEM.Parser.ParseFrom(kBytes, 0, kBytes.Length);
    }

    #endregion

    #region 职位

    public static ST_GAME_SERVER_JIANGHU_POINT_LORD SafeGetJiangHuPointLord(MapField<int, ST_GAME_SERVER_JIANGHU_POINT> kPointDict, int iPointID, int iLordLayer, int iLordIndex)
    {
        // Each step returns null rather than throwing when it finds a missing dictionary, an
        // unknown point, an out-of-range layer or an out-of-range seat index.
        if (kPointDict == null || !kPointDict.TryGetValue(iPointID, out ST_GAME_SERVER_JIANGHU_POINT kPoint) || kPoint == null)
        {
            return null;
        }
        if (iLordLayer < 0 || iLordLayer >= kPoint.PointLordLayerList.Count)
        {
            return null;
        }
        var kIndexList = kPoint.PointLordLayerList[iLordLayer].PointLordIndexList;
        if (iLordIndex < 0 || iLordIndex >= kIndexList.Count)
        {
            return null;
        }
        return kIndexList[iLordIndex];
    }

    /// <summary>
    /// 职位产出预览: the lord row's reward (asset, amount an hour) for the time given, at the share
    /// (percent) of the seat index.
    /// </summary>
    public static Dictionary<int, int> PreviewLordReward(long iDeltaTime, int iPointID, int iLordLayer, int iLordIndex)
    {
        Dictionary<int, int> kResult = new Dictionary<int, int>();
        Config_JiangHuPoint_Lord_Object kLordObject = CSVHelper.GetConfig_JiangHuPoint_Lord_Object(iPointID, iLordLayer, iLordIndex);
        if (kLordObject == null || kLordObject.kLordReward == null || iDeltaTime <= 0)
        {
            return kResult;
        }
        // The seat index chooses this seat's percentage share of the lord row's reward.
        int iPercent = kLordObject.kLordCountInfoList[iLordIndex];
        for (int i = 0; i + 1 < kLordObject.kLordReward.Count; i += 2)
        {
            // The product is computed in long before dividing. Worked example: an hourly amount of
            // 120 over 1,800,000 ms at 50 percent gives 120 × 1,800,000 × 50 / 360,000,000 = 30.
            // Amounts that truncate to 0 are skipped.
            int iCount = (int)(kLordObject.kLordReward[i + 1] * iDeltaTime * iPercent / (ONE_HOUR_TICK * 100));
            if (iCount <= 0)
            {
                continue;
            }
            // When the reward list names the same asset twice, the two amounts are added together.
            kResult.TryGetValue(kLordObject.kLordReward[i], out int iOld);
            kResult[kLordObject.kLordReward[i]] = iOld + iCount;
        }
        return kResult;
    }

    /// <summary>
    /// 职位积分: the score of every point where the role holds a seat.
    /// </summary>
    public static int CalUserLordScore(MapField<int, ST_GAME_SERVER_JIANGHU_POINT> kPointDict, ST_ROLE_DETAILED_DATA kDetailedData, long iRoleLogicID)
    {
        int iScore = 0;
        foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE kCache in kDetailedData.JiangHuInfo.JianghuLordItemCacheList)
        {
            var kLord = SafeGetJiangHuPointLord(kPointDict, kCache.PointID, kCache.LordLayer, kCache.LordIndex);
            // A cached seat counts only while the server's point data still shows this role
            // sitting in it, so a seat that was taken over adds no score.
            if (kLord?.OccupyRoleItem == null || kLord.OccupyRoleItem.LogicID != iRoleLogicID)
            {
                continue;
            }
            Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(kCache.PointID);
            if (kObject != null)
            {
                iScore += kObject.iPointScore;
            }
        }
        return iScore;
    }

    /// <summary>
    /// 能否挑战职位: a fit team, the point occupied, a free seat count, not the own seat, not
    /// under protection, and the seat's cost.
    /// </summary>
    public static bool CheckCanAttackPointLord(UserAsset kUserAsset, RepeatedField<ST_JIANGHU_CHAR_ITEM> kFightCharItemList, int iPointID, int iLordLayer, int iLordIndex)
    {
        Config_JiangHuPoint_Lord_Object kLordObject = CSVHelper.GetConfig_JiangHuPoint_Lord_Object(iPointID, iLordLayer, iLordIndex);
        if (kLordObject == null)
        {
            return false;
        }
        var kJiangHuInfo = kUserAsset.m_kRoleDetailedData.JiangHuInfo;
        if (!kJiangHuInfo.JiangHuPointItemMap.TryGetValue(iPointID, out ST_ROLE_JIANGHU_POINT_ITEM kItem) || !kItem.IsOccupy)
        {
            LogTipsManager.Instance.AddTipsContent("请先占领该据点");
            return false;
        }
        // The seat the role already holds is reported before the seat limit, so the tip names the
        // real cause.
        foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE kCache in kJiangHuInfo.JianghuLordItemCacheList)
        {
            if (kCache.PointID == iPointID && kCache.LordLayer == iLordLayer && kCache.LordIndex == iLordIndex)
            {
                LogTipsManager.Instance.AddTipsContent("已经拥有该职位");
                return false;
            }
        }
        // The cache holds no duplicates (AddLordPointItem checks for them), so its count is the
        // number of seats held.
        if (kJiangHuInfo.JianghuLordItemCacheList.Count >= m_iLordCount)
        {
            LogTipsManager.Instance.AddTipsContent("职位数量已达上限");
            return false;
        }
        var kLord = SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict, iPointID, iLordLayer, iLordIndex);
        // A seat the server data does not show is not under protection; one whose
        // ProtectAttackTime is still ahead of the timer's tick is refused.
        if (kLord != null && kLord.ProtectAttackTime > TimerManager.Instance.Tick)
        {
            LogTipsManager.Instance.AddTipsContent("该职位处于保护时间");
            return false;
        }
        if (!ValidFightCharItemList(kFightCharItemList, kUserAsset))
        {
            return false;
        }
        foreach (var kCost in kLordObject.kCostAsset)
        {
            // Strength goes through CheckStrength so it gets the usual strength tip; any other
            // asset gets a tip made from its config name.
            if (kCost.Key == AssetItemsHelper.m_iStrength)
            {
                if (!CheckStrength(kUserAsset, kCost.Value))
                {
                    return false;
                }
            }
            else if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, kCost.Key, kCost.Value, false))
            {
                LogTipsManager.Instance.AddTipsContent(AssetItemsHelper.GetAssetItemCsvObj(kCost.Key)?.kName + "不足");
                return false;
            }
        }
        return true;
    }

    public static void AddLordPointItem(UserAsset kUserAsset, int iPointID, int iLordLayer, int iLordIndex)
    {
        var kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList;
        foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE kCache in kList)
        {
            if (kCache.PointID == iPointID && kCache.LordLayer == iLordLayer && kCache.LordIndex == iLordIndex)
            {
                return;
            }
        }
        // The seat is added only once; calling this again for the same seat changes nothing.
        kList.Add(new ST_ROLE_JIANGHU_LORD_ITEM_CACHE() { PointID = iPointID, LordLayer = iLordLayer, LordIndex = iLordIndex });
    }

    /// <summary>
    /// 领取职位产出 for the time the server counted.
    /// </summary>
    public static void TryAcceptReward(UserAsset kUserAsset, int iPointID, int iLordLayer, int iLordIndex, long iRewardDeltaTime)
    {
        foreach (var kPair in PreviewLordReward(iRewardDeltaTime, iPointID, iLordLayer, iLordIndex))
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kPair.Key, kPair.Value);
        }
    }

    public static void TryGiveUpLord(UserAsset kUserAsset, int iPointID, int iLordLayer, int iLordIndex)
    {
        var kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList;
        // Going backwards lets RemoveAt run without skipping the entry that moves into the freed
        // index, and every matching entry is removed.
        for (int i = kList.Count - 1; i >= 0; i--)
        {
            if (kList[i].PointID == iPointID && kList[i].LordLayer == iLordLayer && kList[i].LordIndex == iLordIndex)
            {
                kList.RemoveAt(i);
            }
        }
    }

    #endregion

    #region 奇遇

    /// <summary>
    /// 能否触发奇遇: a count left today and an occupied point without one.
    /// </summary>
    public static bool CheckAddAdventure(UserAsset kUserAsset, bool bLog)
    {
        var kJiangHuInfo = kUserAsset.m_kRoleDetailedData.JiangHuInfo;
        // The daily count is checked before the points, so a day that is used up always shows its
        // own tip.
        if (kJiangHuInfo.AdventureInfo.RisidueCount <= 0)
        {
            if (bLog) LogTipsManager.Instance.AddTipsContent("今日奇遇次数已用完");
            return false;
        }
        if (GetFreeAdventurePointList(kUserAsset).Count == 0)
        {
            if (bLog) LogTipsManager.Instance.AddTipsContent("没有可以触发奇遇的据点");
            return false;
        }
        return true;
    }

    private static List<int> GetFreeAdventurePointList(UserAsset kUserAsset)
    {
        List<int> kList = new List<int>();
        foreach (var kPair in kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap)
        {
            if (kPair.Value.IsOccupy && kPair.Value.Adventure == 0)
            {
                kList.Add(kPair.Key);
            }
        }
        // Sorting by point ID makes the random index depend only on which points are free and on
        // the random sequence, not on the map's enumeration order.
        kList.Sort();
        return kList;
    }

    /// <summary>
    /// 随机奇遇: with the role's shared random, an occupied point without an adventure gets one,
    /// chosen by the rows' weights; one count of today is used.
    /// </summary>
    public static void RandomOccuptAdventurePoint(UserAsset kUserAsset)
    {
        if (!CheckAddAdventure(kUserAsset, false))
        {
            return;
        }
        // The role's random is created on first use and kept afterwards, so later draws continue
        // the same sequence.
        Random kRandom = kUserAsset.m_kRandomSeed ?? (kUserAsset.m_kRandomSeed = new Random());
        List<int> kPointList = GetFreeAdventurePointList(kUserAsset);
        // CheckAddAdventure has already ensured at least one free point, so Next always gets a
        // positive count.
        int iPointID = kPointList[kRandom.Next(kPointList.Count)];

        int iTotal = 0;
        foreach (var kPair in Config_JiangHuAdventure.Instance.m_kAllObject)
        {
            iTotal += kPair.Value.kWeight[0];
        }
        // The roll falls in [0, total). Example: weights 5, 3 and 2 give a total of 10. A roll of
        // 6 becomes 1 after the first row and −2 after the second, so the second row is chosen.
        int iRoll = kRandom.Next(iTotal);
        int iAdventureID = 0;
        foreach (var kPair in Config_JiangHuAdventure.Instance.m_kAllObject)
        {
            iAdventureID = kPair.Key;
            iRoll -= kPair.Value.kWeight[0];
            if (iRoll < 0)
            {
                break;
            }
        }

        var kJiangHuInfo = kUserAsset.m_kRoleDetailedData.JiangHuInfo;
        // The point is in the map because it came from the free list built from that map.
        kJiangHuInfo.JiangHuPointItemMap[iPointID].Adventure = iAdventureID;
        kJiangHuInfo.AdventureInfo.RisidueCount -= 1;
        EventLib.Broadcast(JiangHuHelper_Event.JiangHuPointItemMapDirty, iPointID);
        EventLib.Broadcast(JiangHuHelper_Event.RandomOccuptAdventurePoint, iPointID, iAdventureID);
    }

    /// <summary>
    /// 能否执行奇遇: the point has one and the strength it costs.
    /// </summary>
    public static bool CheckExecuteJiangHuAdventure(UserAsset kUserAsset, int iPointID)
    {
        if (!kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(iPointID, out ST_ROLE_JIANGHU_POINT_ITEM kItem) || kItem.Adventure == 0)
        {
            LogTipsManager.Instance.AddTipsContent("该据点没有奇遇");
            return false;
        }
        Config_JiangHuAdventure_Object kObject = Config_JiangHuAdventure.Instance.Get(kItem.Adventure);
        if (kObject == null)
        {
            LoggerLib.Error($"配置缺失 Config_JiangHuAdventure{kItem.Adventure}");
            return false;
        }
        return CheckStrength(kUserAsset, kObject.iCostStrength);
    }

    public static void CompleteJiangHuAdventure(UserAsset kUserAsset, int iPointID)
    {
        if (!kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(iPointID, out ST_ROLE_JIANGHU_POINT_ITEM kItem))
        {
            return;
        }
        // Clearing the adventure puts the point back among the free points that
        // RandomOccuptAdventurePoint can choose.
        kItem.Adventure = 0;
        EventLib.Broadcast(JiangHuHelper_Event.JiangHuPointItemMapDirty, iPointID);
    }

    #endregion

    #region NPC

    public static ST_JIANGHU_ROLE_ITEM GetGateOccupyNpcRoleItem(int iPointID)
    {
        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        return kObject == null ? null : GetNpcRoleItem(kObject.kName, kObject.kOccupyNPCList);
    }

    public static ST_JIANGHU_ROLE_ITEM GetChallengeNpcRoleItem(int iPointID)
    {
        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        return kObject == null ? null : GetNpcRoleItem(kObject.kName, kObject.kPassDiffNPCList);
    }

    public static ST_JIANGHU_ROLE_ITEM GetGateLordNpcRoleItem(int iPointID, int iLordLayer)
    {
        Config_JiangHuPoint_Object kObject = Config_JiangHuPoint.Instance.Get(iPointID);
        if (kObject?.kLordInfoList == null || iLordLayer < 0 || iLordLayer >= kObject.kLordInfoList.Count)
        {
            return null;
        }
        // kLordInfoList holds one lord row ID per layer, and the NPCs defending that layer come
        // from that row.
        Config_JiangHuPoint_Lord_Object kLordObject = Config_JiangHuPoint_Lord.Instance.Get(kObject.kLordInfoList[iLordLayer]);
        return kLordObject == null ? null : GetNpcRoleItem(kObject.kName, kLordObject.kLordNPCList);
    }

    public static ST_JIANGHU_ROLE_ITEM GetAdventureNpcRoleItem(int iAdventureID)
    {
        Config_JiangHuAdventure_Object kObject = Config_JiangHuAdventure.Instance.Get(iAdventureID);
        return kObject == null ? null : GetNpcRoleItem(kObject.kName, kObject.kNPCList);
    }

    /// <summary>
    /// A team of NPC heroes: each row's nine skill lists ({skill, star}) fill grid 0..8 in order.
    /// </summary>
    private static ST_JIANGHU_ROLE_ITEM GetNpcRoleItem(string kName, List<int> kNpcList)
    {
        ST_JIANGHU_ROLE_ITEM kRoleItem = new ST_JIANGHU_ROLE_ITEM();
        kRoleItem.RoleName = kName;
        if (kNpcList == null)
        {
            return kRoleItem;
        }
        foreach (int iNpcID in kNpcList)
        {
            Config_JiangHuNPC_Object kNpc = Config_JiangHuNPC.Instance.Get(iNpcID);
            if (kNpc == null)
            {
                LoggerLib.Error($"配置缺失 Config_JiangHuNPC{iNpcID}");
                continue;
            }
            ST_JIANGHU_CHAR_ITEM kCharItem = new ST_JIANGHU_CHAR_ITEM()
            {
                ConfigID = kNpc.iID,
                WuXing = kNpc.iWuXing,
                JiangHuHp = kNpc.iJiangHuHp,
                Name = kNpc.kJiangHuName,
                CharSkinID = kNpc.iSkinID,
                FateID = kNpc.iFate,
            };
            // The position in this array is the grid: DanTian takes grids 0 and 1, XiaoZhouTian 2
            // to 4, and DaZhouTian 5 to 8.
            List<int>[] kSkillLists =
            {
                kNpc.kDanTianSkill1, kNpc.kDanTianSkill2,
                kNpc.kXiaoZhouTianSkill1, kNpc.kXiaoZhouTianSkill2, kNpc.kXiaoZhouTianSkill3,
                kNpc.kDaZhouTianSkill1, kNpc.kDaZhouTianSkill2, kNpc.kDaZhouTianSkill3, kNpc.kDaZhouTianSkill4,
            };
            for (int i = 0; i < kSkillLists.Length; i++)
            {
                // An empty list or one with no positive skill ID leaves its grid empty, and later
                // grids keep their fixed positions.
                if (kSkillLists[i] == null || kSkillLists[i].Count == 0 || kSkillLists[i][0] <= 0)
                {
                    continue;
                }
                // The second entry of a list is the star; a list that holds only the skill ID gets
                // star 1.
                kCharItem.SkillItemMap.Add(i, new ST_JIANGHU_SKILL_ITEM()
                {
                    GridPos = i,
                    ConfigID = kSkillLists[i][0],
                    StarLevel = kSkillLists[i].Count > 1 ? kSkillLists[i][1] : 1,
                    Stage = 1,
                    Level = 1,
                });
            }
            kRoleItem.FightCharItemList.Add(kCharItem);
        }
        return kRoleItem;
    }

    #endregion

    #region 签到 体力 借用

    /// <summary>
    /// 今日可签到: a day is open (the newest entry) and not signed yet.
    /// </summary>
    public static bool CheckCanAutoSignDay(UserAsset kUserAsset)
    {
        var kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        // Each entry is one day the role has reached, with the newest last, and false means that
        // day is not signed yet.
        return kList.Count > 0 && !kList[kList.Count - 1];
    }

    /// <summary>
    /// 签到: the newest day is signed and its row's reward given.
    /// </summary>
    public static void ExecuteAutoSignDay(UserAsset kUserAsset)
    {
        if (!CheckCanAutoSignDay(kUserAsset))
        {
            return;
        }
        var kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        // The day is marked as signed before the reward, so a missing row still uses up the
        // sign-in.
        kList[kList.Count - 1] = true;
        // The day number is the list length, so the newest day reads its own row.
        Config_JiangHuSignIn_Object kObject = Config_JiangHuSignIn.Instance.m_kAllObject.GetValueOrDefault(SignInRowID(kUserAsset, kList.Count));
        if (kObject?.kSignInAsset == null)
        {
            return;
        }
        AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kObject.kSignInAsset[0], kObject.kSignInAsset[1]);
    }

    /// <summary>
    /// 七日签到: the seven rows of the week the role's days are in (35 days, then again); odd seasons
    /// read the 2000 rows.
    /// </summary>
    public static List<Config_JiangHuSignIn_Object> GetSevenSignInObject(UserAsset kUserAsset, int iSignCount)
    {
        int iDayCount = Math.Max(kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Count, 1);
        // Days are grouped in weeks of seven starting at day 1. With 10 days, (10 − 1) / 7 × 7 =
        // 7, so the rows for days 8 to 14 are read.
        int iWeekStart = (iDayCount - 1) / 7 * 7;
        List<Config_JiangHuSignIn_Object> kResult = new List<Config_JiangHuSignIn_Object>();
        for (int i = 1; i <= 7; i++)
        {
            Config_JiangHuSignIn_Object kObject = Config_JiangHuSignIn.Instance.m_kAllObject.GetValueOrDefault(SignInRowID(kUserAsset, iWeekStart + i));
            if (kObject == null)
            {
                // If any of the seven rows is missing, the whole week is null and no part of it is
                // returned.
                return null;
            }
            kResult.Add(kObject);
        }
        return kResult;
    }

    private static int SignInRowID(UserAsset kUserAsset, int iDay)
    {
        int iBase = kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex % 2 == 0 ? 1000 : 2000;
        // Days wrap every 35. In an even season, day 1 and day 36 both read row 1001 and day 35
        // reads 1035; odd seasons read the same offsets from 2000.
        return iBase + (iDay - 1) % 35 + 1;
    }

    public static bool CheckBugStreagth(UserAsset kUserAsset)
    {
        // Both the daily purchase limit and the diamond price are checked here; the purchase
        // itself doesn't check them again.
        if (kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BuyStrengthCount >= MAX_BUG_STRENGTH_COUNT)
        {
            LogTipsManager.Instance.AddTipsContent("今日购买体力次数已用完");
            return false;
        }
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iDiamond, BUG_STRENGTH_PRICE, false))
        {
            LogTipsManager.Instance.AddTipsContent("钻石不足");
            return false;
        }
        return true;
    }

    public static void ExecuteBugStreagth(UserAsset kUserAsset)
    {
        // The price is taken, the strength given and the daily count raised together, which
        // mirrors a purchase that CheckBugStreagth already approved.
        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iDiamond, BUG_STRENGTH_PRICE, true);
        AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iStrength, BUG_STRENGTH_NUM, true);
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BuyStrengthCount += 1;
    }

    /// <summary>
    /// 借用的武学用过一次: it is given back.
    /// </summary>
    public static void ExecuteUseShowSkill(UserAsset kUserAsset)
    {
        // Once the borrowed skill info is cleared, the role no longer holds the skill.
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillInfo = null;
    }

    #endregion

    #region 气场

    /// <summary>
    /// 气场最多上阵武学: the line-up count of the aura level.
    /// </summary>
    public static int GetJiangHuAuraMaxLineCount(UserAsset kUserAsset)
    {
        Config_FightCharLevelUp_Object kObject = Config_FightCharLevelUp.Instance.Get(kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.AuraLevel);
        // With no row for the aura level, the line-up limit is 0, so PaySkillItem sends every
        // purchase to the bench.
        return kObject == null ? 0 : kObject.iLineUpCount;
    }

    /// <summary>
    /// 气场编辑数据: the role's team list itself (the field edits it in place; a refused change is
    /// put back by the server's reply), grown to the team count and the bench after it; the count
    /// of each skill in use (in base cards) and the 勾玉 left of the score tier's.
    /// </summary>
    public static (RepeatedField<ST_JIANGHU_CHAR_ITEM>, Dictionary<int, int>, int) SafeGetChatData(UserAsset kUserAsset)
    {
        RepeatedField<ST_JIANGHU_CHAR_ITEM> kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuCharItemList;
        // The list is padded with empty heroes up to the team count plus one, so the bench entry
        // always exists after this call.
        while (kList.Count < m_iConfigTeamCount + 1)
        {
            kList.Add(new ST_JIANGHU_CHAR_ITEM());
        }

        Dictionary<int, int> kUsedDict = new Dictionary<int, int>();
        int iGouYu = GetCurrentJiangHuPointScoreObject(kUserAsset)?.iGouYu ?? 0;
        foreach (ST_JIANGHU_CHAR_ITEM kItem in kList)
        {
            foreach (ST_JIANGHU_SKILL_ITEM kSkillItem in kItem.SkillItemMap.Values)
            {
                kUsedDict.TryGetValue(kSkillItem.ConfigID, out int iCount);
                // Usage is counted in star-1 cards, so a 2-star card counts as COMPOSE_COUNT
                // copies of its skill.
                kUsedDict[kSkillItem.ConfigID] = iCount + StarMul(kSkillItem.StarLevel);
                // Bench cards also use up 勾玉; only selling a card frees its cost.
                iGouYu -= GetSkillItemCoin(kSkillItem);
            }
        }
        return (kList, kUsedDict, iGouYu);
    }

    public static ST_JIANGHU_CHAR_ITEM SafeGetChatDataItem(int iIndex, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        // Missing entries up to the index are added as empty heroes, so any index the caller
        // passes can be read and written.
        while (kList.Count <= iIndex)
        {
            kList.Add(new ST_JIANGHU_CHAR_ITEM());
        }
        return kList[iIndex];
    }

    /// <summary>
    /// 背包: the entry after the team.
    /// </summary>
    public static ST_JIANGHU_CHAR_ITEM SafeGetBenchChatData(RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        return SafeGetChatDataItem(m_iConfigTeamCount, kList);
    }

    /// <summary>
    /// The item that holds a grid: the hero's line-up below 9, the bench from 9.
    /// </summary>
    private static ST_JIANGHU_CHAR_ITEM GridOwner(int iHeroIndex, int iPos, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        // The same grid number points to different items: below 9 it is the chosen hero's line-up,
        // and from 9 up it is the shared bench.
        return iPos < LINEUP_GRID_COUNT ? SafeGetChatDataItem(iHeroIndex, kList) : SafeGetBenchChatData(kList);
    }

    private static int LineUpCount(ST_JIANGHU_CHAR_ITEM kItem)
    {
        int iCount = 0;
        foreach (var kPair in kItem.SkillItemMap)
        {
            if (kPair.Key < LINEUP_GRID_COUNT)
            {
                iCount++;
            }
        }
        return iCount;
    }

    private static int RemainGouYu(UserAsset kUserAsset, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        int iGouYu = GetCurrentJiangHuPointScoreObject(kUserAsset)?.iGouYu ?? 0;
        foreach (ST_JIANGHU_CHAR_ITEM kItem in kList)
        {
            foreach (ST_JIANGHU_SKILL_ITEM kSkillItem in kItem.SkillItemMap.Values)
            {
                iGouYu -= GetSkillItemCoin(kSkillItem);
            }
        }
        return iGouYu;
    }

    /// <summary>
    /// 购买武学: paid with 勾玉; it goes to the first free line-up grid while the line-up has room,
    /// else to the first free bench grid. Null when the 勾玉, the same-skill count or the room
    /// is not there.
    /// </summary>
    public static ST_JIANGHU_SKILL_ITEM PaySkillItem(UserAsset kUserAsset, int iHeroIndex, ST_ROLE_SKILL_ITEM kSkillItem, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        Config_Skill_Object kObject = Config_Skill.Instance.Get(kSkillItem.ConfigID);
        if (kObject == null)
        {
            return null;
        }
        // A new card costs its star-1 iCost, measured against the 勾玉 left after every card already
        // on the field.
        if (RemainGouYu(kUserAsset, kList) < kObject.iCost)
        {
            LogTipsManager.Instance.AddTipsContent("勾玉不足");
            return null;
        }
        int iUsed = 0;
        foreach (ST_JIANGHU_CHAR_ITEM kItem in kList)
        {
            foreach (ST_JIANGHU_SKILL_ITEM kUsed in kItem.SkillItemMap.Values)
            {
                if (kUsed.ConfigID == kSkillItem.ConfigID)
                {
                    iUsed += StarMul(kUsed.StarLevel);
                }
            }
        }
        // MAX_SAME_SKILL_COUNT is in star-1 cards. For example, one 2-star and some 1-star copies
        // add up by StarMul, and reaching 9 refuses the purchase without a tip.
        if (iUsed >= MAX_SAME_SKILL_COUNT)
        {
            return null;
        }

        ST_JIANGHU_CHAR_ITEM kHero = SafeGetChatDataItem(iHeroIndex, kList);
        int iPos = -1;
        // The line-up is tried only while its card count is under the aura limit.
        if (LineUpCount(kHero) < GetJiangHuAuraMaxLineCount(kUserAsset))
        {
            iPos = FirstFreeGrid(kHero, 0, LINEUP_GRID_COUNT);
        }
        // The card falls back to the bench both when the line-up is at its limit and when it has
        // room by count but no free grid.
        if (iPos == -1)
        {
            iPos = FirstFreeGrid(SafeGetBenchChatData(kList), LINEUP_GRID_COUNT, MAX_GRID_COUNT);
        }
        if (iPos == -1)
        {
            return null;
        }
        ST_JIANGHU_SKILL_ITEM kNew = new ST_JIANGHU_SKILL_ITEM()
        {
            GridPos = iPos,
            ConfigID = kSkillItem.ConfigID,
            StarLevel = 1,
            Stage = kSkillItem.Stage,
            Level = kSkillItem.Level,
        };
        // GridOwner sends a bench position to the bench entry, so the card is stored in the item
        // that owns its grid.
        GridOwner(iHeroIndex, iPos, kList).SkillItemMap.Add(iPos, kNew);
        return kNew;
    }

    private static int FirstFreeGrid(ST_JIANGHU_CHAR_ITEM kItem, int iFrom, int iTo)
    {
        for (int i = iFrom; i < iTo; i++)
        {
            if (!kItem.SkillItemMap.ContainsKey(i))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 出售武学: the card at the grid leaves (its 勾玉 is free again).
    /// </summary>
    public static bool SellSkillItem(int iHeroIndex, int iPos, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        // Returns false when the grid is empty; since the budget is recomputed from the cards on
        // the field, the 勾玉 comes back with no further step.
        return GridOwner(iHeroIndex, iPos, kList).SkillItemMap.Remove(iPos);
    }

    /// <summary>
    /// 能否交换: both grids on the field, a card at the source, and a bench card may move to an
    /// empty line-up grid only while the line-up has room.
    /// </summary>
    public static bool CheckExSkillItem(UserAsset kUserAsset, int iHeroIndex, int iSourcePos, int iTargetPos, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        if (iSourcePos == iTargetPos || iSourcePos < 0 || iTargetPos < 0 || iSourcePos >= MAX_GRID_COUNT || iTargetPos >= MAX_GRID_COUNT)
        {
            return false;
        }
        ST_JIANGHU_CHAR_ITEM kSource = GridOwner(iHeroIndex, iSourcePos, kList);
        ST_JIANGHU_CHAR_ITEM kTarget = GridOwner(iHeroIndex, iTargetPos, kList);
        if (!kSource.SkillItemMap.ContainsKey(iSourcePos))
        {
            return false;
        }
        // Only moving a bench card into an empty line-up grid adds to the line-up count. Swaps
        // with an occupied grid and moves out of the line-up never go over the limit.
        if (iSourcePos >= LINEUP_GRID_COUNT && iTargetPos < LINEUP_GRID_COUNT && !kTarget.SkillItemMap.ContainsKey(iTargetPos)
            && LineUpCount(kTarget) >= GetJiangHuAuraMaxLineCount(kUserAsset))
        {
            LogTipsManager.Instance.AddTipsContent("上阵武学已满");
            return false;
        }
        return true;
    }

    public static void ExSkillItem(int iHeroIndex, int iSourcePos, int iTargetPos, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        ST_JIANGHU_CHAR_ITEM kSource = GridOwner(iHeroIndex, iSourcePos, kList);
        ST_JIANGHU_CHAR_ITEM kTarget = GridOwner(iHeroIndex, iTargetPos, kList);
        // Both cards are read before either is removed, so the swap works when the two grids
        // belong to the same item and when one of them is empty.
        kSource.SkillItemMap.TryGetValue(iSourcePos, out ST_JIANGHU_SKILL_ITEM kSourceSkill);
        kTarget.SkillItemMap.TryGetValue(iTargetPos, out ST_JIANGHU_SKILL_ITEM kTargetSkill);
        // Both grids are cleared before any Add, so Add never meets a key that is already there,
        // even when source and target share a map.
        kSource.SkillItemMap.Remove(iSourcePos);
        kTarget.SkillItemMap.Remove(iTargetPos);
        if (kSourceSkill != null)
        {
            kSourceSkill.GridPos = iTargetPos;
            kTarget.SkillItemMap.Add(iTargetPos, kSourceSkill);
        }
        if (kTargetSkill != null)
        {
            kTargetSkill.GridPos = iSourcePos;
            kSource.SkillItemMap.Add(iSourcePos, kTargetSkill);
        }
    }

    /// <summary>
    /// The other cards (same skill and star, on the hero's line-up and the bench) that make a
    /// compose with the selected one, or null while there are fewer than COMPOSE_COUNT in all or
    /// the star is at the top.
    /// </summary>
    private static List<int> ComposePartners(int iHeroIndex, ST_JIANGHU_SKILL_ITEM kSelected, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        if (kSelected == null || kSelected.StarLevel >= FightConfig.SKILL_MAX_STAR)
        {
            return null;
        }
        List<int> kResult = new List<int>();
        // The hero's line-up is searched first, then the bench. Their grid ranges don't overlap,
        // so the GridPos test below excludes only the selected card.
        foreach (ST_JIANGHU_CHAR_ITEM kItem in new[] { SafeGetChatDataItem(iHeroIndex, kList), SafeGetBenchChatData(kList) })
        {
            foreach (var kPair in kItem.SkillItemMap)
            {
                if (kResult.Count == FightConfig.COMPOSE_COUNT - 1)
                {
                    break;
                }
                // Partners must match both the skill and the star; a card of the same skill at
                // another star doesn't count.
                if (kPair.Key == kSelected.GridPos || kPair.Value.ConfigID != kSelected.ConfigID || kPair.Value.StarLevel != kSelected.StarLevel)
                {
                    continue;
                }
                kResult.Add(kPair.Key);
            }
        }
        // Exactly COMPOSE_COUNT − 1 partners are required, so with fewer the result is null, and
        // any extra matching cards are left alone.
        return kResult.Count == FightConfig.COMPOSE_COUNT - 1 ? kResult : null;
    }

    public static bool CheckCanSkillCompose(int iHeroIndex, ST_JIANGHU_SKILL_ITEM kSelected, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        return ComposePartners(iHeroIndex, kSelected, kList) != null;
    }

    /// <summary>
    /// 合成: the partners leave, the selected card gains a star; returns the partners' grids.
    /// </summary>
    public static List<int> SkillCompose(int iHeroIndex, ST_JIANGHU_SKILL_ITEM kSelected, RepeatedField<ST_JIANGHU_CHAR_ITEM> kList)
    {
        List<int> kPartners = ComposePartners(iHeroIndex, kSelected, kList);
        if (kPartners == null)
        {
            return null;
        }
        foreach (int iPos in kPartners)
        {
            // With COMPOSE_COUNT 3 and 1-star copies on grids 2, 5 and 10, and the card on 5
            // selected, grids 2 and 10 are emptied and the card on 5 becomes 2-star in place.
            GridOwner(iHeroIndex, iPos, kList).SkillItemMap.Remove(iPos);
        }
        kSelected.StarLevel += 1;
        return kPartners;
    }

    /// <summary>
    /// 推荐上阵格子: the first empty line-up grid of the hero, -1 when none.
    /// </summary>
    public static int BestLineUpSkillItemPos(ST_JIANGHU_CHAR_ITEM kCharItem)
    {
        return FirstFreeGrid(kCharItem, 0, LINEUP_GRID_COUNT);
    }

    /// <summary>
    /// 推荐上阵武学: the bench grid of the best card (star, then quality, then the larger id), -1
    /// when the bench is empty.
    /// </summary>
    public static int BestBenchSkillItemIndex(ST_JIANGHU_CHAR_ITEM kBenchItem)
    {
        int iBest = -1;
        long iBestValue = -1;
        foreach (var kPair in kBenchItem.SkillItemMap)
        {
            Config_Skill_Object kObject = Config_Skill.Instance.Get(kPair.Value.ConfigID);
            // Star outweighs quality for qualities 11 to 15. A 2-star white scores 310,000,000
            // plus its ID, while a 1-star orange scores 250,000,000 plus its ID. With the strict
            // comparison, the first card met wins a tie.
            long iValue = kPair.Value.StarLevel * 100000000L + (kObject?.iQuality ?? 0) * 10000000L + kPair.Value.ConfigID;
            if (iValue > iBestValue)
            {
                iBestValue = iValue;
                iBest = kPair.Key;
            }
        }
        return iBest;
    }

    #endregion
}
