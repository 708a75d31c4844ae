/*
 * Check and execute pairs for two user settings. Each Check returns false when the setting already
 * has the requested value, and each Excute writes the value and returns true.
 */
using Protocol;

public static class SettingHelper
{
    public static bool CheckAutoLineUp(UserAsset kUserAsset, bool bIsChoose)
    {
        if (kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp == bIsChoose)
            return false;

        return true;
    }

    public static bool ExcuteAutoLineUp(UserAsset kUserAsset, bool bIsChoose)
    {
        // Writes even when the value is unchanged; the matching Check call is what filters out
        // no-ops.
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp = bIsChoose;

        return true;
    }


    public static bool CheckAutoOpenReport(UserAsset kUserAsset, bool bIsChoose)
    {
        if (kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport == bIsChoose)
            return false;

        return true;
    }

    public static bool ExcuteAutoOpenReport(UserAsset kUserAsset, bool bIsChoose)
    {
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport = bIsChoose;

        return true;
    }
}
