/*
 * Manages a role's skill cards, which are kept in SkillItemMap and keyed by a LogicID taken from
 * SkillLogicIDGenerater. Most operations come as a Check method that only validates and an Excute
 * method that changes state: cards are gained, fed skill pieces to gain experience and levels,
 * merged to raise stage, decomposed back to plain copies, resolved into pieces for gold or
 * diamond, and locked. Excute methods repeat only part of the Check validation, so callers are
 * expected to run the matching Check first. Changes go out through EventLib broadcasts and
 * TaskHelper task progress, and the MaxProp methods build a per-config summary of the best level
 * and stage owned.
 */
using Common;
using Google.Protobuf.Collections;
using Protocol;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Event names broadcast through EventLib after level-up, stage-up and resolve; each value is the
/// field's own name.
/// </summary>
public static class SkillItemsHelper_Event
{
    public static string SkillLevelUp = nameof(SkillLevelUp);
    public static string SkillStageUp = nameof(SkillStageUp);
    public static string SkillResolve = nameof(SkillResolve);
}

public static class SkillItemsHelper
{
    public static readonly int m_iMaxSkillList = 200;
    /// <summary>
    /// Upper bound on a card's Stage, enforced only by CheckUpdateSkillItemStage.
    /// </summary>
    public static readonly int m_iSkillMaxStage = 5;
    /// <summary>
    /// Gold charged per resolved card when the resolve type is 0.
    /// </summary>
    public static readonly int m_iSkillResolveCost_Glod = 50;
    /// <summary>
    /// Diamonds charged per resolved card when the resolve type is 1.
    /// </summary>
    public static readonly int m_iSkillResolveCost_Diamond = 5;
    /// <summary>
    /// Percentage threshold: a roll of 0..99 at or below this value doubles the resolve yield.
    /// </summary>
    public static readonly int m_iSkillResolveDouble = 40;
    /// <summary>
    /// Share of each lower level's iMaxExp returned when a card's levels are reset.
    /// </summary>
    public static readonly float m_iSkillResolveDisCount = 0.8f;
    /// <summary>
    /// Config IDs below this value make a newly gathered card start locked.
    /// </summary>
    public static readonly int m_iWoodSkillConfigId = 1000000;
    /// <summary>
    /// Pieces owed for a card's stage: (Stage + 1) * iResolveCount, so stage 2 with iResolveCount 3
    /// gives 9; a missing config yields 0.
    /// </summary>
    public static int PreviewResetStageCounts(ST_ROLE_SKILL_ITEM kSkillItem)
    {
        var config = Config_Skill.Instance.Get(kSkillItem.ConfigID);
        if (config == null)
        {
            LoggerLib.Error($"Config_Skill_Object 配置缺失 {kSkillItem.ConfigID}");
            return 0;
        }
        return (kSkillItem.Stage + 1) * config.iResolveCount;
    }

    /// <summary>
    /// Experience a card would return if its levels were undone: its current Exp in full, plus 80%
    /// of iMaxExp for every level below the current one, each term truncated to int. Example: Level
    /// 2, Exp 10, iMaxExp 100 for level 1 and 50 for level 0 gives 10 + 80 + 40 = 130. If a level
    /// config is missing, the sum built so far is returned.
    /// </summary>
    public static int PreviewResetLevelCounts(ST_ROLE_SKILL_ITEM kSkillItem)
    {
        int iExp = kSkillItem.Exp;
        int level = kSkillItem.Level;
        while (level > 0)
        {
            level -= 1;
            var skillLevelupConfig = Config_SkillLevelUp.Instance.Get(level);
            if (skillLevelupConfig == null)
            {
                LoggerLib.Error($"配置缺失 Config_SkillLevelUp{level}");
                return iExp;
            }
            iExp += (int)(skillLevelupConfig.iMaxExp * m_iSkillResolveDisCount);
        }
        return iExp;
    }

