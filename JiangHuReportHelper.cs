using Protocol;

/// <summary>
/// 江湖战报
/// The role's JiangHu reports (JiangHuReportItemList, oldest first; a report is known by its index
/// there): receiving, reading and accepting their rewards.
/// </summary>
public static class JiangHuReportHelper
{
    public static void ReceviedJiangHuReport(UserAsset kUserAsset, ST_JIANGHU_REPORT_ITEM kReportItem)
    {
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList.Add(kReportItem);
    }

    private static ST_JIANGHU_REPORT_ITEM SafeGetReport(UserAsset kUserAsset, int iReportIndex)
    {
        var kList = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList;
        if (iReportIndex < 0 || iReportIndex >= kList.Count)
        {
            Common.LoggerLib.Error($"JiangHuReportIndex {iReportIndex} out of {kList.Count}");
            return null;
        }
        return kList[iReportIndex];
    }

    public static void TryReadJiangHuReport(UserAsset kUserAsset, int iReportIndex)
    {
        ST_JIANGHU_REPORT_ITEM kReportItem = SafeGetReport(kUserAsset, iReportIndex);
        if (kReportItem != null)
        {
            kReportItem.IsRead = true;
        }
    }

    /// <summary>
    /// The report's rewards, once.
    /// </summary>
    public static void TryAcceptJiangHuReport(UserAsset kUserAsset, int iReportIndex)
    {
        ST_JIANGHU_REPORT_ITEM kReportItem = SafeGetReport(kUserAsset, iReportIndex);
        if (kReportItem == null || kReportItem.IsAccept)
        {
            return;
        }
        TryForceAcceptJiangHuReport(kUserAsset, kReportItem);
    }

    public static void TryAutoReadJiangHuReport(UserAsset kUserAsset)
    {
        foreach (ST_JIANGHU_REPORT_ITEM kReportItem in kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList)
        {
            kReportItem.IsRead = true;
        }
    }

    public static void TryAutoAcceptJiangHuReport(UserAsset kUserAsset)
    {
        foreach (ST_JIANGHU_REPORT_ITEM kReportItem in kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList)
        {
            if (!kReportItem.IsAccept)
            {
                TryForceAcceptJiangHuReport(kUserAsset, kReportItem);
            }
        }
    }

    /// <summary>
    /// The rewards of a report that comes with its fight's result: given at once, and the report
    /// counts as accepted.
    /// </summary>
    public static void TryForceAcceptJiangHuReport(UserAsset kUserAsset, ST_JIANGHU_REPORT_ITEM kReportItem)
    {
        foreach (var kPair in kReportItem.RewardItemMap)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kPair.Key, kPair.Value);
        }
        kReportItem.IsAccept = true;
    }
}
