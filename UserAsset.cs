/*
 * Keeps one role's live session state next to its detailed persisted data, and applies time-driven
 * upkeep to that data: login-day records, online-minute counting, strength regeneration, daily and
 * weekly resets, and season rollover. Callers pass the current tick into the Check and Update
 * methods. CheckUpdateLogicDayTick runs the daily chain at most once per logic day, and it alone
 * calls the daily and weekly reset methods. Achievement, task and asset-item bookkeeping is
 * delegated to helper classes, and each helper receives this object.
 */
using System;
using System.Collections.Generic;
using Protocol;
public class UserAsset
{
    public const int MAX_ADVENTURE_COUNT = 5;
    /// <summary>
    /// Strength is regained at one point per 360000 ticks elapsed since PreStrengthRecoverTime.
    /// </summary>
    public const int RECOVERY_STRENTH_TIME = 360000;
    public const int MAX_SHOWSKILL_COUNT = 5;
    public long m_iSessionID;
    public long m_iRoleID;
    public string m_kRoleName;
    public long m_iLastLoginTime;
    public long m_iLastHeartRltBeatTime;
    public long m_iRoomID;
    public long m_iFightLogicID;
    public long m_iFightWatchLogicID;
    public long _startMatchTick;
    public ST_ROLE_DETAILED_DATA m_kRoleDetailedData;
    public Random m_kRandomSeed;
    /// <summary>
    /// Ticks of heartbeat time not yet turned into a whole counted minute.
    /// </summary>
    long m_iCacheAccumulateLoginTime;
    public long m_iNextLogicDayTick;
    /// <summary>
    /// A value of zero or less means not yet computed.
    /// </summary>
    int m_iScoreRaceRank;
    /// <summary>
    /// Returns the larger of the fight and watch ids, so a zero in one field yields the other.
    /// </summary>
    public long InFightLogicId
    {
        get { return Math.Max(m_iFightLogicID, m_iFightWatchLogicID); }
    }

    public int JiangHuSeasonIndex
    {
        get
        {
            return m_kRoleDetailedData.JiangHuSeasonIndex;
        }
    }

    public int ScoreRaceRank
    {
        get { 
            // Any positive value is treated as cached; setting 0 forces the next read to recompute
            // it from ScoreRaceRankScore.
            if (m_iScoreRaceRank > 0)
            {
                return m_iScoreRaceRank;
            }

            m_iScoreRaceRank = ScoreRaceHelper.CalScoreRaceRank(m_kRoleDetailedData.ScoreRaceRankScore);
            return m_iScoreRaceRank;
        }
        set { m_iScoreRaceRank = value; }
    }

    public void CheckLoginDataList()
    {
        int iLoginDayRecord = Common.TimerManager.Instance.TimeGetDay;
        // Index 0 holds the newest day, so a second call on the same day adds nothing and fires no
        // achievements.
        if (m_kRoleDetailedData.LoginDateList.Count <= 0 || m_kRoleDetailedData.LoginDateList[0] != iLoginDayRecord)
        {
            m_kRoleDetailedData.LoginDateList.Insert(0,iLoginDayRecord);
            AchievementHelper.ExcuteAccumulateLoginDate(this);
            AchievementHelper.ExcuteStreakLoginDate(this);
        }
    }

    public void UpdateJiangHuDayInfo()
    {
        m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount = UserAsset.MAX_ADVENTURE_COUNT;
        m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillCount = UserAsset.MAX_SHOWSKILL_COUNT;
        m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo = null;
        m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillInfo = null;
        m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BuyStrengthCount = 0;
        AssetItemsHelper.CheckResetAssetItemIsFull(this);
        // Adds one sign-in slot per logic day, starting unsigned.
        m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Add(false);
    }
    
    public void ResetTodayAccumulateLoginTime()
    {
        m_kRoleDetailedData.TodayAccumulateLoginTime = 0;
    }

    public void ResetDailyTask()
    {
        m_kRoleDetailedData.DailyTaskInfo.AccpetRewardList.Clear();
        m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap.Clear();
        m_kRoleDetailedData.DailyTaskInfo.TotalScore = 0;
    }
    
    public void ResetWeekTask()
    {
        m_kRoleDetailedData.SeasonPassPermitInfo.WeekTaskMap.Clear();
    }

    public void UpdateCacheAccumulateLoginTime(long iCurrentTime,long iLastHeartRltBeatTime)
    {
        // A zero previous heartbeat gives no baseline to measure from, so nothing is counted.
        if (iLastHeartRltBeatTime == 0)
        {
            return;
        }

        long iDeltaTime = iCurrentTime - iLastHeartRltBeatTime;
        m_iCacheAccumulateLoginTime += iDeltaTime;
        // At most one minute is counted per call and the rest carries over: a cache of 150000
        // counts one minute and keeps 90000 for later calls.
        if (m_iCacheAccumulateLoginTime < 60000)
        {
            return;
        }
        m_kRoleDetailedData.AccumulateLoginTime += 1;
        m_kRoleDetailedData.TodayAccumulateLoginTime += 1;
        m_iCacheAccumulateLoginTime -= 60000;
        AchievementHelper.ExcuteAccumulateLoginTime(this);
    }

