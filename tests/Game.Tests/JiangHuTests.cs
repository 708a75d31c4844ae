using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protocol;
using Xunit;

/// <summary>
/// JiangHuHelper's rules on a role's asset: strength, hero HP, coin, sign-in and the aura field's
/// line-up and shop.
/// </summary>
public class JiangHuTests : System.IDisposable
{
    // Granting an asset counts for the achievements, whose lists the game makes at its start.
    static JiangHuTests()
    {
        AchievementHelper.InitTypeDict();
    }

    // Two points of the test's own (the point table has no rows of its own): 9901 a born point with
    // a lord layer of row 1001, connected to 9902.
    public JiangHuTests()
    {
        Config_JiangHuPoint.Instance.m_kAllObject[9901] = new Config_JiangHuPoint_Object(9901, "A", "", new List<int> { 0, 0 }, new List<int> { 9902 }, "", 0, 30,
            true, 1, null, 10, new List<int> { 101, 50 }, null, new List<int> { 1001 }, 20, null, null, null);
        Config_JiangHuPoint.Instance.m_kAllObject[9902] = new Config_JiangHuPoint_Object(9902, "B", "", new List<int> { 0, 0 }, new List<int> { 9901 }, "", 0, 50,
            false, 1, null, 10, null, null, null, 20, null, null, null);
    }