    /// <summary>
    /// Resolve yield before doubling; cost type 0 keeps the base, type 1 doubles it, type 2 would
    /// triple it.
    /// </summary>
    public static int GetResolveBaseCounts(ST_ROLE_SKILL_ITEM kSkillItem, int iCostType)
    {
        return (PreviewResetLevelCounts(kSkillItem) + PreviewResetStageCounts(kSkillItem)) * (iCostType + 1);
    }

    /// <summary>
    /// True only when the group contains iSkillID and the user owns at least one card of every
    /// other config in the group; an empty or null group, or one that lacks iSkillID, gives false.
    /// </summary>
    public static bool CheckIsSkillGroupImportant(UserAsset kUserAsset, List<int> kGroup, int iSkillID)
    {
        if (kGroup is null || kGroup.Count <= 0)
        {
            return false;
        }
        if (!kGroup.Contains(iSkillID))
        {
            LoggerLib.Error($"配置错误 Config_SkillGroup:{iSkillID}kGroup1 不包含技能{iSkillID}");
            return false;
        }
        for (int i = 0; i < kGroup.Count; i++)
        {
            // The skill being checked is skipped, so the user need not own it; each other member
            // scans every owned card.
            if (kGroup[i] != iSkillID && !kUserAsset.m_kRoleDetailedData.SkillItemMap.Values.Any(x => x.ConfigID == kGroup[i]))
            {
                return false;
            }
        }
        return true;
    }

    public static bool TryGetRoleSkillItem(UserAsset kUserAsset, long iLogicID, out ST_ROLE_SKILL_ITEM kOutSkillItem)
    {
        return kUserAsset.m_kRoleDetailedData.SkillItemMap.TryGetValue(iLogicID, out kOutSkillItem);
    }

