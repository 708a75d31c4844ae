using System;
using System.Collections.Generic;
using AutoGen;
using Protocol;
using Servers;
using Xunit;

/// <summary>
/// The main menu's progress jobs, through its buttons and screens, against the stand-in servers in
/// their own process. The role is one past the first-run guides: its first login makes it, and it
/// comes back to a main menu with nothing over it.
/// </summary>
[Collection("Engine")]
public class ProgressTests : IDisposable
{
    const string NAME = "progress1";
    const string PASSWORD = "secret12";
    readonly GameSession m_kGame = new GameSession();

    public void Dispose()
    {
        m_kGame.Dispose();
        // The next test's game is a new program: the tabbed screens' static selection, left on a
        // screen that went with this one, starts empty.
        UIMainTask.m_kCurrentSelectButton = null;
        UIJiangHuHaoXia.m_kCurrentSelectButton = null;
    }

    static ST_ROLE_DETAILED_DATA ClientRole => UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;

    /// <summary> The role as the servers last saved it. </summary>
    ST_ROLE_DETAILED_DATA ServerRole
    {
        get
        {
            AccountStore kStore = m_kGame.Store;
            return kStore.GetRole(kStore.GetAccount(NAME).RoleID).DetailedData;
        }
    }

    static long Count(ST_ROLE_DETAILED_DATA kData, int iAssetID)
    {
        kData.AssetItemMap.TryGetValue(iAssetID, out long iCount);
        return iCount;
    }

    /// <summary>
    /// The first login makes the role and sends what the client asks for on entering; then, with the
    /// servers down, the role is given the first-run guides as done (and kSeed's data), the client
    /// remembers its greeting as seen, and the role logs in again, last seen iDaysAway days before.
    /// </summary>
    void EnterMainPastTheGuides(Action<ST_ROLE_DETAILED_DATA> kSeed = null, int iDaysAway = 0)
    {
        m_kGame.EnterMain(NAME, PASSWORD);
        Assert.True(GameSession.RunUntil(() => ClientRole.UnLockBiographiesList.Count > 0));
        GameSession.RunFrames(10);
        int iCharacterID = UserManager.Instance.CharacterID;
        m_kGame.EndApp();
        m_kGame.StopServers();

        AccountStore kStore = m_kGame.Store;
        Role kRole = kStore.GetRole(kStore.GetAccount(NAME).RoleID);
        kRole.LastLoginTime -= iDaysAway * Common.TimerManager.DAYTICK;
        ST_ROLE_DETAILED_DATA kData = kRole.DetailedData;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        kSeed?.Invoke(kData);
        kStore.Save();
        if (!LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Contains(iCharacterID))
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(iCharacterID);

        m_kGame.EnterMain(NAME, PASSWORD);
    }

    /// <summary> The day's sign-in window opens by itself on entering; the player closes it. </summary>
    void CloseTheSignIn()
    {
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainSignIn") && ClientRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList[0]));
        GameSession.Click("UIMainSignIn", "Button_Close");
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UIMainSignIn")));
    }

