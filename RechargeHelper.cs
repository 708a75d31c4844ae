/*
 * Extension methods on UserAsset that record payments, credit them as an asset item, and total the
 * payments of the current calendar month.
 */
using System;
using Protocol;
using Common;

public static class RechargeHelper
{
    /// <summary>
    /// 检测充值
    /// </summary>
    public static bool CheckRecharge(this UserAsset kUserAsset, int iPayCount, bool bLogging = true)
    {
        // Accepts every request; neither count argument is read.
        return true;
    }

    /// <summary>
    /// 执行充值
    /// </summary>
    public static bool ExecuteRecharge(this UserAsset kUserAsset, int iPayCount, long tick)
    {
        // Each payment is kept as a receipt, then credited to m_iYuFu at ten units per pay count:
        // a pay count of 6 adds 60.
        ST_PAY_RECEIPT kPayReceipt = new ST_PAY_RECEIPT();
        kPayReceipt.PayCount = iPayCount;
        kPayReceipt.TimeTick = tick;
        kUserAsset.m_kRoleDetailedData.RechargeRecordList.Add(kPayReceipt);

        AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset,
        AssetItemsHelper.m_iYuFu, iPayCount * 10);

        return true;
    }

    /// <summary>
    /// 判断最近一个月的
    /// </summary>
    /// <returns></returns>
    public static int GetRecentMonthPay(this UserAsset kUserAsset)
    {
        int iReault = 0;

        DateTime kLocalTime = TimerManager.Instance.GetLocalTime;

        foreach (var kPayReceipt in kUserAsset.m_kRoleDetailedData.RechargeRecordList)
        {
            DateTime kReceiptTime = TimerManager.TickToDataTime(kPayReceipt.TimeTick);

            // Only receipts in the same year and month as local time count, so a payment on the
            // last day of the previous month is excluded even if it was yesterday.
            if (kReceiptTime.Year != kLocalTime.Year)
                continue;

            if (kReceiptTime.Month != kLocalTime.Month)
                continue;

            iReault += kPayReceipt.PayCount;
        }

        return iReault;
    }
}
