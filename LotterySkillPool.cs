/*
 * Runs the skill-card lottery pools. It tracks which story-unlocked pools are open and since when,
 * keeps each player's per-pool draw record, validates a draw request, charges it and rolls the
 * resulting skill. Both InitJiangHuUnLockSkillPool and InitSkillQualityDict must run before any
 * check or draw, because both dictionaries are used without null checks. A draw passes
 * CheckLotteyDraw first. ExcuteLotteyDraw then charges, advances the player's counters and calls
 * RealLotteyDraw, which picks a quality tier and then a skill from the quality lists.
 */
using System;
using System.Collections.Generic;
using Common;
using Protocol;

public static class LotterySkillPool
{
	/// <summary>
	/// Pool IDs above this value can only be drawn once they appear in m_kJiangHuUnLockSkillPool.
	/// </summary>
	public const int NORMAL_POOL_ENDID = 100000;
	public const int JIANGHU_POOL_ENDID = 200000;
	public const int REPLACE_POOL_ENDID = 1000000;

	/// <summary>
	/// Maps a pool ID to the tick it opened, and timed pools measure their iDuringTime window from
	/// that tick. It stays null until InitJiangHuUnLockSkillPool runs.
	/// </summary>
	static public Dictionary<int, long> m_kJiangHuUnLockSkillPool;

	/// <summary>
	/// Skill config IDs grouped by quality and filled once by InitSkillQualityDict. Every list
	/// holds at least one ID.
	/// </summary>
	static private Dictionary<FIGHT_SKILL_QUALITY, List<int>> m_kQualitySkillDict;

	/// <summary>
	/// A chapter of the world trend opens its base pools from its start and unlocks its further
	/// pools once complete; each pool's time runs from that moment.
	/// </summary>
	static public void InitJiangHuUnLockSkillPool(IEnumerable<ST_GAME_SERVER_JIANGHU_WORLD_TREND> kWorldTrendList)
	{
		// The map is rebuilt on every call, so pools from trends no longer in the list are
		// dropped.
		m_kJiangHuUnLockSkillPool = new Dictionary<int, long>();
		foreach (ST_GAME_SERVER_JIANGHU_WORLD_TREND kTrend in kWorldTrendList)
		{
			Config_JiangHuWorldTrend_Object kTrendObject = Config_JiangHuWorldTrend.Instance.Get(kTrend.ConfigId);
			if (kTrendObject == null)
				continue;
			// A zero time means that stage has not been reached, so its pools stay locked. When a
			// pool ID repeats, the last write wins, so within one trend the completion time
			// overwrites the start time.
			if (kTrend.StartTime > 0 && kTrendObject.kBaseLotterySkillPool != null)
				foreach (int iPoolID in kTrendObject.kBaseLotterySkillPool)
					m_kJiangHuUnLockSkillPool[iPoolID] = kTrend.StartTime;
			if (kTrend.CompleteTime > 0 && kTrendObject.kUnLockLotterySkillPool != null)
				foreach (int iPoolID in kTrendObject.kUnLockLotterySkillPool)
					m_kJiangHuUnLockSkillPool[iPoolID] = kTrend.CompleteTime;
		}
	}

