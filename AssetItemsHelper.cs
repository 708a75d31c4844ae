/*
 * Reads and changes a role's stacked item counts, kept in AssetItemMap of its detailed data and
 * keyed by config ID, with limits taken from the Config_AssetItem table. Adds clamp to the
 * configured maximum unless the item allows overflow. Each successful add or reduce broadcasts an
 * event so other code can react. Failed checks broadcast AssetItemHint with the item ID. The
 * exchange helpers check a two-entry price, then reduce the price item and add the commodity item.
 */
using Common;
using Protocol;
using System;

/// <summary>
/// 资源相关帮助函数接口
/// </summary>
public static class AssetItemsHelper_Event
{
    /// <summary>
    /// Event name used to report a missing or insufficient item; the item ID is passed as the
    /// argument.
    /// </summary>
    public static string AssetItemHint = nameof(AssetItemHint);
}

/// <summary>
/// 资源相关帮助函数
/// </summary>
public static class AssetItemsHelper
{
    /// <summary>
    /// Fixed item config IDs used as keys into the asset map.
    /// </summary>
    public static readonly int m_iYuFu = 1;                     // 玉符 - ID.
    public static readonly System.Int32 m_iSaiJiHuoYue = 10;
    public static readonly System.Int32 m_iMeiRiHuoYue = 11;
    public static readonly int m_iXiaYi = 12;       // 侠义 - ID.

    public static readonly int m_iGold = 101;                               // 金币 - ID.
    public static readonly int m_iDiamond = 102;                            // 钻石 - ID.
    public static readonly int m_iSkillPieces = 103;						// 神灵碎片 - ID.
    public static readonly int m_iJiTui = 104;         // 机缘 - ID.
    public static readonly int m_iStrength = 105;						// 体力 - ID.

    // 英雄碎片
    public static readonly int m_iDebris_Hero = 10001;		// 英雄碎片 ID.
    // 英雄皮肤碎片
    public static readonly int m_iDebris_HeroSkin = 10002;	// 英雄皮肤碎片 ID.
    // 头像框碎片
    public static readonly int m_iDebris_HeadFrame = 10003; // 头像框碎片 ID.
    // 头像碎片
    public static readonly int m_iDebris_HeadIcon = 10004;	// 头像碎片 ID.

