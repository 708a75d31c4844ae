/*
 * Builds a snapshot of one role's lineup for fight history lists. It also applies match rewards
 * from a reward config: an Elo-style score change, rank score, experience and assets.
 */
using System;
using Protocol;

public static class MatchFightHelper
{
	public static ST_ROLE_FIGHT_RECORD_ITEM GenerateUserFightRecord(FightInstance kFightInstance, FightRoleItem kRoleItem)
	{
		ST_ROLE_FIGHT_RECORD_ITEM kRecordItem = new ST_ROLE_FIGHT_RECORD_ITEM();
		kRecordItem.FightLogicID = kFightInstance.m_iFightLogicID;
		kRecordItem.FightConfigID = kFightInstance.m_iBattleID;
		kRecordItem.Rank = kRoleItem.m_iRank;
		kRecordItem.TickTime = Common.TimerManager.Instance.Tick;
		foreach (var kRoleSkillItem in kRoleItem.LineUpRoleSkillItemList)
		{
			ST_SKILL_RECORD_ITEM kSkillItem = new ST_SKILL_RECORD_ITEM();
			kSkillItem.ConfigID = kRoleSkillItem.m_iConfigID;
			kSkillItem.StarLevel = kRoleSkillItem.m_iStarLevel;
			ST_ROLE_SKILL_ITEM kMaxPropSkillItem;
			// Level and stage come from the role's max-property skill entry, and without one they
			// keep their defaults.
			if (kRoleItem.m_kMaxPropSkillItemDict.TryGetValue(kSkillItem.ConfigID, out kMaxPropSkillItem))
			{
				kSkillItem.Level = kMaxPropSkillItem.Level;
				kSkillItem.Stage = kMaxPropSkillItem.Stage;
			}
			kRecordItem.SkillRecordList.Add(kSkillItem);
		}
		return kRecordItem;
	}

	public static bool SetMatchFightReward(UserAsset kUserAsset, FightInstance kFightInstance, int iRewardConfigID)
	{
		// 放奖励
		Config_FightReward_Object kItemObj = Config_FightReward.Instance.Get(iRewardConfigID);
		if (kItemObj == null)
		{
			Common.LoggerLib.Error(string.Format("配置缺失 Config_FightReward{0}", iRewardConfigID));
			return false;
		}
		// 属性得算反操作
		double te = (kFightInstance.m_iEloScore - kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe) / 400d;
		// These two steps turn the score gap over 400 into the expected win chance 1 / (1 +
		// 10^gap). Example: own 1400, fight 1600 and iEloScore 32 give te ≈ 0.24 and offset
		// (int)(32 * 0.76) = 24. Both scores are then clamped at 0.
		te = 1 + Math.Pow(10, te);
		te = 1 / te;
		int ieloOffset = (int)((double)kItemObj.iEloScore * (1 - te));
		kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe = Math.Max(ieloOffset + kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe, 0);
		kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore = Math.Max(kItemObj.iRankScore + kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore, 0);
		int iRank = ScoreRaceHelper.CalScoreRaceRank(kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);
		// The broadcast runs before the new rank is stored, so its delta is taken against the
		// previous ScoreRaceRank.
		Common.EventLib.Broadcast(UserAsset_Event.ScoreRaceRankChange, new object[] { kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore, iRank, iRank - kUserAsset.ScoreRaceRank });
		kUserAsset.ScoreRaceRank = iRank;
		UserHelper.ExcuteUpdateRoleExp(kUserAsset, kItemObj.iExp);
		if (kItemObj.kAssetReward != null)
		{
			// An odd-length list logs an error and skips asset rewards, but score, rank and
			// experience are already applied and true is still returned.
			if (kItemObj.kAssetReward.Count % 2 != 0)
			{
				Common.LoggerLib.Error(string.Format("配置错误 Config_FightReward kAssetReward{0}", iRewardConfigID));
			}
			else
			{
				for (int i = 0; i < kItemObj.kAssetReward.Count; i += 2)
				{
					AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kItemObj.kAssetReward[i], kItemObj.kAssetReward[i + 1], false);
				}
			}

		}
		return true;
	}

	public static int MAX_ROOM_COUNT = 4;
}