    public void Dispose()
    {
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9901);
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9902);
    }

    static RepeatedField<ST_JIANGHU_CHAR_ITEM> Team()
    {
        ST_JIANGHU_CHAR_ITEM kHero = new ST_JIANGHU_CHAR_ITEM { ConfigID = 7 };
        kHero.SkillItemMap[0] = new ST_JIANGHU_SKILL_ITEM { GridPos = 0, ConfigID = 1001, StarLevel = 1 };
        return new RepeatedField<ST_JIANGHU_CHAR_ITEM> { kHero };
    }

    static UserAsset NewUserAsset()
    {
        ST_ROLE_DETAILED_DATA kData = new ST_ROLE_DETAILED_DATA();
        kData.JiangHuInfo = new ST_ROLE_DETAILED_DATA_JIANGHU_INFO();
        kData.JiangHuInfo.RoleJiangHuInfo = new ST_ROLE_JIANGHU_INFO { AuraLevel = 1 };
        kData.JiangHuInfo.AdventureInfo = new ST_JIANGHU_ADVENTURE_INFO();
        return new UserAsset { m_iRoleID = 1, m_kRoleName = "test", m_kRoleDetailedData = kData };
    }

    static long Count(UserAsset kUserAsset, int iAssetID)
    {
        kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iAssetID, out long iCount);
        return iCount;
    }

    [Fact]
    public void StrengthIsBoughtWithDiamondsUpToTheDailyCount()
    {
        UserAsset kUserAsset = NewUserAsset();
        Assert.False(JiangHuHelper.CheckBugStreagth(kUserAsset));

        kUserAsset.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iDiamond] = JiangHuHelper.BUG_STRENGTH_PRICE * (JiangHuHelper.MAX_BUG_STRENGTH_COUNT + 1);
        for (int i = 0; i < JiangHuHelper.MAX_BUG_STRENGTH_COUNT; i++)
        {
            Assert.True(JiangHuHelper.CheckBugStreagth(kUserAsset));
            JiangHuHelper.ExecuteBugStreagth(kUserAsset);
        }
        Assert.Equal(JiangHuHelper.BUG_STRENGTH_NUM * JiangHuHelper.MAX_BUG_STRENGTH_COUNT, Count(kUserAsset, AssetItemsHelper.m_iStrength));
        Assert.Equal(JiangHuHelper.BUG_STRENGTH_PRICE, Count(kUserAsset, AssetItemsHelper.m_iDiamond));
        Assert.False(JiangHuHelper.CheckBugStreagth(kUserAsset));
    }

    [Fact]
    public void HeroHpIsFullUntilHurtAndRecoversOneJiTuiAPointUpToFull()
    {
        UserAsset kUserAsset = NewUserAsset();
        int iMaxHP = Config_JiangHuPointScore.Instance.Get(1).iHeroHP;
        Assert.Equal(iMaxHP, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));

        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[7] = iMaxHP - 10;
        kUserAsset.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iJiTui] = 5;
        Assert.False(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 11));
        Assert.False(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 6));
        Assert.True(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 5));

        JiangHuHelper.ExecuteRecoverHeroHp(kUserAsset, 7, 5);
        Assert.Equal(iMaxHP - 5, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));
        Assert.Equal(0, Count(kUserAsset, AssetItemsHelper.m_iJiTui));
    }

    [Fact]
    public void SignInIsOncePerDayAndGivesTheDaysReward()
    {
        UserAsset kUserAsset = NewUserAsset();
        Assert.False(JiangHuHelper.CheckCanAutoSignDay(kUserAsset));

        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Add(false);
        Assert.True(JiangHuHelper.CheckCanAutoSignDay(kUserAsset));
        JiangHuHelper.ExecuteAutoSignDay(kUserAsset);

        List<int> kReward = Config_JiangHuSignIn.Instance.m_kAllObject[1001].kSignInAsset;
        Assert.Equal(kReward[1], Count(kUserAsset, kReward[0]));
        Assert.False(JiangHuHelper.CheckCanAutoSignDay(kUserAsset));
        Assert.Equal(7, JiangHuHelper.GetSevenSignInObject(kUserAsset, 1).Count);
    }

    [Fact]
    public void BoughtSkillsFillTheLineUpToTheAuraLevelThenTheBenchAndCostCoin()
    {
        UserAsset kUserAsset = NewUserAsset();
        var (kList, kUsed, iCoin) = JiangHuHelper.SafeGetChatData(kUserAsset);
        Assert.Equal(JiangHuHelper.m_iConfigTeamCount + 1, kList.Count);
        Assert.Equal(Config_JiangHuPointScore.Instance.Get(1).iGouYu, iCoin);

        int iMaxLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(kUserAsset);
        int iCost = Config_Skill.Instance.Get(1001).iCost;
        ST_ROLE_SKILL_ITEM kSkill = new ST_ROLE_SKILL_ITEM { ConfigID = 1001, Stage = 1, Level = 1 };
        for (int i = 0; i < iMaxLine; i++)
        {
            Assert.True(JiangHuHelper.PaySkillItem(kUserAsset, 0, kSkill, kList).GridPos < 9);
        }
        ST_JIANGHU_SKILL_ITEM kBench = JiangHuHelper.PaySkillItem(kUserAsset, 0, kSkill, kList);
        Assert.True(kBench.GridPos >= 9);
        Assert.Equal(iCost * iMaxLine, JiangHuHelper.GetFightRoleItemCoin(kList[0]));

        // A bench card may not go to an empty line-up grid while the line-up is full.
        int iEmptyLineUp = JiangHuHelper.BestLineUpSkillItemPos(kList[0]);
        Assert.False(JiangHuHelper.CheckExSkillItem(kUserAsset, 0, kBench.GridPos, iEmptyLineUp, kList));
        Assert.True(JiangHuHelper.CheckExSkillItem(kUserAsset, 0, kBench.GridPos, 0, kList));

        // Three of one skill and star make one of the next star.
        Assert.True(JiangHuHelper.CheckCanSkillCompose(0, kBench, kList));
        List<int> kComposed = JiangHuHelper.SkillCompose(0, kBench, kList);
        Assert.Equal(FightConfig.COMPOSE_COUNT - 1, kComposed.Count);
        Assert.Equal(2, kBench.StarLevel);
        Assert.Equal((iMaxLine - 2) * iCost, JiangHuHelper.GetFightRoleItemCoin(kList[0]));

        Assert.True(JiangHuHelper.SellSkillItem(0, kBench.GridPos, kList));
        Assert.False(JiangHuHelper.SellSkillItem(0, kBench.GridPos, kList));
    }

    [Fact]
    public void PayingIsRefusedWithoutCoin()
    {
        UserAsset kUserAsset = NewUserAsset();
        var (kList, _, iCoin) = JiangHuHelper.SafeGetChatData(kUserAsset);
        // A skill of which the coin buys fewer than nine.
        Config_Skill_Object kObject = null;
        foreach (Config_Skill_Object kItem in Config_Skill.Instance.m_kAllObject.Values)
        {
            if (kItem.iCost > 0 && kItem.iCost <= iCoin && kItem.iCost * 9 > iCoin) { kObject = kItem; break; }
        }
        ST_ROLE_SKILL_ITEM kSkill = new ST_ROLE_SKILL_ITEM { ConfigID = kObject.iID, Stage = 1, Level = 1 };
        int iCanPay = iCoin / kObject.iCost;
        for (int i = 0; i < iCanPay; i++)
        {
            Assert.NotNull(JiangHuHelper.PaySkillItem(kUserAsset, 0, kSkill, kList));
        }
        Assert.Null(JiangHuHelper.PaySkillItem(kUserAsset, 0, kSkill, kList));
    }

    [Fact]
    public void AReportsRewardIsAcceptedOnce()
    {
        UserAsset kUserAsset = NewUserAsset();
        ST_JIANGHU_REPORT_ITEM kReport = new ST_JIANGHU_REPORT_ITEM { PointID = 1 };
        kReport.RewardItemMap[AssetItemsHelper.m_iGold] = 100;
        JiangHuReportHelper.ReceviedJiangHuReport(kUserAsset, kReport);

        JiangHuReportHelper.TryReadJiangHuReport(kUserAsset, 0);
        JiangHuReportHelper.TryAcceptJiangHuReport(kUserAsset, 0);
        JiangHuReportHelper.TryAcceptJiangHuReport(kUserAsset, 0);
        JiangHuReportHelper.TryAutoAcceptJiangHuReport(kUserAsset);
        Assert.True(kReport.IsRead && kReport.IsAccept);
        Assert.Equal(100, Count(kUserAsset, AssetItemsHelper.m_iGold));
    }

    [Fact]
    public void AnAdventureNeedsACountAndAFreeOccupiedPointAndFollowsTheSharedSeed()
    {
        UserAsset kUserAsset = NewUserAsset();
        var kPointMap = kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap;
        kPointMap[11] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kPointMap[12] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kPointMap[13] = new ST_ROLE_JIANGHU_POINT_ITEM();
        Assert.False(JiangHuHelper.CheckAddAdventure(kUserAsset, true));

        kUserAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount = 1;
        kUserAsset.m_kRandomSeed = new System.Random(5);
        JiangHuHelper.RandomOccuptAdventurePoint(kUserAsset);
        Assert.Equal(0, kUserAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount);
        Assert.Equal(0, kPointMap[13].Adventure);

        UserAsset kServerAsset = NewUserAsset();
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[11] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[12] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount = 1;
        kServerAsset.m_kRandomSeed = new System.Random(5);
        JiangHuHelper.RandomOccuptAdventurePoint(kServerAsset);
        Assert.Equal(kPointMap[11].Adventure, kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[11].Adventure);

        JiangHuHelper.CompleteJiangHuAdventure(kUserAsset, kPointMap[11].Adventure != 0 ? 11 : 12);
        Assert.Equal(0, kPointMap[11].Adventure + kPointMap[12].Adventure);
        Assert.False(JiangHuHelper.CheckAddAdventure(kUserAsset, false));
    }

    [Fact]
    public void OccupyingNeedsAReachablePointAFitTeamAndStrength()
    {
        UserAsset kUserAsset = NewUserAsset();
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9902));

        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, new RepeatedField<ST_JIANGHU_CHAR_ITEM>(), 9901));
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));

        kUserAsset.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iStrength] = 10;
        Assert.True(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[7] = 0;
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));
    }

    [Fact]
    public void OccupiedPointsScoreAndRaiseTheTierAndOpenTheirNeighbours()
    {
        UserAsset kUserAsset = NewUserAsset();
        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        Assert.Equal(0, JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData));

        JiangHuHelper.AddOccupyPointItem(kUserAsset, 9901);
        Assert.True(kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(9902));
        Assert.Equal(30, JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData));
        Config_JiangHuPointScore_Object kTier = JiangHuHelper.GetCurrentJiangHuPointScoreObject(kUserAsset);
        Assert.True(kTier.iLowScore <= 30 && kTier.iHeroHP > Config_JiangHuPointScore.Instance.Get(1).iHeroHP);
        Assert.Equal(kTier.iHeroHP, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));
    }

    [Fact]
    public void ALordSeatNeedsTheOccupiedPointItsCostAndAFreeSeatCount()
    {
        UserAsset kUserAsset = NewUserAsset();
        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));

        JiangHuHelper.AddOccupyPointItem(kUserAsset, 9901);
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        foreach (var kCost in Config_JiangHuPoint_Lord.Instance.Get(1001).kCostAsset)
        {
            kUserAsset.m_kRoleDetailedData.AssetItemMap[kCost.Key] = kCost.Value;
        }
        Assert.True(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 1, 0));

        JiangHuHelper.AddLordPointItem(kUserAsset, 9901, 0, 0);
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        for (int i = 1; i < JiangHuHelper.m_iLordCount; i++)
        {
            JiangHuHelper.AddLordPointItem(kUserAsset, 9901, 0, i);
        }
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, JiangHuHelper.m_iLordCount));

        JiangHuHelper.TryGiveUpLord(kUserAsset, 9901, 0, 0);
        Assert.Equal(JiangHuHelper.m_iLordCount - 1, kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList.Count);
    }

    [Fact]
    public void ALordSeatYieldsItsRowsHourlyRewardAtTheSeatsShare()
    {
        UserAsset kUserAsset = NewUserAsset();
        Config_JiangHuPoint_Lord_Object kLord = Config_JiangHuPoint_Lord.Instance.Get(1001);
        int iLast = kLord.kLordCountInfoList.Count - 1;
        int iExpected = kLord.kLordReward[1] * 2 * kLord.kLordCountInfoList[iLast] / 100;
        Dictionary<int, int> kReward = JiangHuHelper.PreviewLordReward(2 * 3600000L, 9901, 0, iLast);
        Assert.Equal(iExpected, kReward[kLord.kLordReward[0]]);
        Assert.Empty(JiangHuHelper.PreviewLordReward(2 * 3600000L, 9902, 0, 0));

        JiangHuHelper.TryAcceptReward(kUserAsset, 9901, 0, iLast, 2 * 3600000L);
        Assert.Equal(iExpected, Count(kUserAsset, kLord.kLordReward[0]));
    }
}