    #region 数值计算
    /// <summary>
    /// 计算某个道具的数量是否足够使用.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="iUseCount"></param>
    public static bool CheckAssetItemIsEnough(this UserAsset kUserAsset, int iConfigID, System.Int64 iUseCount, bool bLogging = true)
    {
        // A zero cost passes even when the item has never been held.
        if (iUseCount == 0)
            return true;

        // An item absent from the map is not enough for any nonzero cost; an item that is held but
        // short also fails, e.g. holding 5 and needing 8 fails at the next test.
        if (!kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iConfigID, out long iCount))
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            }
            return false;
        }

        if (iCount < iUseCount)
        {
            if (bLogging)
            {
                Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// 计算某个道具的数量是否达到数量上限.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <returns></returns>
    public static bool CheckAssetItemIsFull(this UserAsset kUserAsset, int iConfigID)
    {
        // The maximum comes from GetAssetItemMaxCount, so items configured with 0 are never full,
        // and a missing config yields 0, which makes any count full.
        System.Int64 iCount = GetAssetItemCount(kUserAsset, iConfigID);
        System.Int64 iMaxCount = GetAssetItemMaxCount(iConfigID);
        return iMaxCount <= iCount;
    }

    /// <summary>
    /// 重新检查所有的可叠加资源，是否满足持有上限，如果超出则按照上限来。
    /// </summary>
    /// <param name="kUserAsset"></param>
    public static void CheckResetAssetItemIsFull(this UserAsset kUserAsset)
    {
        // Only overflow-allowed items are trimmed back to their maximum, e.g. 130 held with a
        // maximum of 100 is reduced by 30. Items without that flag are clamped in
        // ExcuteAddAssetItemCount instead.
        foreach(var kPair in kUserAsset.m_kRoleDetailedData.AssetItemMap)
        {
            var kConfig = GetAssetItemCsvObj(kPair.Key);
            if (kConfig != null && kConfig.bAllowOverflow)
            {
                System.Int64 iCount = GetAssetItemCount(kUserAsset, kPair.Key);
                System.Int64 iMaxCount = GetAssetItemMaxCount(kPair.Key);
                if (iCount > iMaxCount)
                    ExcuteReduceAssetItem(kUserAsset, kPair.Key, iCount - iMaxCount);
            }
        }
    }

    /// <summary>
    /// 获取某个道具的配置表.
    /// </summary>
    /// <param name="iConfigID"></param>
    /// <returns></returns>
    public static Config_AssetItem_Object GetAssetItemCsvObj(int iConfigID)
    {
        var kConfig = Config_AssetItem.Instance.Get(iConfigID);
        if (kConfig == null)
        {
            LoggerLib.Error(string.Format("Config_AssetItem {0} is null", iConfigID));
            return null;
        }

        return kConfig;
    }

    /// <summary>
    /// 返回道具的最大数量.
    /// </summary>
    /// <param name="iConfigID"></param>
    /// <returns></returns>
    public static System.Int64 GetAssetItemMaxCount(int iConfigID)
    {
        Config_AssetItem_Object kObj = Config_AssetItem.Instance.Get(iConfigID);
        if (kObj == null)
        {
            LoggerLib.Error(string.Format("Config_AssetItem {0} is null", iConfigID));
            return 0;
        }

        // A table value of 0 is turned into Int64.MaxValue, so it imposes no limit; a missing
        // config returns 0 above.
        System.Int64 iCount = kObj.iMaxCount;
        if (iCount == 0)
        {
            iCount = System.Int64.MaxValue;
        }

        return iCount;
    }

    /// <summary>
    /// 获取角色的道具中之前记录的道具数量.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <returns></returns>
    public static System.Int64 GetAssetItemCount(this UserAsset kUserAsset, int iConfigID)
    {
        // Absent items read as 0, so callers cannot tell an item never held from one held at zero.
        if (!kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iConfigID, out long iLastCount))
        {
            iLastCount = 0;
        }

        return iLastCount;
    }

    /// <summary>
    /// 执行添加一定数量的道具.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="iAddCount"></param>
    /// <param name="bIgnoreMaxCount"></param>
    public static bool ExcuteAddAssetItemCount(this UserAsset kUserAsset, int iConfigID, System.Int64 iAddCount, bool bIgnoreMaxCount = false)
    {
        // Only positive amounts are accepted.
        if (iAddCount <= 0)
        {
            LoggerLib.Error(string.Format("iAddCount is {0}", iAddCount));
            return false;
        }

        if (!kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iConfigID, out long iLastCount))
        {
            iLastCount = 0;
        }

        // 是否忽略最大值.
        if (!bIgnoreMaxCount)
        {
            System.Int64 iMaxCount = GetAssetItemMaxCount(iConfigID);
            var kConfig = GetAssetItemCsvObj(iConfigID);
            if (kConfig == null)
                return false;

            // Overflow-allowed items keep the whole amount and only warn: holding 90 and adding 20
            // with a maximum of 100 stores 110 and reports an excess of 10.
            if (kConfig.bAllowOverflow)
            {
                if (iLastCount + iAddCount > iMaxCount)
                {
                    Common.EventLib.Broadcast(UserAsset_Event.NormalHint, kConfig.kName + "已超出上限，超出部分将于次日清除");
                    Common.EventLib.Broadcast(UserHelper_Event.WarnMaxAssetItem, iConfigID, iLastCount + iAddCount - iMaxCount);
                }
            }
            else
            {
                // 如果已经达到最大值了，就直接跳过
                if (iLastCount >= iMaxCount)
                {
                    // A non-overflow item at or above its limit is refused and raises no event.
                    return false;
                }

              

                //其他情况加满就可以了.
                if (iLastCount + iAddCount > iMaxCount)
                {
                    // The amount is clamped so the total lands on the maximum: holding 90 and
                    // adding 20 with a maximum of 100 adds 10.
                    iAddCount = iMaxCount - iLastCount;
                }
            }

        }

        // 添加.
        iLastCount += iAddCount;

        // 保底处理
        iLastCount = Math.Max(iLastCount, 0);

        kUserAsset.m_kRoleDetailedData.AssetItemMap[iConfigID] = iLastCount;
        // Achievements and the AddAssetItem event both receive the clamped amount, not the
        // requested one.
        AchievementHelper.ExcuteAddRoleAssetItem(kUserAsset, iConfigID, iAddCount);

        Common.EventLib.Broadcast(UserHelper_Event.AddAssetItem, iConfigID, iAddCount);
        return true;
    }

    /// <summary>
    /// 扣除道具.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="iReduceCount"></param>
    /// <returns></returns>
    public static bool ExcuteReduceAssetItem(this UserAsset kUserAsset, int iConfigID, System.Int64 iReduceCount, bool bLog = true)
    {
        // Only positive amounts are accepted.
        if (iReduceCount <= 0)
        {
            LoggerLib.Error(string.Format("iAddCount is {0}", iReduceCount));
            return false;
        }

        // A never-held item fails and, when bLog is set, raises the same hint as a failed check.
        if (!kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iConfigID, out long iLastCount))
        {
            if (bLog)
            {
                Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            }

            return false;
        }

        // 扣除.
        iLastCount -= iReduceCount;

        // 保底扣除.
        iLastCount = Math.Max(0, iLastCount);

        // Sufficiency is not tested here: holding 3 and reducing by 5 stores 0 and returns true,
        // while the event still reports 5. CheckAssetItemIsEnough is the separate test.
        kUserAsset.m_kRoleDetailedData.AssetItemMap[iConfigID] = iLastCount;
        Common.EventLib.Broadcast(UserHelper_Event.ReduceAssetItem, iConfigID, iReduceCount);
        return true;
    }

    #region 江湖季专用处理

    /// <summary>
    /// 江湖季登陆的时候初始化数值,已有的数值强制重置.
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="iReduceCount"></param>
    public static void JiangHuSeasonInit(UserAsset kUserAsset, int iConfigID, System.Int64 iReduceCount)
    {
        // The passed value is stored as the new count whether or not the item existed; no limit is
        // applied and no event is broadcast.
        if (!kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iConfigID, out long iLastCount))
        {
            kUserAsset.m_kRoleDetailedData.AssetItemMap.Add(iConfigID, iReduceCount);
            return;
        }

        kUserAsset.m_kRoleDetailedData.AssetItemMap[iConfigID] = iReduceCount;
    }

    #endregion

    #endregion

    #region 交易相关

    /// <summary>
    /// 兑换物品.
    /// </summary>
    /// <param name="iConfigID"></param>
    /// <returns></returns>
    public static bool CheckExChange(UserAsset kUserAsset, int iConfigID, int iCount = 1)
    {
        var kConfig = Config_ExChange.Instance.Get(iConfigID);
        if (kConfig == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_ExChange:{0}", iConfigID));
            return false;
        }

        // The price must have exactly two entries, [item ID, unit price]; any other shape fails
        // the check.
        if (kConfig.kPrice.Count != 2)
            return false;

        // Total cost is unit price times count, e.g. a price of [102, 50] with a count of 3 needs
        // 150 of item 102; a shortfall broadcasts AssetItemHint.
        return CheckAssetItemIsEnough(kUserAsset, kConfig.kPrice[0], kConfig.kPrice[1] * iCount);
    }

    /// <summary>
    /// 交易 iConfigID 是Config_ExChange
    /// </summary>
    /// <param name="iConfigID"></param>
    /// <param name="iCount"></param>
    public static bool ExecuteExChange(UserAsset kUserAsset, int iConfigID, int iCount = 1)
    {
        //check缺失配置.
        var kConfig = Config_ExChange.Instance.Get(iConfigID);
        // Price and reward are both read as [item ID, amount] and scaled by iCount.
        if (kConfig == null)
        {
            return false;
        }

        // 扣除价格.
        kUserAsset.ExcuteReduceAssetItem(kConfig.kPrice[0], kConfig.kPrice[1] * iCount);

        //添加道具.
        kUserAsset.ExcuteAddAssetItemCount(kConfig.kCommodity[0], kConfig.kCommodity[1] * iCount);

        // Returns true once the config exists, whatever the reduce and add calls return.
        return true;
    }


    #endregion
}