    [Fact]
    public void TheDaysSignInIsTakenOnEnteringTheMainMenu()
    {
        // The first day's row: 1001 gives 5000 of 101.
        long iBefore = 0;
        EnterMainPastTheGuides(d => iBefore = Count(d, 101));
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainSignIn") && ClientRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList[0]), UnityEngine.EngineHost.Dump());
        Assert.Equal(iBefore + 5000, Count(ClientRole, 101));
        Assert.True(ServerRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList[0]);
        Assert.Equal(Count(ServerRole, 101), Count(ClientRole, 101));

        // Opened again from its button, it asks once more and the server refuses with its reason:
        // nothing is added.
        GameSession.Click("UIMainSignIn", "Button_Close");
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UIMainSignIn")));
        GameSession.Click("UIMainMenu", "Button_DailySigin");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainSignIn") && UnityEngine.EngineHost.Dump().Contains("\"奖励不可领取\"")));
        Assert.Equal(iBefore + 5000, Count(ClientRole, 101));
        Assert.Equal(iBefore + 5000, Count(ServerRole, 101));
    }

    [Fact]
    public void TheLoginDaysTaskRewardIsAcceptedOnceAndAddedToTheAssets()
    {
        EnterMainPastTheGuides();
        CloseTheSignIn();
        // 1001 (登录游戏) was finished by the day's first login.
        Config_TaskDaily_Object kTask = Config_TaskDaily.Instance.Get(1001);
        var kBefore = new Dictionary<int, long>();
        foreach (var kv in kTask.kRewards) kBefore[kv.Key] = Count(ClientRole, kv.Key);

        GameSession.Click("UIMainMenu", "Button_Task");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainTask")));
        // Only finished tasks show their accept button.
        GameSession.Click("UIMainTask", "Button_ReceiveRewards", "领取");
        Assert.True(GameSession.RunUntil(() => ClientRole.DailyTaskInfo.DailyTaskMap[1001].IsAccept), UnityEngine.EngineHost.Dump());
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"已领取\"")));
        Assert.Equal(kTask.iScore, ClientRole.DailyTaskInfo.TotalScore);
        foreach (var kv in kTask.kRewards)
            Assert.True(Count(ClientRole, kv.Key) >= kBefore[kv.Key] + kv.Value, kv.Key.ToString());
        foreach (var kv in kTask.kRewards)
            Assert.Equal(Count(ClientRole, kv.Key), Count(ServerRole, kv.Key));
        Assert.True(ServerRole.DailyTaskInfo.DailyTaskMap[1001].IsAccept);

        // The second click is refused on the client, which says so, and the same request sent
        // anyway is refused by the server: nothing more is given on either side.
        var kAssets = new Dictionary<int, long>(ServerRole.AssetItemMap);
        GameSession.Click("UIMainTask", "Button_ReceiveRewards", "已领取");
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"已领取奖励\"")));
        new Client2GameServer_ReqAcceptDailyTaskReward_Sender { m_kMessage = { TaskID = 1001 } }.Send(NetHelper.GetGameServerSession());
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"未知错误\"")));
        Assert.Equal(kAssets, new Dictionary<int, long>(ServerRole.AssetItemMap));
        Assert.Equal(kTask.iScore, ServerRole.DailyTaskInfo.TotalScore);
        foreach (var kv in kTask.kRewards)
            Assert.Equal(kAssets[kv.Key], Count(ClientRole, kv.Key));
    }

    [Fact]
    public void TheDaysActivityChestIsOpenedAtItsScore()
    {
        // 1002 (three games, 10 activity) was played out too: with the login's 10 that makes the
        // 20 the first chest (500 of 101, 10 of 102) asks.
        EnterMainPastTheGuides(d => d.DailyTaskInfo.DailyTaskMap[1002] = new ST_DAILY_TASK_ITEM { Count = 3, IsComplete = true });
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_Task");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainTask")));
        string kChests = GameSession.PathOf("UIMainTask", "Content_Button");
        // Short of its score, the second chest only shows what it holds.
        Assert.True(UnityEngine.EngineHost.Click(kChests + "/Child1/Child0"));
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("需要<color=#EF8F86>40</color>活跃度开启")));
        GameSession.Click("UISubMainTask_Preview", "Button_Close");
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UISubMainTask_Preview")));

        GameSession.Click("UIMainTask", "Button_ReceiveRewards", "领取");
        Assert.True(GameSession.RunUntil(() => ClientRole.DailyTaskInfo.TotalScore == 10));
        GameSession.Click("UIMainTask", "Button_ReceiveRewards", "领取");
        Assert.True(GameSession.RunUntil(() => ClientRole.DailyTaskInfo.TotalScore == 20));
        long iGold = Count(ClientRole, 101), iDiamond = Count(ClientRole, 102);
        Assert.True(UnityEngine.EngineHost.Click(kChests + "/Child0/Child0"));

        Assert.True(GameSession.RunUntil(() => ClientRole.DailyTaskInfo.AccpetRewardList.Contains(1)), UnityEngine.EngineHost.Dump());
        Assert.Equal(iGold + 500, Count(ClientRole, 101));
        Assert.Equal(iDiamond + 10, Count(ClientRole, 102));
        Assert.Contains(1, ServerRole.DailyTaskInfo.AccpetRewardList);
        Assert.Equal(iGold + 500, Count(ServerRole, 101));
        Assert.Contains("Child0 [button disabled]", UnityEngine.EngineHost.Dump());
    }

    [Fact]
    public void AFinishedSeasonTasksRewardIsAccepted()
    {
        // 武林大会I (1001: one game, 2 season activity, 2000 of 101) was played.
        EnterMainPastTheGuides(d => d.SeasonTaskInfo.SesaonTaskMap[1001] = new ST_SEASON_TASK_ITEM { Count = 1, IsComplete = true });
        CloseTheSignIn();
        long iGold = Count(ClientRole, 101);
        GameSession.Click("UIMainMenu", "Button_Task");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainTask")));
        GameSession.Click("UIMainTask", "UISub_Button_Option", "赛季任务");
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"赛季活跃度：\"")));
        GameSession.Click("UIMainTask", "Button_ReceiveRewards", "领取");

        Assert.True(GameSession.RunUntil(() => ClientRole.SeasonTaskInfo.TotalScore == 2), UnityEngine.EngineHost.Dump());
        Assert.Equal(iGold + 2000, Count(ClientRole, 101));
        Assert.True(ServerRole.SeasonTaskInfo.SesaonTaskMap[1001].IsAccept);
        Assert.Equal(2, ServerRole.SeasonTaskInfo.TotalScore);
        Assert.Equal(iGold + 2000, Count(ServerRole, 101));
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"已领取\"")));
    }

    [Fact]
    public void AWeekTaskBegunBeforeThisWeeksMondayIsReset()
    {
        // Last seen on the Sunday before this week's Monday, two of 排位赛's (1002) three games played.
        EnterMainPastTheGuides(d => d.SeasonPassPermitInfo.WeekTaskMap[1002] = new ST_SEASON_TASK_ITEM { Count = 2 },
            iDaysAway: ((int)DateTime.UtcNow.DayOfWeek + 6) % 7 + 1);
        Assert.False(ClientRole.SeasonPassPermitInfo.WeekTaskMap.ContainsKey(1002));
        Assert.False(ServerRole.SeasonPassPermitInfo.WeekTaskMap.ContainsKey(1002));
    }

    [Fact]
    public void TheDayAndWeekdayOfALocalTickAreItsOwnEastOfUtc()
    {
        // A device in China (UTC+8) at 23:30 on Monday 1 January 2024 by its own clock, as Start takes it.
        string kOldZone = Environment.GetEnvironmentVariable("TZ");
        long iOldTick = Common.TimerManager.Instance.Tick;
        Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
        TimeZoneInfo.ClearCachedData();
        try
        {
            Assert.Equal(TimeSpan.FromHours(8), TimeZoneInfo.Local.BaseUtcOffset);
            long iTick = new DateTime(2024, 1, 1, 23, 30, 0).Ticks / 10000;
            Common.TimerManager.Instance.Tick = iTick;
            Assert.Equal(1, Common.TimerManager.Instance.Day);
            Assert.Equal(DayOfWeek.Monday, Common.TimerManager.Instance.Week);
            // The lottery's daily count: 00:30 is the next day, 01:00 is the same day as 23:00.
            Assert.False(Common.TimerManager.Instance.IsSameDay(iTick, iTick + Common.TimerManager.HOURTICK));
            Assert.True(Common.TimerManager.Instance.IsSameDay(iTick - 22 * Common.TimerManager.HOURTICK - 30 * Common.TimerManager.MINUTETICK, iTick - 30 * Common.TimerManager.MINUTETICK));
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", kOldZone);
            TimeZoneInfo.ClearCachedData();
            Common.TimerManager.Instance.Tick = iOldTick;
        }
    }

    [Fact]
    public void AReachedAchievementsRewardIsAccepted()
    {
        EnterMainPastTheGuides();
        CloseTheSignIn();
        // Of 江湖常客 (1001, 1002, 1003), 1001 (初入江湖, 500 of 101) is reached by the first login.
        Config_Achievement_Object kAchievement = Config_Achievement.Instance.Get(1);
        long iBefore = Count(ClientRole, 101);
        GameSession.Click("UIMainMenu", "Button_Acc");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainAchievement")));
        GameSession.Click("UIMainAchievement", "Toggle_NormalAchievement");
        // The normal tab hides my achievements' showcase.
        Assert.Null(GameSession.PathOf("UIMainAchievement", "Panel_AchieveGroup"));
        GameSession.Click("UIMainAchievement", "Button_BK", kAchievement.kName);

        Assert.True(GameSession.RunUntil(() => AchievementManager.Instance.m_kAchiItemDict[1001].IsAcceptReward), UnityEngine.EngineHost.Dump());
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"初入江湖\"")));
        Assert.Equal(iBefore + 500, Count(ClientRole, 101));
        Assert.True(ServerRole.RoleAchievementItemDict[1001].IsAcceptReward);
        Assert.Equal(iBefore + 500, Count(ServerRole, 101));
        // The ones not reached stay as they were.
        Assert.False(ServerRole.RoleAchievementItemDict[1002].IsAcceptReward);
    }

    [Fact]
    public void TheLoginStreakIsTheLongestRunOfDays()
    {
        // Two runs of two days, the newer ended two days ago: 日日不辍 (1003, three days in a row) stays unreached.
        int iToday = Common.TimerManager.Instance.TimeGetDay;
        EnterMainPastTheGuides(d =>
        {
            d.LoginDateList.Clear();
            d.LoginDateList.Add(new[] { iToday - 2, iToday - 3, iToday - 5, iToday - 6 });
        }, iDaysAway: 1);
        Assert.Equal(2, ServerRole.RoleAchievementItemDict[1003].ReachCount);
        Assert.Equal(2, ClientRole.RoleAchievementItemDict[1003].ReachCount);
    }

    [Fact]
    public void AnAchievementIsChosenForTheFirstShownPlace()
    {
        EnterMainPastTheGuides();
        CloseTheSignIn();
        Config_Achievement_Object kAchievement = Config_Achievement.Instance.Get(1);
        GameSession.Click("UIMainMenu", "Button_Acc");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainAchievement")));
        // The six shown places are blank; the first is clicked, and an achievement with progress
        // chosen for it.
        Assert.True(UnityEngine.EngineHost.Click(GameSession.PathOf("UIMainAchievement", "Panel_AchieveGroup") + "/UISubAchievementListIconFrame/Button_BK"));
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UISubAchievement_SelectShow")));
        GameSession.Click("UISubAchievement_SelectShow", "Button_BK", kAchievement.kName);

        Assert.True(GameSession.RunUntil(() => ClientRole.ShowAchieveList.Count == 6 && ClientRole.ShowAchieveList[0] == kAchievement.iID), UnityEngine.EngineHost.Dump());
        Assert.Equal(kAchievement.iID, ServerRole.ShowAchieveList[0]);
        Assert.False(GameSession.IsOpen("UISubAchievement_SelectShow"));
        Assert.Equal(kAchievement.kName, GameSession.Find(UnityEngine.GameObject.Find(GameSession.PathOf("UIMainAchievement", "Panel_AchieveGroup")).transform, "Text_Name").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void TheRankListShowsTheRoles()
    {
        EnterMainPastTheGuides();
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_RankingList");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainRankList")));
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"我的排名：1\"")), UnityEngine.EngineHost.Dump());
        Assert.Contains("\"" + UserManager.Instance.m_kUserAsset.m_kRoleName + "\"", UnityEngine.EngineHost.Dump());
    }

    [Fact]
    public void ASeasonPassRewardIsAccepted()
    {
        // The score of two weeks' tasks: level 1's reward is reached.
        EnterMainPastTheGuides(d => d.SeasonPassPermitInfo.TotalScore = 1000);
        CloseTheSignIn();
        long iBefore = Count(ClientRole, 101);
        GameSession.Click("UIMainMenu", "Button_JiangHuHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIJiangHuHaoXia")));
        GameSession.Click("UIJiangHuHaoXia", "Button_ReceivAllAward");

        // Level 1 gives 15000 of 101 to every pass.
        Assert.True(GameSession.RunUntil(() => Count(ClientRole, 101) == iBefore + 15000), UnityEngine.EngineHost.Dump());
        Assert.Equal(iBefore + 15000, Count(ServerRole, 101));
        // With it, 10000 of 101 were gained in all: 积少成多, of 富甲一方, is reached and shown.
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIAchievementGather") && UnityEngine.EngineHost.Dump().Contains("\"富甲一方\"")));
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("Button_ReceivAllAward")));
    }

    [Fact]
    public void ASeasonPassLevelIsBoughtWithYuFu()
    {
        // A level is 1000 exp, at 60 玉符 (asset 1) the 1000.
        EnterMainPastTheGuides(d => d.AssetItemMap[1] = 100);
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_JiangHuHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIJiangHuHaoXia")));
        GameSession.Click("UIJiangHuHaoXia", "Button_BuyLevel");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UISubJiangHuHaoXia_BuyExp")));
        Assert.Contains("\"60\"", UnityEngine.EngineHost.Dump());
        GameSession.Click("UISubJiangHuHaoXia_BuyExp", "Button_EnterBuy");

        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("购买成功，侠客令等级达到1级")), UnityEngine.EngineHost.Dump());
        Assert.Equal(1000, ClientRole.SeasonPassPermitInfo.TotalScore);
        Assert.Equal(40, Count(ClientRole, 1));
        Assert.Equal(1000, ServerRole.SeasonPassPermitInfo.TotalScore);
        Assert.Equal(40, Count(ServerRole, 1));
    }

    [Fact]
    public void TheTasksShowTheSeasonPassLevel100WithItsTens()
    {
        // The last level's score: level 100, whose tens digit is a zero.
        EnterMainPastTheGuides(d => d.SeasonPassPermitInfo.TotalScore = 100000);
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_JiangHuHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIJiangHuHaoXia")));
        GameSession.Click("UIJiangHuHaoXia", "UISub_Button_Option", "任务");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("Image_XiaYiNum2")));
        Assert.True(GameSession.IsOpen("Image_XiaYiNum1"));
    }

    [Fact]
    public void TheSeasonPassIsBoughtWithYuFu()
    {
        // The running season's pass costs 388 玉符.
        EnterMainPastTheGuides(d => d.AssetItemMap[1] = 400);
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_JiangHuHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIJiangHuHaoXia")));
        GameSession.Click("UIJiangHuHaoXia", "Button_BuyHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UISubJiangHuHaoXia_BuyVip")));
        GameSession.Click("UISubJiangHuHaoXia_BuyVip", "Button_EnterBuyVip");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UICommon_MessageBox")));
        GameSession.Click("UICommon_MessageBox", "Button_Enter");

        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UISubJiangHuHaoXia_BuyVip")), UnityEngine.EngineHost.Dump());
        Assert.True(ClientRole.SeasonPassPermitInfo.IsVip);
        Assert.Equal(12, Count(ClientRole, 1));
        Assert.True(ServerRole.SeasonPassPermitInfo.IsVip);
        Assert.Equal(12, Count(ServerRole, 1));
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("Button_BuyHaoXia")));
    }

    [Fact]
    public void ThePassIsNotSoldWithoutTheYuFu()
    {
        EnterMainPastTheGuides(d => d.AssetItemMap[1] = 100);
        CloseTheSignIn();
        GameSession.Click("UIMainMenu", "Button_JiangHuHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIJiangHuHaoXia")));
        GameSession.Click("UIJiangHuHaoXia", "Button_BuyHaoXia");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UISubJiangHuHaoXia_BuyVip")));
        GameSession.Click("UISubJiangHuHaoXia_BuyVip", "Button_EnterBuyVip");
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"您的玉符不足\"")));
        Assert.False(GameSession.IsOpen("UICommon_MessageBox"));

        // Asked anyway, the server says no and takes nothing.
        new Client2GameServer_ReqBuySeasonPassPermitVIP_Sender { m_kMessage = { Type = (int)SeasonPassPermitType.Ordinary } }.Send(NetHelper.GetGameServerSession());
        GameSession.RunFrames(30);
        Assert.False(ServerRole.SeasonPassPermitInfo.IsVip);
        Assert.Equal(100, Count(ServerRole, 1));
        Assert.False(ClientRole.SeasonPassPermitInfo.IsVip);
    }

    [Fact]
    public void ARoleOfAnEndedSeasonStartsTheRunningOneWithTheDaysSignIn()
    {
        // Last seen yesterday in season 1, with pass score and a week of sign-ins.
        EnterMainPastTheGuides(d =>
        {
            d.JiangHuSeasonIndex = 1;
            d.SeasonPassPermitInfo.TotalScore = 1000;
            d.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Add(new[] { true, true, true, true, true, true });
        }, iDaysAway: 1);
        CloseTheSignIn();

        int iSeason = ServerSettings.Load().Season;
        Assert.Equal(iSeason, ClientRole.JiangHuSeasonIndex);
        Assert.Equal(0, ClientRole.SeasonPassPermitInfo.TotalScore);
        Assert.Equal(iSeason, ServerRole.JiangHuSeasonIndex);
        Assert.Equal(0, ServerRole.SeasonPassPermitInfo.TotalScore);
        // The new season's first day, signed in.
        Assert.Equal(new[] { true }, ServerRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList);
        Assert.Equal(new[] { true }, ClientRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList);
    }

    [Fact]
    public void ABiographyIsUnlockedForItsPriceAndItsStoryPlaysToTheEnd()
    {
        EnterMainPastTheGuides();
        CloseTheSignIn();
        // 1001, the free first chapter of 侠客传, was unlocked on entering and gave its 500 of 101;
        // 1002 costs 1000 of 101 and gives 20 of 102.
        Config_Biographies_Object kChapter = Config_Biographies.Instance.Get(1002);
        Assert.Contains(1001, ServerRole.UnLockBiographiesList);
        Assert.Contains(1001, ClientRole.UnLockBiographiesList);
        long iGold = Count(ClientRole, 101);

        GameSession.Click("UIMainMenu", "Button_Biography");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainBiography")));
        Assert.Contains("\"1/2\"", UnityEngine.EngineHost.Dump());
        GameSession.Click("UIMainBiography", "UIMainBiography_Menu", kChapter.kTitle);
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainBiography_Detail")));
        GameSession.Click("UIMainBiography_Detail", "Button_Lock", kChapter.kName);
        Assert.True(GameSession.RunUntil(() => ClientRole.UnLockBiographiesList.Contains(1002)));
        Assert.Contains(1002, ServerRole.UnLockBiographiesList);
        Assert.Equal(iGold - 1000, Count(ClientRole, 101));
        Assert.Equal(iGold - 1000, Count(ServerRole, 101));
        Assert.Equal(20, Count(ServerRole, 102));
        GameSession.Click("UIMainBiography_Detail", "UIMainBiography_Detail_Item", kChapter.kName);
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIMainBiography_Explain")));

        // The story is written out until the whole of it shows.
        Assert.True(GameSession.RunUntil(() => UnityEngine.EngineHost.Dump().Contains("\"" + kChapter.kContent + "\"")), UnityEngine.EngineHost.Dump());
        GameSession.Click("UIMainBiography_Explain", "Button_Close");
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UIMainBiography_Explain")));
    }
}