/// <summary>
/// The JiangHu jobs from the main menu, through the project's screens, senders and handlers,
/// against the stand-in servers run in the same process and frames as the client. The point table
/// has no rows of its own, so the tests put in two points (9901 born, with a lord layer of row
/// 1001, and 9902 beside it); both client and server read them.
/// </summary>
[Collection("Engine")]
public class JiangHuJobTests : System.IDisposable
{
    class ServerRunner : UnityEngine.MonoBehaviour
    {
        public Servers.ServerHost m_kHost;
        bool m_bStarted;

        void Update()
        {
            if (!m_bStarted) { m_kHost.Start(); m_bStarted = true; }
            m_kHost.Update();
        }
    }

    readonly Servers.ServerHost m_kServers;
    readonly ServerRunner m_kRunner;
    UnityEngine.GameObject m_kApp;
    Servers.Role m_kRole;

    public JiangHuJobTests()
    {
        string kFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "JiangHuJobTests_" + System.Guid.NewGuid().ToString("N"));
        UnityEngine.EngineHost.DataFolder = kFolder;
        Servers.ServerSettings kSettings = Servers.ServerSettings.Load();
        kSettings.DataFile = System.IO.Path.Combine(kFolder, "accounts.json");
        m_kServers = new Servers.ServerHost(kSettings);
        m_kRunner = new UnityEngine.GameObject("Servers").AddComponent<ServerRunner>();
        m_kRunner.m_kHost = m_kServers;
        Config_JiangHuPoint.Instance.m_kAllObject[9901] = new Config_JiangHuPoint_Object(9901, "A", "", new List<int> { 0, 0 }, new List<int> { 9902 }, "", 0, 30,
            true, 1, null, 10, new List<int> { 101, 50 }, null, new List<int> { 1001 }, 20, null, null, null);
        Config_JiangHuPoint.Instance.m_kAllObject[9902] = new Config_JiangHuPoint_Object(9902, "B", "", new List<int> { 0, 0 }, new List<int> { 9901 }, "", 0, 50,
            false, 1, null, 10, null, null, null, 20, null, null, null);
    }

    public void Dispose()
    {
        GameManager.Instance.End();
        if (m_kApp != null) UnityEngine.Object.DestroyImmediate(m_kApp);
        UnityEngine.Object.DestroyImmediate(m_kRunner.gameObject);
        m_kServers.Stop();
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9901);
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9902);
    }

    static bool RunUntil(System.Func<bool> kCheck, float kDelta = 1f / 30f)
    {
        System.DateTime kEnd = System.DateTime.Now.AddSeconds(15);
        while (System.DateTime.Now < kEnd)
        {
            UnityEngine.EngineHost.Frame(kDelta);
            if (kCheck()) return true;
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    static UnityEngine.Transform Find(UnityEngine.Transform kParent, string kName)
    {
        for (int i = 0; i < kParent.childCount; i++)
        {
            UnityEngine.Transform kChild = kParent.GetChild(i);
            if (!kChild.gameObject.activeInHierarchy) continue;
            if (kChild.name == kName) return kChild;
            UnityEngine.Transform kFound = Find(kChild, kName);
            if (kFound != null) return kFound;
        }
        return null;
    }

    static bool IsOpen(string kUI)
    {
        return Find(UnityEngine.GameObject.Find("App/Canvas").transform, kUI) != null;
    }

    static void Click(string kUI, string kChild)
    {
        UnityEngine.Transform kTarget = Find(Find(UnityEngine.GameObject.Find("App/Canvas").transform, kUI), kChild);
        string kPath = kTarget.name;
        for (UnityEngine.Transform t = kTarget.parent; t != null; t = t.parent) kPath = t.name + "/" + kPath;
        Assert.True(UnityEngine.EngineHost.Click(kPath), kUI + "/" + kChild);
    }

    static UserAsset Client { get { return UserManager.Instance.m_kUserAsset; } }

    /// <summary>
    /// Logs a new role in to the main menu, gives the server's and the client's copy of it the same
    /// start (two skills, 100 strength and gold, one hero with a skill in its line-up), and opens
    /// JiangHu from the menu.
    /// </summary>
    void EnterJiangHu()
    {
        Servers.Account kAccount = m_kServers.m_kStore.AddAccount("jianghu01", "secret12", ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        m_kApp = new UnityEngine.GameObject("App");
        m_kApp.AddComponent<App>();
        Assert.True(RunUntil(() => IsOpen("UILoginUserName") && NetHelper.GetLoginServerSession() != null), UnityEngine.EngineHost.Dump());
        Assert.True(UnityEngine.EngineHost.Type(PathOf("UILoginUserName", "InputField_UserName"), "jianghu01"));
        Assert.True(UnityEngine.EngineHost.Type(PathOf("UILoginUserName", "InputField_Password"), "secret12"));
        Click("UILoginUserName", "Button_Login");
        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), UnityEngine.EngineHost.Dump());
        Click("UILoginAreaSelect", "Button_Login");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main && IsOpen("UIMainMenu")), UnityEngine.EngineHost.Dump());

        m_kRole = m_kServers.m_kStore.GetRole(kAccount.RoleID);
        foreach (ST_ROLE_DETAILED_DATA kData in new[] { m_kRole.DetailedData, Client.m_kRoleDetailedData })
        {
            kData.SkillItemMap[1] = new ST_ROLE_SKILL_ITEM { LogicID = 1, ConfigID = 1001, Stage = 1, Level = 1 };
            kData.SkillItemMap[2] = new ST_ROLE_SKILL_ITEM { LogicID = 2, ConfigID = 1002, Stage = 1, Level = 1 };
            kData.AssetItemMap[AssetItemsHelper.m_iStrength] = 100;
            kData.AssetItemMap[AssetItemsHelper.m_iGold] = 1000;
            ST_CHARACTER_ITEM kChar = kData.CharacterItemMap[kData.CharacterID];
            ST_JIANGHU_CHAR_ITEM kHero = new ST_JIANGHU_CHAR_ITEM { ConfigID = kData.CharacterID, CharSkinID = kChar.UseSkinID, WuXing = 1 };
            kHero.SkillItemMap[0] = new ST_JIANGHU_SKILL_ITEM { GridPos = 0, ConfigID = 1001, StarLevel = 1, Stage = 1, Level = 1 };
            kData.JiangHuInfo.JiangHuCharItemList.Clear();
            kData.JiangHuInfo.JiangHuCharItemList.Add(kHero);
        }

        Click("UIMainMenu", "Button_JiangHu");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Jianghu && IsOpen("UIJiangHuMain")), UnityEngine.EngineHost.Dump());
    }

    static string PathOf(string kUI, string kChild)
    {
        UnityEngine.Transform kTarget = Find(Find(UnityEngine.GameObject.Find("App/Canvas").transform, kUI), kChild);
        string kPath = kTarget.name;
        for (UnityEngine.Transform t = kTarget.parent; t != null; t = t.parent) kPath = t.name + "/" + kPath;
        return kPath;
    }

    void ChooseStart()
    {
        new AutoGen.Client2GameServer_ReqChooseStartPoint_Sender { m_kMessage = { ConfigID = 9901 } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuStartPointID == 9901));
    }

    /// <summary> Occupies the point with the role's team, as the point menu does, and waits for the result. </summary>
    void Occupy(int iPointID)
    {
        ST_JIANGHU_ROLE_ITEM kAttack = new ST_JIANGHU_ROLE_ITEM();
        JiangHuHelper.PushFightCharList(kAttack.FightCharItemList, Client);
        Assert.True(JiangHuHelper.CheckCanOccupyPoint(Client, kAttack.FightCharItemList, iPointID));
        AutoGen.Client2GameServer_ReqOccupyPoint_Sender kSender = new AutoGen.Client2GameServer_ReqOccupyPoint_Sender();
        kSender.m_kMessage.ConfigID = iPointID;
        kSender.m_kMessage.FightCharItemList.Add(kAttack.FightCharItemList);
        kSender.Send(NetHelper.GetGameServerSession);
        // The result is applied after the attack's five seconds.
        Assert.True(RunUntil(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList.Count > 0, 0.5f), UnityEngine.EngineHost.Dump());
    }

    [Fact]
    public void JiangHuOpensOnItsMapWithTheWorld()
    {
        EnterJiangHu();
        Assert.True(RunUntil(() => UserManager.Instance.m_kPointDict != null && UserManager.Instance.m_kPointDict.ContainsKey(9901)), UnityEngine.EngineHost.Dump());
        Assert.Single(UserManager.Instance.m_kPointDict[9901].PointLordLayerList);
    }

    [Fact]
    public void AStartPointIsChosenOnce()
    {
        EnterJiangHu();
        ChooseStart();
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(9901));
        Assert.True(m_kRole.DetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(9901));

        new AutoGen.Client2GameServer_ReqChooseStartPoint_Sender { m_kMessage = { ConfigID = 9902 } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => UnityEngine.EngineHost.Dump().Contains("未知错误")), UnityEngine.EngineHost.Dump());
        Assert.Equal(9901, m_kRole.DetailedData.JiangHuInfo.JiangHuStartPointID);
    }

    [Fact]
    public void APointIsOccupiedThroughAFight()
    {
        EnterJiangHu();
        ChooseStart();
        Occupy(9901);

        ST_JIANGHU_REPORT_ITEM kReport = Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0];
        Assert.True(kReport.IsVictory);
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[9901].IsOccupy);
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(9902));
        Assert.Equal(90, Client.GetAssetItemCount(AssetItemsHelper.m_iStrength));
        Assert.Equal(1050, Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
        Assert.Equal(m_kRole.DetailedData.AssetItemMap[AssetItemsHelper.m_iGold], Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
    }

    [Fact]
    public void AnAttackWithoutStrengthIsRefusedWithItsTip()
    {
        EnterJiangHu();
        ChooseStart();
        Client.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iStrength] = 0;
        m_kRole.DetailedData.AssetItemMap[AssetItemsHelper.m_iStrength] = 0;

        ST_JIANGHU_ROLE_ITEM kAttack = new ST_JIANGHU_ROLE_ITEM();
        JiangHuHelper.PushFightCharList(kAttack.FightCharItemList, Client);
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(Client, kAttack.FightCharItemList, 9901));
        Assert.True(RunUntil(() => UnityEngine.EngineHost.Dump().Contains("体力不足")), UnityEngine.EngineHost.Dump());

        // Sent anyway, the server refuses it too.
        AutoGen.Client2GameServer_ReqOccupyPoint_Sender kSender = new AutoGen.Client2GameServer_ReqOccupyPoint_Sender();
        kSender.m_kMessage.ConfigID = 9901;
        kSender.m_kMessage.FightCharItemList.Add(kAttack.FightCharItemList);
        kSender.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UnityEngine.EngineHost.Dump().Contains("未知错误")), UnityEngine.EngineHost.Dump());
        Assert.Empty(m_kRole.DetailedData.JiangHuInfo.JiangHuReportItemList);
    }

    [Fact]
    public void ALordSeatIsAttackedAndTaken()
    {
        EnterJiangHu();
        ChooseStart();
        Occupy(9901);

        AutoGen.Client2GameServer_ReqLookPointLordInfo_Sender kLook = new AutoGen.Client2GameServer_ReqLookPointLordInfo_Sender();
        kLook.m_kMessage.ConfigID = 9901;
        kLook.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => UserManager.Instance.m_kPointDict != null && UserManager.Instance.m_kPointDict.ContainsKey(9901)));

        ST_JIANGHU_ROLE_ITEM kAttack = new ST_JIANGHU_ROLE_ITEM();
        JiangHuHelper.PushFightCharList(kAttack.FightCharItemList, Client);
        Assert.True(JiangHuHelper.CheckCanAttackPointLord(Client, kAttack.FightCharItemList, 9901, 0, 0));
        AutoGen.Client2GameServer_ReqAttackPointLord_Sender kSender = new AutoGen.Client2GameServer_ReqAttackPointLord_Sender();
        kSender.m_kMessage.ConfigID = 9901;
        kSender.m_kMessage.LordLayer = 0;
        kSender.m_kMessage.LordIndex = 0;
        kSender.m_kMessage.FightCharItemList.Add(kAttack.FightCharItemList);
        kSender.Send(NetHelper.GetGameServerSession);

        Assert.True(RunUntil(() => Client.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList.Count == 1, 0.5f), UnityEngine.EngineHost.Dump());
        Assert.True(RunUntil(() => JiangHuHelper.SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict, 9901, 0, 0)?.OccupyRoleItem?.LogicID == UserManager.Instance.RoleLogicID, 0.5f));
        Assert.Equal(30, JiangHuHelper.CalUserLordScore(UserManager.Instance.m_kPointDict, Client.m_kRoleDetailedData, UserManager.Instance.RoleLogicID));
    }

    [Fact]
    public void AReportIsReadAndAccepted()
    {
        EnterJiangHu();
        // A report received as the defender, its reward not yet taken.
        foreach (ST_ROLE_DETAILED_DATA kData in new[] { m_kRole.DetailedData, Client.m_kRoleDetailedData })
        {
            ST_JIANGHU_REPORT_ITEM kReport = new ST_JIANGHU_REPORT_ITEM { PointID = 9901, AttackRoleItem = new ST_JIANGHU_ROLE_ITEM(), DefenseRoleItem = new ST_JIANGHU_ROLE_ITEM() };
            kReport.RewardItemMap[AssetItemsHelper.m_iGold] = 30;
            kData.JiangHuInfo.JiangHuReportItemList.Add(kReport);
        }

        new AutoGen.Client2GameServer_ReqReadJiangHuReport_Sender { m_kMessage = { JiangHuReportIndex = 0 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0].IsRead));
        new AutoGen.Client2GameServer_ReqAcceptJiangHuReport_Sender { m_kMessage = { JiangHuReportIndex = 0 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0].IsAccept));
        Assert.Equal(1030, Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
        Assert.Equal(1030, m_kRole.DetailedData.AssetItemMap[AssetItemsHelper.m_iGold]);
    }

    [Fact]
    public void TheAuraFieldsLineUpChanges()
    {
        EnterJiangHu();
        var (kList, _, _) = JiangHuHelper.SafeGetChatData(Client);
        Assert.NotNull(JiangHuHelper.PaySkillItem(Client, 0, Client.m_kRoleDetailedData.SkillItemMap[2], kList));
        AutoGen.Client2GameServer_ReqChangeFightAura_Sender kSender = new AutoGen.Client2GameServer_ReqChangeFightAura_Sender();
        kSender.m_kMessage.CharItemList.Add(kList);
        bool bChanged = false;
        System.Action<RepeatedField<ST_JIANGHU_CHAR_ITEM>> kOnChanged = k => bChanged = true;
        Common.EventLib.AddListener(JiangHuHelper_Event.RltChangeFightAura, kOnChanged);
        kSender.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => bChanged));
        Common.EventLib.RemoveListener(JiangHuHelper_Event.RltChangeFightAura, kOnChanged);
        Assert.Equal(2, m_kRole.DetailedData.JiangHuInfo.JiangHuCharItemList[0].SkillItemMap.Count);
    }
}
