/*
 * Saves a recreation match record to the player's history and applies its rewards through
 * MatchFightHelper, after checking that the reward config exists.
 */
using Protocol;

public static class RecreationHelper
{
	static public bool ExcuteExitRecreation(UserAsset kUserAsset, FightInstance kFightInstance, FightRoleItem kRoleItem, int iRewardConfigID)
	{
		// 放奖励
		if (Config_FightReward.Instance.Get(iRewardConfigID) == null)
		{
			Common.LoggerLib.Error(string.Format("配置缺失 Config_FightReward{0}", iRewardConfigID));
			return false;
		}

		// 只需要保存记录就可以了，细节可以通过记录重新扣减的
		var kFightRecordItem = MatchFightHelper.GenerateUserFightRecord(kFightInstance, kRoleItem);
		kUserAsset.m_kRoleDetailedData.RecreationRecordItemList.Add(kFightRecordItem);
		// 越界条数截断就行
		while (kUserAsset.m_kRoleDetailedData.RecreationRecordItemList.Count >= MAXR_ECORD_COUNT)
		{
			kUserAsset.m_kRoleDetailedData.RecreationRecordItemList.RemoveAt(0);
		}

		MatchFightHelper.SetMatchFightReward(kUserAsset, kFightInstance, iRewardConfigID);
		return true;
	}

	static private int MAXR_ECORD_COUNT = 30;
}