    public void CheckRecoveryStrength(long iCurrentTime)
    {
        // On the first check, the recovery clock starts now and strength is granted its configured
        // initial count.
        if (m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime == 0)
        {
            m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime = iCurrentTime;
            AssetItemsHelper.ExcuteAddAssetItemCount(this, AssetItemsHelper.m_iStrength, Config_AssetItem.Instance.Get(AssetItemsHelper.m_iStrength).iInitCount, false);
            return;
        }

        if (m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime + RECOVERY_STRENTH_TIME > iCurrentTime)
        {
            return;
        }

        // Example: last recovery 1000000, now 1800000 gives 800000 / 360000 = 2 points.
        int iActuralRecovery = (int)((iCurrentTime - m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime) / RECOVERY_STRENTH_TIME);
        if (AssetItemsHelper.GetAssetItemCount(this, AssetItemsHelper.m_iStrength) + iActuralRecovery >= AssetItemsHelper.GetAssetItemMaxCount(AssetItemsHelper.m_iStrength))
        {
            // Reaching the maximum restarts the clock at now and drops the partial interval.
            m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime = iCurrentTime;
        }
        else
        {
            // Otherwise the clock advances only by whole intervals: 1000000 + 720000 = 1720000,
            // keeping 80000 toward the next point.
            m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime += (RECOVERY_STRENTH_TIME * iActuralRecovery);
        }

        AssetItemsHelper.ExcuteAddAssetItemCount(this, AssetItemsHelper.m_iStrength, iActuralRecovery, false);
    }
    
    public void CheckUpdateLogicDayTick(long iCurrentTime)
    {
        if (m_iNextLogicDayTick> iCurrentTime)
        {
            return;
        }

        // Must be read before m_iNextLogicDayTick is overwritten below, since it measures the gap
        // from the passed boundary.
        DateTime lastDataTime = Common.TimerManager.TickToDataTime(m_iNextLogicDayTick);
        DateTime currentDateTime = Common.TimerManager.TickToDataTime(iCurrentTime);
        TimeSpan timeSpan = currentDateTime - lastDataTime;
        
        m_iNextLogicDayTick = Common.TimerManager.Instance.GetLastLoginNextLogicTick(iCurrentTime);
        
        CheckLoginDataList();
        UpdateJiangHuDayInfo();
        ResetTodayAccumulateLoginTime();
        ResetDailyTask();

        // A weekday before the boundary's own (Monday as 1 up to Sunday as 7), a boundary on a
        // Monday, or a gap of seven days or more, means a week boundary was crossed.
        if (DayOfWeekToInt(currentDateTime.DayOfWeek) <= (DayOfWeekToInt(lastDataTime.DayOfWeek) + 5) % 7 + 1 || timeSpan.TotalDays>=7)
        {
            ResetWeekTask();
        }

        TaskHelper.ExecuteTask(this, TaskType.LoginGame);
    }

    int DayOfWeekToInt(DayOfWeek dayOfWeek)
    {
        // DayOfWeek numbers Sunday as 0, so it is moved to 7 to give Monday 1 through Sunday 7.
        if (dayOfWeek == DayOfWeek.Sunday)
        {
            return 7;
        }

        return  (int)dayOfWeek;
    }

    public void CheckJiangHuSeasonAdd(int iServerSeasonIndex)
    {
        // The rollover runs only when the stored season differs from the server's.
        if (JiangHuSeasonIndex == iServerSeasonIndex)
        {
            return;
        }

        m_kRoleDetailedData.JiangHuInfo = new ST_ROLE_DETAILED_DATA_JIANGHU_INFO();
        m_kRoleDetailedData.SeasonTaskInfo = new ST_SEASON_TASK_INFO();

        AssetItemsHelper.JiangHuSeasonInit(this, AssetItemsHelper.m_iGold, Config_AssetItem.Instance.Get(AssetItemsHelper.m_iGold).iInitCount);
        AssetItemsHelper.JiangHuSeasonInit(this, AssetItemsHelper.m_iSkillPieces, Config_AssetItem.Instance.Get(AssetItemsHelper.m_iSkillPieces).iInitCount);
        AssetItemsHelper.JiangHuSeasonInit(this, AssetItemsHelper.m_iJiTui, Config_AssetItem.Instance.Get(AssetItemsHelper.m_iJiTui).iInitCount);
        AssetItemsHelper.JiangHuSeasonInit(this, AssetItemsHelper.m_iStrength, Config_AssetItem.Instance.Get(AssetItemsHelper.m_iStrength).iInitCount);

        foreach (KeyValuePair<long,ST_ROLE_SKILL_ITEM> pair in m_kRoleDetailedData.SkillItemMap)
        {
            pair.Value.Level = 0;
        }
        m_kRoleDetailedData.SeasonPassPermitInfo.AccpetVIPRewardList.Clear();
        m_kRoleDetailedData.SeasonPassPermitInfo.AccpetRewardList.Clear();
        m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore = 0;
        
        // Rank score keeps 75 percent, truncated: 999 becomes 749.
        m_kRoleDetailedData.ScoreRaceRankScore = (int)(m_kRoleDetailedData.ScoreRaceRankScore * 0.75f);
        UserHelper.FillRoleInfo(m_kRoleDetailedData);
        
        // Written last, so an exception in an earlier step leaves the indices unequal and the
        // rollover runs again on the next call.
        m_kRoleDetailedData.JiangHuSeasonIndex = iServerSeasonIndex;
    }
}