	/// <summary>
	/// Returns the player's record for a pool, creating and storing a default one on first use, and
	/// applies expired-discount and daily or weekly count resets. The out value is assigned before
	/// the config lookup, so it is usable even when false is returned, and callers here ignore the
	/// result.
	/// </summary>
	static public bool TryGetLotterySkillItem(UserAsset kUserAsset, int iPoolID, out ST_LOTTERY_SKILL_ITEM kOutLotterySkillItem)
	{
		// 找玩家技能列表，有玩家数据就获取
		ST_LOTTERY_SKILL_ITEM kLotterySkillItem;
		if (kUserAsset.m_kRoleDetailedData.LotterySkillItemMap.TryGetValue(iPoolID, out kLotterySkillItem))
		{
			kOutLotterySkillItem = kLotterySkillItem;
			// 玩家数据

			Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
			if (kObject == null)
			{
				LoggerLib.Error(string.Format("配置缺失 Config_LotterySkillPool{0}", iPoolID));
				return false;
			}
			// 看看卡池优惠到期没，优惠过期就刷一把
			if ((kObject.kDiscountRatio != null)
				&& (kObject.kDiscountRatio.Count > 0)
				&& (kLotterySkillItem.LastUpdateDiscountTime > 0)
				&& (kLotterySkillItem.LastUpdateDiscountTime <= TimerManager.Instance.Tick))
			{
				// The discount window has ended, so the next single draw gets the first ratio
				// again and restarts the window.
				kLotterySkillItem.LastUpdateDiscountTime = 0;
				kLotterySkillItem.DiscountCount = 0;
			}

			// 刷新抽卡次数
			if ((kObject.RefreshMaxCountTimeList != null)
				&& !TimerManager.Instance.IsSameDay(kOutLotterySkillItem.TotalCountRefreshTimeTick, TimerManager.Instance.Tick))
			{
				// Both resets only run when the stored refresh tick falls on another day. Element
				// 0 set to 1 gives a daily reset: with [1,0] and the last reset yesterday,
				// TotalAllowCount is cleared today.
				if ((kObject.RefreshMaxCountTimeList.Count >= 1)
					&& (kObject.RefreshMaxCountTimeList[0] == 1))
				{
					// 每天刷新
					kOutLotterySkillItem.TotalAllowCount = 0;
					kOutLotterySkillItem.TotalCountRefreshTimeTick = TimerManager.Instance.Tick;
				}

				// Element 1 set to 1 gives a Monday reset. The refresh tick only moves when a
				// reset happens, so with [0,1] the count clears on each Monday and no other day.
				if ((kObject.RefreshMaxCountTimeList.Count >= 2)
					&& (kObject.RefreshMaxCountTimeList[1] == 1)
					&& (TimerManager.Instance.Week == DayOfWeek.Monday))
				{
					// 每周一刷新
					kOutLotterySkillItem.TotalAllowCount = 0;
					kOutLotterySkillItem.TotalCountRefreshTimeTick = TimerManager.Instance.Tick;
				}
			}
		}
		else
		{
			// 新玩家幅数据
			kOutLotterySkillItem = new ST_LOTTERY_SKILL_ITEM();
			// This is the first use of the pool, so all counters start at their defaults.
			kUserAsset.m_kRoleDetailedData.LotterySkillItemMap.Add(iPoolID, kOutLotterySkillItem);
		}
		return true;
	}

