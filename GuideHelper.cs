/*
 * Reads and records the player's guide progress, kept as entries in the role's GuideList. For a
 * given guide type, the first entry with that type decides the answer; entries with other types
 * and null entries are passed over.
 */
using Protocol;
using Common;

public static class GuideHelper
{
    /// <summary>
    /// 检查是否完成引导
    /// </summary>
    /// <param name="kUserAsset">用户相关数据</param>
    /// <param name="kGuideType">引导类型</param>
    /// <returns>返回完成的引导信息</returns>
    public static bool CheckIsCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        // An empty list means no guide has been recorded, so the guide does not count as complete.
        if (kUserAsset.m_kRoleDetailedData.GuideList.Count <= 0)
        {
            return false;
        }

        // If a type has several entries, only the first one is read.
        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.GuideList.Count; i++)
        {
            ST_GUIDE_ITEM kGuide = kUserAsset.m_kRoleDetailedData.GuideList[i];
            if (kGuide != null
                && kGuide.GuideType == kGuideType)
            {
                return kGuide.IsComplete;
            }
        }

        return false;
    }

    /// <summary>
    /// 检查能否完成引导
    /// </summary>
    /// <param name="kUserAsset">用户相关数据</param>
    /// <param name="kGuideType">引导类型</param>
    /// <returns>返回完成的引导信息</returns>
    public static bool CheckCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        // An empty list means no guide has been recorded yet, so the guide can still be completed
        // and the result is true.
        if (kUserAsset.m_kRoleDetailedData.GuideList.Count <= 0)
        {
            return true;
        }

        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.GuideList.Count; i++)
        {
            ST_GUIDE_ITEM kGuide = kUserAsset.m_kRoleDetailedData.GuideList[i];
            if (kGuide != null
                && kGuide.GuideType == kGuideType)
            {
                //未完成引导返回真
                return !kGuide.IsComplete;
            }
        }

        // A type with no entry has not been completed, so it is still allowed.
        return true;
    }

    /// <summary>
    /// 记录引导信息
    /// </summary>
    /// <param name="kUserAsset">用户相关数据</param>
    /// <param name="kGuideType">引导类型</param>
    /// <returns>返回请求是否成功</returns>
    public static bool ExcuteCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        // A new completed entry is appended even if this type already has one; both check methods
        // read only the first matching entry.
        ST_GUIDE_ITEM kGuide = new ST_GUIDE_ITEM();
        kGuide.GuideType = kGuideType;
        kGuide.IsComplete = true;
        kUserAsset.m_kRoleDetailedData.GuideList.Add(kGuide);
        // The result is always true, since only the local list is changed.
        return true;
    }
}
