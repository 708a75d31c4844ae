/*
 * Saves a score-race match record and applies its rewards after checking the reward config exists,
 * and maps a rank score to its rank tier.
 */
using Protocol;

public static class ScoreRaceHelper
{
	static public bool ExcuteExitScoreRace(UserAsset kUserAsset, FightInstance kFightInstance, FightRoleItem kRoleItem, int iRewardConfigID)
	{
		// 放奖励
		if (Config_FightReward.Instance.Get(iRewardConfigID) == null)
		{
			Common.LoggerLib.Error(string.Format("配置缺失 Config_FightReward{0}", iRewardConfigID));
			return false;
		}

		// 只需要保存记录就可以了，细节可以通过记录重新扣减的
		var kFightRecordItem = MatchFightHelper.GenerateUserFightRecord(kFightInstance, kRoleItem);
		kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Add(kFightRecordItem);
		// 越界条数截断就行
		while (kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Count >= MAXR_ECORD_COUNT)
		{
			kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.RemoveAt(0);
		}

		MatchFightHelper.SetMatchFightReward(kUserAsset, kFightInstance, iRewardConfigID);
		return true;
	}

	/// <summary>
	/// Returns the ID of the last tier whose iScore is at most iRankScore, assuming m_kAllObject
	/// yields tiers in ascending iScore. Tiers (1,0), (2,100), (3,300) give 2 for a score of 150,
	/// and a score below the first tier gives 0.
	/// </summary>
	static public int CalScoreRaceRank(int iRankScore)
	{
		int iMaxID = 0;
		foreach (var kRankTarget in Config_ScoreRaceRank.Instance.m_kAllObject.Values)		
		{
			if (iRankScore < kRankTarget.iScore)
			{
				return iMaxID;
			}
			iMaxID = kRankTarget.iID;
		}
		return iMaxID;
	}

	/// <summary>
	/// Makes the same walk but returns the tier object, or null below the first tier.
	/// </summary>
	static public Config_ScoreRaceRank_Object CalScoreRaceRankObj(int iRankScore)
	{
		Config_ScoreRaceRank_Object iMaxObj = null;
		foreach (var kRankTarget in Config_ScoreRaceRank.Instance.m_kAllObject.Values)
		{
			if (iRankScore < kRankTarget.iScore)
			{
				return iMaxObj;
			}
			iMaxObj = kRankTarget;
		}
		return iMaxObj;
	}

	static private int MAXR_ECORD_COUNT = 30;
}