	/// <summary>
	/// Reports whether the pool is still drawable: the count limit is not reached and, for timed
	/// pools, the window has not ended. It goes through TryGetLotterySkillItem, so it may create
	/// the record and apply resets as a side effect.
	/// </summary>
	static public bool CheckLotterySkillItem(UserAsset kUserAsset, int iPoolID)
	{
		Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
		if (kObject == null)
		{
			LoggerLib.Error(string.Format("配置缺失 Config_LotterySkillPool{0}", iPoolID));
			return false;
		}
		ST_LOTTERY_SKILL_ITEM kLotterySkillItem;
		TryGetLotterySkillItem(kUserAsset, kObject.iID, out kLotterySkillItem);
		// An iMaxCount of 0 means unlimited.
		if ((kObject.iMaxCount != 0)
			&& (kLotterySkillItem.TotalAllowCount >= kObject.iMaxCount))
		{
			return false;
		}

		if (kObject.iDuringTime != 0)
		{
			long tTempOverTime;
			// A pool missing from the unlock map reads as tick 0. Example: a pool opened at tick T
			// with iDuringTime 30 is drawable while now < T + 30 * MINUTETICK, and at exactly that
			// tick lTime is 0 and false is returned.
			m_kJiangHuUnLockSkillPool.TryGetValue(kObject.iID, out tTempOverTime);
			long lTime = Math.Max(0, tTempOverTime + kObject.iDuringTime * TimerManager.MINUTETICK - TimerManager.Instance.Tick);
			if (lTime <= 0)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// The first call groups every skill config ID by quality, and later calls return at once, so
	/// config changes after that are not picked up.
	/// </summary>
	static public void InitSkillQualityDict()
	{
		if (m_kQualitySkillDict != null)
		{
			return;
		}
		m_kQualitySkillDict = new Dictionary<FIGHT_SKILL_QUALITY, List<int>>();
		foreach (var kItem in Config_Skill.Instance.m_kAllObject.Values)
		{
			List<int> kObjectList;
			if (!m_kQualitySkillDict.TryGetValue((FIGHT_SKILL_QUALITY)kItem.iQuality, out kObjectList))
			{
				kObjectList = new List<int>();
				kObjectList.Add(kItem.iID);
				m_kQualitySkillDict.Add((FIGHT_SKILL_QUALITY)kItem.iQuality, kObjectList);
			}
			else
			{
				kObjectList.Add(kItem.iID);
			}
		}
	}

	/// <summary>
	/// Validates a draw of iCount cards in this order: pool unlocked, skill bag room, time window,
	/// discount step, count limit, then affordability. A mismatch between iDiscountCount and the
	/// stored DiscountCount rejects the draw.
	/// </summary>
	static public bool CheckLotteyDraw(UserAsset kUserAsset, int iPoolID, int iCount,int iDiscountCount)
	{
		// 先制卡包开
		if ((iPoolID > NORMAL_POOL_ENDID) && !m_kJiangHuUnLockSkillPool.ContainsKey(iPoolID))
		{
			EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "卡包已满" });
			return false;
		}
		// 看看能不能装下
		if ((kUserAsset.m_kRoleDetailedData.SkillItemMap.Count + iCount) > SkillItemsHelper.m_iMaxSkillList)
		{
			EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "卡包已满" });
			return false;
		}

		Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
		if (kObject == null)
		{
			LoggerLib.Error(string.Format("配置缺失 Config_LotterySkillPool{0}", iPoolID));
			return false;
		}
		
		if (kObject.iDuringTime > 0)
		{
			// 看是不是在活动期间
			long lOutAssetValue;
			if (!m_kJiangHuUnLockSkillPool.TryGetValue(iPoolID, out lOutAssetValue))
			{
				LoggerLib.Error(string.Format("找不到解锁卡池 {0}", iPoolID));
				return false;
			}

			// Unlike CheckLotterySkillItem, the exact end tick still passes here, and only later
			// ticks are rejected.
			if (kObject.iDuringTime * TimerManager.MINUTETICK + lOutAssetValue < TimerManager.Instance.Tick)
			{
				LoggerLib.Error(string.Format("卡池已过期 {0}", iPoolID));
				return false;
			}
		}

		// 看看是否次数满足
		ST_LOTTERY_SKILL_ITEM kOutLotterySkillItem;
		// This call may reset an expired discount before the comparison below.
		TryGetLotterySkillItem(kUserAsset, iPoolID, out kOutLotterySkillItem);
		if (kOutLotterySkillItem.DiscountCount != iDiscountCount)
		{
			LoggerLib.Error(string.Format("抽卡次数异常 iDiscountCount {0}", iDiscountCount));
			return false;
		}

		if (kObject.iMaxCount != 0)
		{
			if ((kOutLotterySkillItem.TotalAllowCount + iCount) > kObject.iMaxCount)
			{
				EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "卡池抽卡次数不足" });
				return false;
			}
		}

		if (kObject.kCostAsset != null)
		{
			// 是不是批量抽卡
			float lTempRabated = (iCount >= 5) ? m_iRabate : 1f;

			if (iCount == 1)
			{
				if ((kObject.kDiscountRatio != null)
					&& (kObject.kDiscountRatio.Count > 0)
					&& (kOutLotterySkillItem.DiscountCount < kObject.kDiscountRatio.Count))
				{
					// Ratios are percents indexed by DiscountCount, so [50, 80] makes the first
					// single draw cost half, the second 80%, and later ones full price.
					lTempRabated *= kObject.kDiscountRatio[kOutLotterySkillItem.DiscountCount] * 0.01f;
				}
			}

			// 资产资产数组
			if (kObject.kCostAsset.Count % 2 != 0)
			{
				LoggerLib.Error(string.Format("配置错误 Config_LotterySkillPool kCostAsset{0}", iPoolID));
				return false;
			}
			// kCostAsset holds flat pairs of asset ID and per-card amount. Example: pair (3, 100)
			// with 10 cards needs 100 * 0.95 * 10 = 950, and the float is truncated to int.
			for (int i = 0; i < kObject.kCostAsset.Count; i += 2)
			{
				float lCost = kObject.kCostAsset[i + 1] * lTempRabated * iCount;
				if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, kObject.kCostAsset[i], (int)lCost, true))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Resolves one card. It fires the draw task, charges the per-card cost with the same
	/// multiplier as the check but not times iCount, and advances DiscountCount, TotalAllowCount
	/// and ReplaceCount before rolling. It returns null when a config or quality list is missing.
	/// </summary>
	static public ST_ROLE_SKILL_ITEM ExcuteLotteyDraw(UserAsset kUserAsset, int iPoolID, int iCount)
	{
		Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
		if (kObject == null)
		{
			LoggerLib.Error(string.Format("配置缺失 Config_LotterySkillPool{0}", iPoolID));
			return null;
		}
		TaskHelper.ExecuteTask(kUserAsset, TaskType.SkillCardDrawLottery, new object[]{iPoolID});

		// 技能获得次数
		ST_LOTTERY_SKILL_ITEM kOutLotterySkillItem;
		TryGetLotterySkillItem(kUserAsset, iPoolID, out kOutLotterySkillItem);

		if (kObject.kCostAsset != null)
		{
			float lTempRabated = (iCount >= 5) ? m_iRabate : 1f;

			if (iCount == 1)
			{
				if ((kObject.kDiscountRatio != null)
					&& (kObject.kDiscountRatio.Count > 0)
					&& (kOutLotterySkillItem.DiscountCount < kObject.kDiscountRatio.Count))
				{
					lTempRabated *= kObject.kDiscountRatio[kOutLotterySkillItem.DiscountCount] * 0.01f;
				}

				// The discount window starts on the first discounted single draw and lasts
				// iDiscountDuring * 60000 ticks, and TryGetLotterySkillItem clears it once passed.
				if ((kObject.kDiscountRatio != null)
					&& (kObject.iDiscountDuring != 0)
					&& (kOutLotterySkillItem.DiscountCount == 0))
				{
					kOutLotterySkillItem.LastUpdateDiscountTime = TimerManager.Instance.Tick + kObject.iDiscountDuring * 60000;
				}

				// Every single draw is counted, even past the end of kDiscountRatio, after which
				// single draws get no discount.
				kOutLotterySkillItem.DiscountCount += 1;
			}

			for (int i = 0; i < kObject.kCostAsset.Count; i += 2)
			{
				float lCost = kObject.kCostAsset[i + 1] * lTempRabated;
				if (lCost > 0)
				{
					AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, kObject.kCostAsset[i], (int)lCost, true);
				}
			}
		}
		kOutLotterySkillItem.TotalAllowCount += 1;

		// 抽卡替换id
		if (kObject.iReplaceCount > 0)
		{
			kOutLotterySkillItem.ReplaceCount += 1;
			if (kOutLotterySkillItem.ReplaceCount >= kObject.iReplaceCount)
			{
				kOutLotterySkillItem.ReplaceCount = 0;
				// Only the replacement pool's odds are used here, and its costs and counters are
				// untouched.
				return RealLotteyDraw(kUserAsset, kObject.iReplaceID);
			}
		}
		return RealLotteyDraw(kUserAsset, kObject);
	}

	static public ST_ROLE_SKILL_ITEM RealLotteyDraw(UserAsset kUserAsset, int iPoolID)
	{
		Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
		if (kObject == null)
		{
			LoggerLib.Error(string.Format("配置缺失 Config_LotterySkillPool{0}", iPoolID));
			return null;
		}
		return RealLotteyDraw(kUserAsset, kObject);
	}

	/// <summary>
	/// Rolls 0 to 9999 and checks it first against the featured-skill ranges, then against the
	/// quality thresholds.
	/// </summary>
	static public ST_ROLE_SKILL_ITEM RealLotteyDraw(UserAsset kUserAsset, Config_LotterySkillPool_Object kObject)
	{
		int iProp = kUserAsset.m_kRandomSeed.Next(0, 10000);
		if (kObject.kSpecialSkillUpProp != null)
		{
			if (kObject.kSpecialSkillUpProp.Count % 2 != 0)
			{
				LoggerLib.Error(string.Format("配置错误 Config_LotterySkillPool kSpecialSkillUpProp{0}", kObject.iID));
				return null;
			}
			// kSpecialSkillUpProp holds pairs of skill ID and cumulative upper bound, so [501,
			// 100, 502, 300] gives 501 for rolls 0 to 99 and 502 for rolls 100 to 299.
			int lStart = 0;
			for (int i = 0; i < kObject.kSpecialSkillUpProp.Count; i += 2)
			{
				int lSkillID = kObject.kSpecialSkillUpProp[i];
				int lProp = kObject.kSpecialSkillUpProp[i+1];
				if ((iProp >= lStart) && (iProp < lProp))
				{
					return SkillItemsHelper.ExcuteGatherSkillItem(kUserAsset, lSkillID, 0, 0);
				}
				lStart = lProp;
			}
			// With no featured hit, a fresh roll decides the quality.
			iProp = kUserAsset.m_kRandomSeed.Next(0, 10000);
		}
		// Thresholds are compared with <= from Orange down, so they act as cumulative bounds and
		// must ascend. With Orange 100 and Purple 1000, roll 100 is Orange, roll 500 is Purple,
		// and a roll above iWhiteSkillProp gives Gray.
		if (iProp <= kObject.iOrangeSkillProp)
		{
			return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.Orange);
		}
		if (iProp <= kObject.iPurpleSkillProp)
		{
			return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.Purple);
		}
		if (iProp <= kObject.iBlueSkillProp)
		{
			return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.Blue);
		}
		if (iProp <= kObject.iGreenSkillProp)
		{
			return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.Green);
		}
		if (iProp <= kObject.iWhiteSkillProp)
		{
			return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.White);
		}
		return TryGetQuailtySkillItem(kUserAsset, FIGHT_SKILL_QUALITY.Gray);
	}

	/// <summary>
	/// Takes a 0 to 9999 roll modulo the list size to pick a skill of the given quality and gives
	/// it to the player. It returns null when no skill of that quality exists.
	/// </summary>
	public static ST_ROLE_SKILL_ITEM TryGetQuailtySkillItem(UserAsset kUserAsset, FIGHT_SKILL_QUALITY kQuailty)
	{
		List<int> kObjectList;
		if (!m_kQualitySkillDict.TryGetValue(kQuailty, out kObjectList))
		{
			LoggerLib.Error(string.Format("配置错误 没有{0}卡", kQuailty));
			return null;
		}
		int lRandomIndex = kUserAsset.m_kRandomSeed.Next(0, 10000) % kObjectList.Count;
		int lSkillID = kObjectList[lRandomIndex];
		return SkillItemsHelper.ExcuteGatherSkillItem(kUserAsset, lSkillID, 0, 0);
	}

	/// <summary>
	/// Per-card cost multiplier for batches of 5 or more.
	/// </summary>
	public static float m_iRabate = 0.95f;
}