    /// <summary>
    /// Creates a new card and records it in SkillItemMap; if the config is unknown, the first
    /// config key is used instead so a card is still produced.
    /// </summary>
    public static ST_ROLE_SKILL_ITEM ExcuteGatherSkillItem(UserAsset kUserAsset, int iConfigID, int Stage = 0, int Level = 0)
    {
        var config = Config_Skill.Instance.Get(iConfigID);
        if (config == null)
        {
            LoggerLib.Error($"Config_Skill.Instance {iConfigID}");
            iConfigID = Config_Skill.Instance.m_kAllObject.First().Key;
        }
        // LogicID and the map key below both read the generator after its pre-increment, so they
        // are the same value.
        ST_ROLE_SKILL_ITEM kSkillItem = new ST_ROLE_SKILL_ITEM
        {
            LogicID = ++kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater,
            ConfigID = iConfigID,
            IsLock = iConfigID < m_iWoodSkillConfigId,
            Stage = Stage,
            Level = Level,
            Exp = 0,
        };
        kUserAsset.m_kRoleDetailedData.SkillItemMap.Add(kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater, kSkillItem);
        // Config is looked up again with iConfigID, which may already be the fallback ID.
        if (CSVHelper.IsValuableSkillCard(Config_Skill.Instance.Get(iConfigID)))
        {
            TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardGet, kSkillItem);
            TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardUnlockGet);
            TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardListUnlockGet);
        }
        CareerHelper.ExcuteGetSkillCard(kUserAsset, iConfigID);
        EventLib.Broadcast(UserHelper_Event.GetSkillAssetItem, iConfigID);
        return kSkillItem;
    }

    /// <summary>
    /// Passes when the user has iExp skill pieces, the card exists and its current level still has
    /// a level-up config; a card with no config for its level is at max and cannot take experience.
    /// </summary>
    public static bool CheckUpdateSkillItemExp(UserAsset kUserAsset, long iLogicID, int iExp)
    {
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp))
        {
            return false;
        }
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        if (Config_SkillLevelUp.Instance.Get(kSkillItem.Level) == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Spends iExp pieces and adds them as experience without rechecking the balance or level, so
    /// CheckUpdateSkillItemExp must pass first.
    /// </summary>
    public static bool ExcuteUpdateSkillItemExp(UserAsset kUserAsset, long iLogicID, int iExp)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp);
        ExcuteAddSkillExp(kSkillItem, iExp);
        return true;
    }

    /// <summary>
    /// Adds experience, then levels up as long as Exp reaches the current level's iMaxExp, carrying
    /// the remainder; the recursive call with 0 handles several level-ups at once. Example: Level 2
    /// (iMaxExp 100), Exp 90, adding 30 gives Exp 120, then Level 3 with Exp 20, and it stops there
    /// if level 3 needs more than 20. When no config exists for the level, Exp is still added but
    /// no level is gained.
    /// </summary>
    private static void ExcuteAddSkillExp(ST_ROLE_SKILL_ITEM kSkillItem, int iExp)
    {
        kSkillItem.Exp += iExp;
        var levelupConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
        if (levelupConfig == null)
        {
            return;
        }
        if (kSkillItem.Exp < levelupConfig.iMaxExp)
        {
            return;
        }
        kSkillItem.Level += 1;
        kSkillItem.Exp -= levelupConfig.iMaxExp;
        ExcuteAddSkillExp(kSkillItem, 0);
    }

    /// <summary>
    /// Checks that the user holds exactly the pieces still missing for the next level, iMaxExp
    /// minus current Exp.
    /// </summary>
    public static bool CheckUpdateSkillItemLevel(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        var levelupConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
        if (levelupConfig == null)
        {
            return false;
        }
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iSkillPieces, levelupConfig.iMaxExp - kSkillItem.Exp))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Buys exactly one level: it pays and adds the gap to iMaxExp, so Exp reaches the threshold
    /// and ExcuteAddSkillExp raises Level by one and leaves Exp at 0 unless the next threshold is
    /// also met.
    /// </summary>
    public static bool ExcuteUpdateSkillItemLevel(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        var levelupConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
        if (levelupConfig == null)
        {
            return false;
        }
        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iSkillPieces, levelupConfig.iMaxExp - kSkillItem.Exp);
        ExcuteAddSkillExp(kSkillItem, levelupConfig.iMaxExp - kSkillItem.Exp);
        // Level and Exp are read after the level-up, so listeners receive the new values.
        EventLib.Broadcast(SkillItemsHelper_Event.SkillLevelUp, iLogicID, kSkillItem.Level, kSkillItem.Exp);
        TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardLevel, kSkillItem, kSkillItem.Level);
        TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardUpdate, kSkillItem);
        return true;
    }

    /// <summary>
    /// Validates a stage merge: there must be at least one material, the target must not be its own
    /// material, every material must exist and share the target's ConfigID, and the resulting stage
    /// must stay within m_iSkillMaxStage.
    /// </summary>
    public static bool CheckUpdateSkillItemStage(UserAsset kUserAsset, long iLogicID, RepeatedField<long> kMatSkillLogicID)
    {
        if (kMatSkillLogicID.Count == 0 || kMatSkillLogicID.Contains(iLogicID))
        {
            LoggerLib.Error($"目标卡牌不能用材料{iLogicID}");
            return false;
        }
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            LoggerLib.Error($"找不到目标卡牌{iLogicID}");
            return false;
        }
        int iCounts = 0;
        for (int i = 0; i < kMatSkillLogicID.Count; i++)
        {
            if (!TryGetRoleSkillItem(kUserAsset, kMatSkillLogicID[i], out var kMatSkillItem))
            {
                LoggerLib.Error($"材料卡牌不存在{kMatSkillLogicID[i]}");
                return false;
            }
            if (kMatSkillItem.ConfigID != kSkillItem.ConfigID)
            {
                LoggerLib.Error($"材料卡牌与目标卡牌不是一种类型{kMatSkillLogicID[i]}");
                return false;
            }
            // Each material adds its own stage plus one; target stage 1 with materials at stages 0
            // and 2 reaches 1 + 1 + 3 = 5, the maximum.
            iCounts += kMatSkillItem.Stage + 1;
        }
        if (kSkillItem.Stage + iCounts > m_iSkillMaxStage)
        {
            EventLib.Broadcast(UserAsset_Event.NormalHint, "超出最大阶数");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Consumes the materials into the target's stage; each material's level experience is refunded
    /// as skill pieces through PreviewResetLevelCounts, without the stage part, and the material is
    /// then removed from the map.
    /// </summary>
    public static bool ExcuteUpdateSkillItemStage(UserAsset kUserAsset, long iLogicID, RepeatedField<long> kMatSkillLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        for (int i = 0; i < kMatSkillLogicID.Count; i++)
        {
            if (!TryGetRoleSkillItem(kUserAsset, kMatSkillLogicID[i], out var kMatSkillItem))
            {
                LoggerLib.Error($"材料卡牌不存在{kMatSkillLogicID[i]}");
                return false;
            }
            kSkillItem.Stage += kMatSkillItem.Stage + 1;
            // Read before removal, because the refund needs the material's Level and Exp.
            int iExp = PreviewResetLevelCounts(kMatSkillItem);
            if (iExp > 0)
            {
                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp, false);
            }
            kUserAsset.m_kRoleDetailedData.SkillItemMap.Remove(kMatSkillLogicID[i]);
        }
        TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardStage, kSkillItem, kSkillItem.Stage);
        EventLib.Broadcast(SkillItemsHelper_Event.SkillStageUp, iLogicID, kSkillItem.Stage);
        return true;
    }

    /// <summary>
    /// Rejects a card that is already at Level 0, Exp 0 and Stage 0, since decomposing it would
    /// change nothing.
    /// </summary>
    public static bool CheckDecomposeSkillItem(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        if (kSkillItem.Level <= 0 && kSkillItem.Exp <= 0 && kSkillItem.Stage <= 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Undoes a card's progress: each stage point becomes a new stage-0 card of the same config,
    /// and the card is reset to Level 0 and Exp 0 with its experience refunded as skill pieces.
    /// </summary>
    public static bool ExcuteDecomposeSkillItem(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out var kSkillItem))
        {
            return false;
        }
        while (kSkillItem.Stage > 0)
        {
            ST_ROLE_SKILL_ITEM kNewSkillItem = new ST_ROLE_SKILL_ITEM
            {
                LogicID = ++kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater,
                ConfigID = kSkillItem.ConfigID,
                Stage = 0,
                Level = 0,
                Exp = 0,
            };
            kUserAsset.m_kRoleDetailedData.SkillItemMap.Add(kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater, kNewSkillItem);
            kSkillItem.Stage -= 1;
        }
        // Exp is saved and zeroed before PreviewResetLevelCounts, which itself includes the
        // current Exp, so the Exp is counted only once; Level is cleared only after the call
        // because the refund depends on it.
        int iExp = kSkillItem.Exp;
        kSkillItem.Exp = 0;
        iExp += PreviewResetLevelCounts(kSkillItem);
        kSkillItem.Level = 0;
        if (iExp > 0)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp, false);
        }
        return true;
    }

    /// <summary>
    /// Checks the fee for resolving iCheckCount cards; -1 takes the type from the user's
    /// AutoResolveType setting, 0 charges gold, 1 charges diamonds, and any other type needs no
    /// currency.
    /// </summary>
    public static bool CheckResolveSkillItem(UserAsset kUserAsset, long iSkillLogicID, int iAutoResolveType = -1, int iCheckCount = 1)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out var kSkillItem))
        {
            return false;
        }
        int iTempAutoResolveType = iAutoResolveType == -1 ? kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType : iAutoResolveType;
        if (iTempAutoResolveType == 0)
        {
            int iCost = m_iSkillResolveCost_Glod * iCheckCount;
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iGold, iCost))
            {
                return false;
            }
        }
        else if (iTempAutoResolveType == 1)
        {
            int iCost = m_iSkillResolveCost_Diamond * iCheckCount;
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iDiamond, iCost))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Checks a batch of cards; each call passes the batch size so the balance must cover the fee
    /// for the whole batch. An empty list is rejected.
    /// </summary>
    public static bool CheckResolveSkillItem(UserAsset kUserAsset, RepeatedField<long> kSkillLogicIDList, int iAutoResolveType = -1)
    {
        if (kSkillLogicIDList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < kSkillLogicIDList.Count; i++)
        {
            if (!CheckResolveSkillItem(kUserAsset, kSkillLogicIDList[i], iAutoResolveType, kSkillLogicIDList.Count))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Destroys a card for skill pieces: it charges one card's fee, computes the base yield for the
    /// chosen type, may double it on a random roll, adds the pieces, removes the card and reports
    /// progress. Returns the pieces granted. Example: base 100 with type 1 gives 200, and 400 when
    /// doubled.
    /// </summary>
    public static int ExcuteResolveSkillItem(UserAsset kUserAsset, ST_ROLE_SKILL_ITEM kSkillItem, int iAutoResolveType = -1)
    {
        int iTempAutoResolveType = iAutoResolveType == -1 ? kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType : iAutoResolveType;
        if (iTempAutoResolveType == 0)
        {
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iGold, m_iSkillResolveCost_Glod);
        }
        else if (iTempAutoResolveType == 1)
        {
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iDiamond, m_iSkillResolveCost_Diamond);
        }
        // The resolved type is passed here, so a diamond resolve scales the yield even when the
        // caller passed -1.
        int iCount = GetResolveBaseCounts(kSkillItem, iTempAutoResolveType);
        bool bDouble = false;
        if (kUserAsset.m_kRandomSeed.Next(0, 100) <= m_iSkillResolveDouble)
        {
            iCount *= 2;
            bDouble = true;
        }
        AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iCount, false);
        kUserAsset.m_kRoleDetailedData.SkillItemMap.Remove(kSkillItem.LogicID);
        EventLib.Broadcast(SkillItemsHelper_Event.SkillResolve, kSkillItem.LogicID, bDouble);
        TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardResolveGet, kSkillItem, iCount);
        TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardResolve, kSkillItem);
        return iCount;
    }

    /// <summary>
    /// Resolves every listed card still in the map, silently skipping IDs that are missing, and
    /// returns the total pieces granted.
    /// </summary>
    public static int ExcuteResolveSkillItem(UserAsset kUserAsset, RepeatedField<long> kLogicIDList, int iAutoResolveType = -1)
    {
        int iCount = 0;
        for (int i = 0; i < kLogicIDList.Count; i++)
        {
            if (kUserAsset.m_kRoleDetailedData.SkillItemMap.TryGetValue(kLogicIDList[i], out var kData))
            {
                iCount += ExcuteResolveSkillItem(kUserAsset, kData, iAutoResolveType);
            }
        }
        return iCount;
    }

    /// <summary>
    /// Only requires the card to exist; the requested lock state plays no part in the check.
    /// </summary>
    public static bool CheckLockSkillItem(UserAsset kUserAsset, long iSkillLogicID, bool isLock)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out var kSkillItem))
        {
            return false;
        }
        return true;
    }

    public static bool ExcuteLockSkillItem(UserAsset kUserAsset, long iSkillLogicID, bool isLock)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out var kSkillItem))
        {
            return false;
        }
        kSkillItem.IsLock = isLock;
        return true;
    }

    /// <summary>
    /// Builds one entry per ConfigID holding the highest Level and the highest Stage among owned
    /// copies, taken independently: copies at (Level 3, Stage 1) and (Level 1, Stage 4) give (3,
    /// 4). The entries are new objects, so owned cards are not changed. It always returns true.
    /// </summary>
    public static bool TryGetRoleSkillRoleMaxProp(UserAsset kUserAsset, out Dictionary<int, ST_ROLE_SKILL_ITEM> kMaxPropDict)
    {
        kMaxPropDict = new Dictionary<int, ST_ROLE_SKILL_ITEM>();
        foreach (var item in kUserAsset.m_kRoleDetailedData.SkillItemMap)
        {
            if (kMaxPropDict.TryGetValue(item.Value.ConfigID, out var kSkillItem))
            {
                if (item.Value.Level > kSkillItem.Level)
                {
                    kSkillItem.Level = item.Value.Level;
                }
                if (item.Value.Stage > kSkillItem.Stage)
                {
                    kSkillItem.Stage = item.Value.Stage;
                }
            }
            else
            {
                kSkillItem = new ST_ROLE_SKILL_ITEM()
                {
                    ConfigID = item.Value.ConfigID,
                    Level = item.Value.Level,
                    Stage = item.Value.Stage,
                };
                kMaxPropDict.Add(item.Value.ConfigID, kSkillItem);
            }
        }
        return true;
    }

    /// <summary>
    /// Adds the borrowed skill to the max-prop summary and returns its ConfigID only when it brings
    /// a new config or raises the stored level or stage; otherwise it returns 0.
    /// </summary>
    public static int TryGetJiangHuRoleSkillRoleMaxProp(UserAsset kUserAsset, out Dictionary<int, ST_ROLE_SKILL_ITEM> kMaxPropDict)
    {
        int iOutJiangHuSkillID = 0;
        TryGetRoleSkillRoleMaxProp(kUserAsset, out kMaxPropDict);
        var kRoleJiangHuInfo = kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
        // With a borrow count of 0 or no borrow info, the summary holds only owned cards.
        if (kRoleJiangHuInfo.BorrowskillCount == 0)
        {
            return iOutJiangHuSkillID;
        }
        if (kRoleJiangHuInfo.BorrowskillInfo == null)
        {
            return iOutJiangHuSkillID;
        }
        if (kRoleJiangHuInfo.BorrowskillCount > 0)
        {
            if (!kMaxPropDict.ContainsKey(kRoleJiangHuInfo.BorrowskillInfo.ConfigID))
            {
                var kSkillItem = new ST_ROLE_SKILL_ITEM()
                {
                    ConfigID = kRoleJiangHuInfo.BorrowskillInfo.ConfigID,
                    Level = kRoleJiangHuInfo.BorrowskillInfo.Level,
                    Stage = kRoleJiangHuInfo.BorrowskillInfo.Stage,
                };
                kMaxPropDict[kRoleJiangHuInfo.BorrowskillInfo.ConfigID] = kSkillItem;
                iOutJiangHuSkillID = kRoleJiangHuInfo.BorrowskillInfo.ConfigID;
            }
            else
            {
                // Entries come from TryGetRoleSkillRoleMaxProp, so raising them here does not
                // touch owned cards.
                var kSkillItem = kMaxPropDict[kRoleJiangHuInfo.BorrowskillInfo.ConfigID];
                if (kSkillItem.Level < kRoleJiangHuInfo.BorrowskillInfo.Level)
                {
                    kSkillItem.Level = kRoleJiangHuInfo.BorrowskillInfo.Level;
                    iOutJiangHuSkillID = kRoleJiangHuInfo.BorrowskillInfo.ConfigID;
                }
                if (kSkillItem.Stage < kRoleJiangHuInfo.BorrowskillInfo.Stage)
                {
                    kSkillItem.Stage = System.Math.Max(kSkillItem.Stage, kRoleJiangHuInfo.BorrowskillInfo.Stage);
                    iOutJiangHuSkillID = kRoleJiangHuInfo.BorrowskillInfo.ConfigID;
                }
            }
        }
        return iOutJiangHuSkillID;
    }
}
