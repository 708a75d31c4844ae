/*
 * Static checks on battle field config and on the rewards granted when leaving a PVE fight, both
 * read from config tables by id.
 */
using UnityEngine;
using Protocol;
using Common;

public static class PVEHelper
{
    /// <summary>
    /// 判断是否为PVE关卡
    /// </summary>
    /// <param name="iBattleFieldID"></param>
    public static bool CheckIsPVEBattleField(int iBattleFieldID)
    {
        Config_BattleFields_Object kObj_Config_BattleFields = Config_BattleFields.Instance.Get(iBattleFieldID);
        if (kObj_Config_BattleFields == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_BattleFields{0}", iBattleFieldID));
            return false;
        }


        // The config's iType is read as a FIGHT_TYPE. PVE and Guide fields count as PVE; any other
        // type, or a missing config, gives false.
        FIGHT_TYPE eFightType = (FIGHT_TYPE)kObj_Config_BattleFields.iType;
        if (eFightType == FIGHT_TYPE.PVE || eFightType == FIGHT_TYPE.Guide)
            return true;

        return false;
    }

    public static bool ExcuteExitPVE(UserAsset kUserAsset, FightRoleItem kRoleItem, int iRewardConfigID)
    {
        Config_FightReward_Object kObject =
            Config_FightReward.Instance.Get(iRewardConfigID);

        if (kObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightReward{0}", iRewardConfigID));
            return false;
        }

        // Experience is granted before the reward list is checked, so it is kept even when the
        // method then returns false.
        UserHelper.ExcuteUpdateRoleExp(kUserAsset, kObject.iExp);

        if (kObject.kAssetReward == null)
            return false;

        if (kObject.kAssetReward.Count % 2 != 0)
        {
            LoggerLib.Error(string.Format("配置错误 Config_FightReward kAssetReward{0}", iRewardConfigID));
            return false;
        }

        // kAssetReward is a flat list of pairs. For [7, 50, 9, 3], item 7 gets 50 and item 9 gets
        // 3, each through ExcuteAddAssetItemCount.
        for (int i = 0; i < kObject.kAssetReward.Count; i += 2)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kObject.kAssetReward[i], kObject.kAssetReward[i + 1], false);
        }

        return true;
    }
}
