using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AutoGen;
using Common;
using Google.Protobuf.Collections;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu's progress jobs: the client's senders and handlers, as its screens call them,
/// against the stand-in game server run in the same process. The role enters the game through the
/// client's NetManager with a session the login server would hand out.
/// </summary>
[Collection("Engine")]
public class ProgressTests : IDisposable
{
    readonly ServerHost m_kServers;
    readonly GameObject m_kApp;
    readonly Account m_kAccount;

    public ProgressTests()
    {
        string kFolder = Path.Combine(Path.GetTempPath(), "ProgressTests_" + Guid.NewGuid().ToString("N"));
        EngineHost.DataFolder = kFolder;
        m_kApp = new GameObject("App");
        UIManager.Instance.Start();
        foreach (string kBundle in new[] { "uiprefab", "audio", "DynUI_Common", "DynUI_Utility" })
            BundleManager.Instance.LoadOneBundle(kBundle);
        AchievementManager.Instance.Start();
        AssetItemManager.Instance.Start();

        ServerSettings kSettings = ServerSettings.Load();
        kSettings.DataFile = Path.Combine(kFolder, "accounts.json");
        // Only the game gateway is needed, on a port of its own.
        System.Net.Sockets.TcpListener kFree = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        kFree.Start();
        kSettings.GameGatewayPort = ((System.Net.IPEndPoint)kFree.LocalEndpoint).Port;
        kFree.Stop();
        m_kServers = new ServerHost(kSettings);
        m_kServers.m_kGameGateway.Start(NetworkHelper.ToIPEndPoint(kSettings.GameGatewayIP, kSettings.GameGatewayPort));

        m_kAccount = m_kServers.m_kStore.AddAccount("progress1", "secret12", ACCOUNT_TYPE.AtUsername);
        m_kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        UserManager.Instance.Start();
        NetManager.Instance.ConnectGameGateway(kSettings.GameGatewayIP, kSettings.GameGatewayPort, m_kAccount.LoginSessionID, m_kAccount.RoleID);
        Assert.True(RunUntil(() => NetManager.Instance.m_iGameSessionID == m_kAccount.GameSessionID && m_kAccount.GameSessionID != 0));
        int iCharacterID = new List<int>(Config_PlayerCharacter.Instance.m_kAllObject.Keys)[0];
        new Client2GameServer_ReqCreatorRole_Sender { m_kMessage = { RoleName = "侠客", CharacterID = iCharacterID } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => UserManager.Instance.m_bIsInit));
    }

    public void Dispose()
    {
        NetManager.Instance.End();
        m_kServers.Stop();
        UIManager.Instance.TryClear();
        UnityEngine.Object.DestroyImmediate(m_kApp);
    }

    /// <summary> Runs the servers and the client's link until the check passes; false after 10 s. </summary>
    bool RunUntil(Func<bool> kCheck)
    {
        DateTime kEnd = DateTime.Now.AddSeconds(10);
        while (DateTime.Now < kEnd)
        {
            m_kServers.m_kGameGateway.Update();
            NetManager.Instance.NetworkACGameGateway?.Update();
            if (kCheck()) return true;
            Thread.Sleep(2);
        }
        return false;
    }

    /// <summary> Runs until the server has answered everything sent so far. </summary>
    void RunAWhile()
    {
        DateTime kEnd = DateTime.Now.AddMilliseconds(300);
        RunUntil(() => DateTime.Now > kEnd);
    }

    Role ServerRole => m_kServers.m_kStore.GetRole(m_kAccount.RoleID);
    static ST_ROLE_DETAILED_DATA ClientRole => UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;

    static long Count(ST_ROLE_DETAILED_DATA kData, int iAssetID)
    {
        kData.AssetItemMap.TryGetValue(iAssetID, out long iCount);
        return iCount;
    }

    /// <summary> The same day's second login: the server sends the role as it now holds it. </summary>
    void LoginAgain()
    {
        m_kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        long iOldSession = m_kAccount.GameSessionID;
        new Client2GameServer_ReqLogin_Sender { m_kMessage = { RoleID = m_kAccount.RoleID, SessionID = m_kAccount.LoginSessionID } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => NetManager.Instance.m_iGameSessionID == m_kAccount.GameSessionID && m_kAccount.GameSessionID != iOldSession));
    }

    [Fact]
    public void TheLoginDaysTaskRewardIsAcceptedOnceAndAddedToTheAssets()
    {
        // 1001 (登录游戏) is finished by the day's first login, on the client and on the server.
        Config_TaskDaily_Object kTask = Config_TaskDaily.Instance.Get(1001);
        Assert.True(ClientRole.DailyTaskInfo.DailyTaskMap[1001].IsComplete);
        Assert.True(ServerRole.DetailedData.DailyTaskInfo.DailyTaskMap[1001].IsComplete);
        var kBefore = new Dictionary<int, long>();
        foreach (var kv in kTask.kRewards) kBefore[kv.Key] = Count(ClientRole, kv.Key);

        new Client2GameServer_ReqAcceptDailyTaskReward_Sender { m_kMessage = { TaskID = 1001 } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => ClientRole.DailyTaskInfo.TotalScore == kTask.iScore));
        // The reward is added (the activity gained may add more), the same on both sides.
        foreach (var kv in kTask.kRewards)
            Assert.True(Count(ClientRole, kv.Key) >= kBefore[kv.Key] + kv.Value);
        Assert.Equal(ClientRole.AssetItemMap, ServerRole.DetailedData.AssetItemMap);
        string kAssets = ServerRole.DetailedData.AssetItemMap.ToString();

        // The second time the server refuses, and nothing more is given.
        new Client2GameServer_ReqAcceptDailyTaskReward_Sender { m_kMessage = { TaskID = 1001 } }.Send(NetHelper.GetGameServerSession());
        RunAWhile();
        Assert.Equal(kTask.iScore, ServerRole.DetailedData.DailyTaskInfo.TotalScore);
        Assert.Equal(kAssets, ServerRole.DetailedData.AssetItemMap.ToString());
        Assert.Equal(ClientRole.AssetItemMap, ServerRole.DetailedData.AssetItemMap);
    }

    [Fact]
    public void AReachedAchievementsRewardIsAccepted()
    {
        // The first login reaches the achievements of a first login.
        ST_ROLE_ACHIEVEMENT_ITEM kItem = null;
        foreach (ST_ROLE_ACHIEVEMENT_ITEM kRoleItem in ClientRole.RoleAchievementItemDict.Values)
        {
            if (!kRoleItem.IsAcceptReward && kRoleItem.ReachCount >= Config_AchievementCondition.Instance.Get(kRoleItem.ConfigID).iReachCount)
            {
                kItem = kRoleItem;
                break;
            }
        }
        Assert.NotNull(kItem);

        var kSender = new Client2GameServer_ReqAcceptAchieveReward_Sender();
        kSender.m_kMessage.AchieveList.Add(kItem.ConfigID);
        kSender.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => ClientRole.RoleAchievementItemDict[kItem.ConfigID].IsAcceptReward));
        Assert.True(ServerRole.DetailedData.RoleAchievementItemDict[kItem.ConfigID].IsAcceptReward);
        Assert.True(AchievementManager.Instance.m_kAchiItemDict[kItem.ConfigID].IsAcceptReward);
    }

    [Fact]
    public void TheDaysSignInIsTakenOnce()
    {
        RepeatedField<bool> kDays = ClientRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        Assert.False(kDays[kDays.Count - 1]);

        new Client2GameServer_ReqSignInDay_Sender().Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => ClientRole.JiangHuInfo.RoleJiangHuInfo.SignInDayList[kDays.Count - 1]));
        RepeatedField<bool> kServerDays = ServerRole.DetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        Assert.True(kServerDays[kServerDays.Count - 1]);
    }

    [Fact]
    public void TheRankListsShowTheRoles()
    {
        RepeatedField<ST_RANK_ROLE_INFO> kList = null;
        Action<RepeatedField<ST_RANK_ROLE_INFO>> kListener = l => kList = l;
        EventLib.AddListener(UIMainRankList_Event.RltWinFirstRank, kListener);
        new Client2GameServer_ReqWinFirstRank_Sender().Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => kList != null));
        EventLib.RemoveListener(UIMainRankList_Event.RltWinFirstRank, kListener);
        Assert.Contains(kList, r => r.BaseInfo.RoleID == m_kAccount.RoleID && r.BaseInfo.Name == "侠客");
    }

    [Fact]
    public void AFinishedSeasonPassTasksRewardIsAccepted()
    {
        ServerRole.DetailedData.SeasonPassPermitInfo.WeekTaskMap[1001] = new ST_SEASON_TASK_ITEM { Count = 5, IsComplete = true };
        LoginAgain();
        Assert.True(ClientRole.SeasonPassPermitInfo.WeekTaskMap[1001].IsComplete);

        int iScore = ClientRole.SeasonPassPermitInfo.TotalScore;
        new Client2GameServer_ReqAcceptSeasonPassPermitReward_Sender { m_kMessage = { TaskID = 1001 } }.Send(NetHelper.GetGameServerSession());
        int iAdded = Config_TaskSeasonPassPermit.Instance.Get(1001).iScore;
        Assert.True(RunUntil(() => ClientRole.SeasonPassPermitInfo.TotalScore == iScore + iAdded));
        Assert.Equal(iScore + iAdded, ServerRole.DetailedData.SeasonPassPermitInfo.TotalScore);
    }

    [Fact]
    public void ThePassIsNotSoldWithoutTheCurrency()
    {
        bool? bSuccess = null;
        new Client2GameServer_ReqBuySeasonPassPermitVIP_Sender { m_kMessage = { Type = (int)SeasonPassPermitType.Ordinary } }.Send(NetHelper.GetGameServerSession());
        RunAWhile();
        bSuccess = ServerRole.DetailedData.SeasonPassPermitInfo.IsVip;
        Assert.False(bSuccess);
        Assert.False(ClientRole.SeasonPassPermitInfo.IsVip);
    }

    [Fact]
    public void AFreeBiographyUnlocksWithItsReward()
    {
        // 1001 costs nothing and gives 500 of asset 101.
        long iBefore = Count(ClientRole, 101);
        new Client2GameServer_ReqUnLockBiographies_Sender { m_kMessage = { ConfigID = 1001 } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => ClientRole.UnLockBiographiesList.Contains(1001)));
        Assert.Equal(iBefore + 500, Count(ClientRole, 101));
        Assert.Contains(1001, ServerRole.DetailedData.UnLockBiographiesList);

        // 1002's price is more than the role has.
        new Client2GameServer_ReqUnLockBiographies_Sender { m_kMessage = { ConfigID = 1002, AssetID = 101 } }.Send(NetHelper.GetGameServerSession());
        RunAWhile();
        Assert.DoesNotContain(1002, ServerRole.DetailedData.UnLockBiographiesList);
    }
}
