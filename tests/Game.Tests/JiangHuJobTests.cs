using Google.Protobuf;
using System;
using System.Linq;
using System.Threading;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The JiangHu jobs as a player does them: from the main menu's button, through the JiangHu screens,
/// against the stand-in servers. The world is the point table's: 2 (茶肆, the novice guide's first
/// born point, the map's first marker, lord row 1001), connected to 1 and 3.
/// </summary>
[Collection("Engine")]
public class JiangHuJobTests : IDisposable
{
    const string kName = "jianghu01";
    const string kPassword = "secret12";

    readonly GameSession m_kGame = new GameSession();
    long m_iRoleID;
    /// <summary> Another role a seed may add to the servers' store. </summary>
    Role m_kOtherRole;

    /// <summary>
    /// The screens are ended as leaving a state ends them: the map keeps its markers in statics
    /// that only its End clears.
    /// </summary>
    public void Dispose()
    {
        try
        {
            UIManager.Instance.TryClear();
        }
        finally
        {
            m_kGame.Dispose();
        }
    }

    static UserAsset Client
    {
        get { return UserManager.Instance.m_kUserAsset; }
    }

    /// <summary> The role as the servers keep it in their data file. </summary>
    ST_ROLE_DETAILED_DATA ServerRole
    {
        get
        {
            AccountStore kStore = m_kGame.Store;
            return kStore.GetRole(kStore.GetAccount(kName).RoleID).DetailedData;
        }
    }

    /// <summary>
    /// A player who has played before: the role made on a first login, then, with the servers
    /// stopped, given its guides done, two skills (1002 and 1003, of 3 and 4 勾玉; JiangHu opens
    /// with two), 100 strength, 900 gold, today signed in, its strength just counted, a JiangHu
    /// hero (its own character) and what kSeed adds; then logged in again.
    /// </summary>
    void EnterMain(Action<ST_ROLE_DETAILED_DATA> kSeed = null)
    {
        m_kGame.EnterMain(kName, kPassword);
        // The login's own requests answered: the free biographies it unlocks (with their reward).
        WaitFor(() => Config_Biographies.Instance.m_kAllObject.Values.All(k => k.kUnLockPrice != null || Client.m_kRoleDetailedData.UnLockBiographiesList.Contains(k.iID)));
        // The greeting of the chosen character was seen on that first login.
        LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(UserManager.Instance.CharacterID);
        UIManager.Instance.TryClear();
        m_kGame.EndApp();
        m_kGame.StopServers();

        AccountStore kStore = m_kGame.Store;
        m_iRoleID = kStore.GetAccount(kName).RoleID;
        // The random the client and the server share, the same in every run.
        kStore.GetRole(m_iRoleID).Seed = 7;
        ST_ROLE_DETAILED_DATA kData = kStore.GetRole(m_iRoleID).DetailedData;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
        {
            kData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        }
        kData.SkillItemMap[1] = new ST_ROLE_SKILL_ITEM { LogicID = 1, ConfigID = 1002, Stage = 1, Level = 1 };
        kData.SkillItemMap[2] = new ST_ROLE_SKILL_ITEM { LogicID = 2, ConfigID = 1003, Stage = 1, Level = 1 };
        kData.AssetItemMap[AssetItemsHelper.m_iStrength] = 100;
        // Its strength counted back just now.
        kData.JiangHuInfo.RoleJiangHuInfo.PreStrengthRecoverTime = GameGateway.Tick;
        // Less than the biography bought with gold at login costs.
        kData.AssetItemMap[AssetItemsHelper.m_iGold] = 900;
        var kSignIn = kData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        if (kSignIn.Count > 0)
        {
            kSignIn[kSignIn.Count - 1] = true;
        }
        ST_CHARACTER_ITEM kChar = kData.CharacterItemMap[kData.CharacterID];
        kData.JiangHuInfo.JiangHuCharItemList.Add(new ST_JIANGHU_CHAR_ITEM { ConfigID = kData.CharacterID, CharSkinID = kChar.UseSkinID, WuXing = 1 });
        kSeed?.Invoke(kData);
        if (m_kOtherRole != null)
        {
            kStore.AddRole(m_kOtherRole);
        }
        kStore.Save();

        m_kGame.EnterMain(kName, kPassword);
    }

    /// <summary>
    /// The role's own character as a JiangHu hero with the two skills in its first grids, of two
    /// stars: the server draws each fight's seed anew, and with one-star skills the trial (adventure
    /// 3) and point 2's difficult fight were lost about once in 120 seeds; with two, none of 100000.
    /// </summary>
    static ST_JIANGHU_CHAR_ITEM Hero(ST_ROLE_DETAILED_DATA kData)
    {
        ST_JIANGHU_CHAR_ITEM kHero = new ST_JIANGHU_CHAR_ITEM { ConfigID = kData.CharacterID, CharSkinID = kData.CharacterItemMap[kData.CharacterID].UseSkinID, WuXing = 1 };
        kHero.SkillItemMap[0] = new ST_JIANGHU_SKILL_ITEM { GridPos = 0, ConfigID = 1001, StarLevel = 2, Stage = 1, Level = 1 };
        kHero.SkillItemMap[1] = new ST_JIANGHU_SKILL_ITEM { GridPos = 1, ConfigID = 1002, StarLevel = 2, Stage = 1, Level = 1 };
        return kHero;
    }

    /// <summary> The hero lined up. </summary>
    static void LineUp(ST_ROLE_DETAILED_DATA kData)
    {
        kData.JiangHuInfo.JiangHuCharItemList[0] = Hero(kData);
    }

    /// <summary> The start point 2 chosen. </summary>
    static void Started(ST_ROLE_DETAILED_DATA kData)
    {
        kData.JiangHuInfo.JiangHuStartPointID = 2;
        kData.JiangHuInfo.JiangHuPointItemMap[2] = new ST_ROLE_JIANGHU_POINT_ITEM();
    }

    /// <summary> Point 2 occupied, its neighbours reachable. </summary>
    static void Occupied(ST_ROLE_DETAILED_DATA kData)
    {
        kData.JiangHuInfo.JiangHuStartPointID = 2;
        kData.JiangHuInfo.JiangHuPointItemMap[2] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true, OccupyLevel = 1 };
        kData.JiangHuInfo.JiangHuPointItemMap[1] = new ST_ROLE_JIANGHU_POINT_ITEM();
        kData.JiangHuInfo.JiangHuPointItemMap[3] = new ST_ROLE_JIANGHU_POINT_ITEM();
    }

    static void Click(string kUI, string kChild)
    {
        Assert.True(GameSession.PathOf(kUI, kChild) != null, kUI + "/" + kChild + "\n" + EngineHost.Dump());
        GameSession.Click(kUI, kChild);
    }

    /// <summary> The first skill of the aura field's shop bought (the field's cards have the same button). </summary>
    static void BuyFirstShopSkill()
    {
        string kShop = GameSession.PathOf("UIJiangHuAuraField", "Content_Shop");
        Assert.True(kShop != null, EngineHost.Dump());
        SynchronizationContext.SetSynchronizationContext(null);
        Assert.True(EngineHost.Click(kShop + "/Child0(Clone)/Button_BK"), EngineHost.Dump());
    }

    static void WaitFor(Func<bool> kCheck, float kDelta = 1f / 30f)
    {
        Assert.True(GameSession.RunUntil(kCheck, kDelta), EngineHost.Dump());
    }

    void EnterJiangHu()
    {
        Click("UIMainMenu", "Button_JiangHu");
        WaitFor(() => GameManager.Instance.CurrentGameState == GAME_STATE.Jianghu && GameSession.IsOpen("UIJiangHuMain"));
    }

    /// <summary> From the main menu into JiangHu's aura field. </summary>
    void EnterAuraField()
    {
        EnterJiangHu();
        Click("UIJiangHuMain", "Button_AuraField");
        WaitFor(() => GameSession.IsOpen("UIJiangHuAuraField"));
    }

    /// <summary> The map's first marker, point 2, opens its menu. </summary>
    void OpenPointMenu()
    {
        Click("UIJiangHuMain", "UISubJiangHu_Point");
        WaitFor(() => GameSession.IsOpen("UISubJiangHu_Point_Menu"));
    }

    [Fact]
    public void JiangHuOpensOnItsMapWithTheWorld()
    {
        EnterMain();
        EnterJiangHu();

        string kDump = EngineHost.Dump();
        Assert.Contains("\"茶肆\"", kDump);
        Assert.Contains("\"村口\"", kDump);
        Assert.Contains("\"山寨\"", kDump);
        Assert.Contains("UISubJiangHu_PointLine", kDump);
        // The world's points, each with the lord layers of its rows and a seat for each of the
        // row's shares, all free.
        WaitFor(() => UserManager.Instance.m_kPointDict != null && UserManager.Instance.m_kPointDict.ContainsKey(2));
        var kLayers = UserManager.Instance.m_kPointDict[2].PointLordLayerList;
        Assert.Single(kLayers);
        Assert.Equal(12, kLayers[0].PointLordIndexList.Count);
        Assert.All(kLayers[0].PointLordIndexList, k => Assert.Null(k.OccupyRoleItem));
        // A player with no point yet is offered the start.
        Assert.True(GameSession.IsOpen("UIJiangHuNoviceGuide"));
    }

    [Fact]
    public void AStartPointIsChosen()
    {
        EnterMain();
        EnterJiangHu();

        // The last of the six birthplaces, 巴蜀 (point 63).
        Click("UIJiangHuNoviceGuide", "Button_Birthplace6");
        Click("UIJiangHuNoviceGuide", "Button_Enter");
        WaitFor(() => GameSession.IsOpen("UICommon_MessageBox"));
        Assert.Contains("巴蜀", EngineHost.Dump());
        Click("UICommon_MessageBox", "Button_Enter");

        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuStartPointID == 63);
        Assert.False(GameSession.IsOpen("UIJiangHuNoviceGuide"));
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(63));
        Assert.Equal(63, ServerRole.JiangHuInfo.JiangHuStartPointID);
        Assert.True(ServerRole.JiangHuInfo.JiangHuPointItemMap.ContainsKey(63));
        // The map focuses on it: centred on its place, its menu open.
        WaitFor(() => GameSession.IsOpen("UISubJiangHu_Point_Menu"));
        Assert.Equal(new Vector2(-2050, -150), GameSession.Find(GameObject.Find("App/Canvas").transform, "Content_Map").GetComponent<RectTransform>().anchoredPosition);
    }

    [Fact]
    public void ABirthplacesDetailIsShown()
    {
        EnterMain();
        EnterJiangHu();
        // 巴蜀 (point 63), a birthplace without a difficult challenge.
        Click("UIJiangHuNoviceGuide", "Button_Birthplace6");
        Click("UIJiangHuNoviceGuide", "Button_Enter");
        WaitFor(() => GameSession.IsOpen("UICommon_MessageBox"));
        Click("UICommon_MessageBox", "Button_Enter");
        WaitFor(() => GameSession.IsOpen("UISubJiangHu_Point_Menu"));

        Click("UISubJiangHu_Point_Menu", "Button_Detail");
        WaitFor(() => GameSession.IsOpen("UIJiangHuDetailBox"));
        // Its name, occupation rewards and lord rows (those last, after the difficult reward).
        string kDump = EngineHost.Dump();
        Assert.Contains("Text_PointName \"栈道\"", kDump);
        Assert.Contains("\"首占:\"", kDump);
        Assert.Contains("\"再战:\"", kDump);
        Assert.DoesNotContain("\"精英:\"", kDump);
        Assert.Contains("\"一级:\"", kDump);
        Assert.Contains("\"二级:\"", kDump);
    }

    [Fact]
    public void APointIsOccupiedThroughAFight()
    {
        EnterMain(kData => { LineUp(kData); Started(kData); });
        EnterJiangHu();
        OpenPointMenu();
        Assert.Contains("\"占领\"", EngineHost.Dump());

        long iGold = Client.GetAssetItemCount(AssetItemsHelper.m_iGold);
        Click("UISubJiangHu_Point_Menu", "Button_Occupy");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");

        // The attack on the map lasts five seconds, then the win is shown.
        WaitFor(() => GameSession.IsOpen("UIJiangHuAwradWindow"));
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[2].IsOccupy);
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(1));
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(3));
        Assert.Equal(95, Client.GetAssetItemCount(AssetItemsHelper.m_iStrength));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.True(kServer.JiangHuInfo.JiangHuPointItemMap[2].IsOccupy);
        Assert.Equal(95, kServer.AssetItemMap[AssetItemsHelper.m_iStrength]);
        // The first occupation's reward, in the report and given on both sides.
        ST_JIANGHU_REPORT_ITEM kReport = Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0];
        Assert.True(kReport.IsVictory);
        Assert.Equal(100, kReport.RewardItemMap[AssetItemsHelper.m_iGold]);
        Assert.Equal(iGold + 100, Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
        Assert.Equal(iGold + 100, kServer.AssetItemMap[AssetItemsHelper.m_iGold]);

        // The world trend's first event counts occupations of level 1 points.
        WaitFor(() => !GameSession.IsOpen("UIJiangHuAwradWindow_Anim"));
        Click("UIJiangHuAwradWindow", "Button_Close");
        Click("UIJiangHuMain", "Button_BigEvent");
        WaitFor(() => GameSession.IsOpen("UIJiangHuWorldTrend") && EngineHost.Dump().Contains("当前进度：1/1000"));
        Assert.Contains("夜袭青城", EngineHost.Dump());
        // The events that name points (type 5 after its count) show them all.
        foreach (Config_JiangHuWorldTrend_Object kEvent in Config_JiangHuWorldTrend.Instance.m_kAllObject.Values.Where(k => k.iType == 5 || k.iType == 7))
            Assert.Contains(string.Join("、", kEvent.kPrams.Skip(kEvent.iType == 5 ? 1 : 0).Select(i => Config_JiangHuPoint.Instance.Get(i).kName)), EngineHost.Dump());
    }

    [Fact]
    public void AnAttackWithoutStrengthIsRefusedWithItsTip()
    {
        EnterMain(kData => { LineUp(kData); Started(kData); kData.AssetItemMap[AssetItemsHelper.m_iStrength] = 0; });
        EnterJiangHu();
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Occupy");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");

        WaitFor(() => EngineHost.Dump().Contains("体力不足"));
        Assert.True(GameSession.IsOpen("UIJiangHuPreFight"));
        GameSession.RunFrames(30);
        Assert.False(JiangHuManager.Instance.Anim_IsAttack());
        Assert.Empty(ServerRole.JiangHuInfo.JiangHuReportItemList);
    }

    [Fact]
    public void AHurtHerosHpIsRecoveredWithJiTui()
    {
        EnterMain(kData =>
        {
            LineUp(kData);
            Started(kData);
            kData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[kData.CharacterID] = 4;
            kData.AssetItemMap[AssetItemsHelper.m_iJiTui] = 20;
        });
        EnterJiangHu();
        int iCharacterID = UserManager.Instance.CharacterID;
        int iMaxHP = JiangHuHelper.GetCurrentJiangHuPointScoreObject(Client).iHeroHP;
        // From the hero's card before a fight.
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Occupy");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_AddHP");
        WaitFor(() => GameSession.IsOpen("UITips_Common_JiangHu_Recover"));

        // The slider dragged to the HP missing; one 机缘 a point.
        Assert.True(EngineHost.Slide(GameSession.PathOf("UITips_Common_JiangHu_Recover", "Slider_JiTui"), iMaxHP - 4));
        Click("UITips_Common_JiangHu_Recover", "Button_OK");

        WaitFor(() => JiangHuHelper.GetJiangHuHeroHP(Client, iCharacterID) == iMaxHP);
        Assert.Equal(20 - (iMaxHP - 4), Client.GetAssetItemCount(AssetItemsHelper.m_iJiTui));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.Equal(iMaxHP, kServer.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[iCharacterID]);
        Assert.Equal(20 - (iMaxHP - 4), kServer.AssetItemMap[AssetItemsHelper.m_iJiTui]);
    }

    [Fact]
    public void AHeroWithoutHpIsRefusedWithItsTip()
    {
        EnterMain(kData => { LineUp(kData); Started(kData); kData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[kData.CharacterID] = 0; });
        EnterJiangHu();
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Occupy");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");

        WaitFor(() => EngineHost.Dump().Contains("侠客血量不足，请先恢复"));
        Assert.True(GameSession.IsOpen("UIJiangHuPreFight"));
        Assert.Equal(100, ServerRole.AssetItemMap[AssetItemsHelper.m_iStrength]);
    }

    [Fact]
    public void ADifficultPointIsChallengedThroughItsFight()
    {
        EnterMain(kData => { LineUp(kData); Occupied(kData); });
        EnterJiangHu();
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Challenge");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");

        WaitFor(() => GameSession.IsOpen("UIJiangHuAwradWindow"));
        Assert.True(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[2].IsPasDifficulty);
        Assert.Equal(90, Client.GetAssetItemCount(AssetItemsHelper.m_iStrength));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.True(kServer.JiangHuInfo.JiangHuPointItemMap[2].IsPasDifficulty);
        Assert.Equal(90, kServer.AssetItemMap[AssetItemsHelper.m_iStrength]);
        // Its report, with the first pass's reward.
        ST_JIANGHU_REPORT_ITEM kReport = kServer.JiangHuInfo.JiangHuReportItemList[0];
        Assert.Equal(JIANGHU_FIGHT_REPORT.JfrChallengediffcult, kReport.ReportType);
        Assert.Equal(300, kReport.RewardItemMap[AssetItemsHelper.m_iGold]);
    }

    [Fact]
    public void StrengthIsBoughtWithDiamonds()
    {
        EnterMain(kData => { Started(kData); kData.AssetItemMap[AssetItemsHelper.m_iStrength] = 10; kData.AssetItemMap[AssetItemsHelper.m_iDiamond] = 80; });
        EnterJiangHu();
        Click("Common_JiangHu_Strength", "Button_BuyStrength");
        WaitFor(() => GameSession.IsOpen("Common_JiangHu_Strength_Detail"));
        Click("Common_JiangHu_Strength_Detail", "Button_Buy");

        WaitFor(() => Client.GetAssetItemCount(AssetItemsHelper.m_iStrength) == 10 + JiangHuHelper.BUG_STRENGTH_NUM);
        Assert.Equal(80 - JiangHuHelper.BUG_STRENGTH_PRICE, Client.GetAssetItemCount(AssetItemsHelper.m_iDiamond));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.Equal(10 + JiangHuHelper.BUG_STRENGTH_NUM, kServer.AssetItemMap[AssetItemsHelper.m_iStrength]);
        Assert.Equal(80 - JiangHuHelper.BUG_STRENGTH_PRICE, kServer.AssetItemMap[AssetItemsHelper.m_iDiamond]);

        // A second would cost more diamonds than are left: the screen offers none.
        WaitFor(() => EngineHost.Dump().Contains("Button_Buy [button disabled]"));
        Assert.Equal(1, ServerRole.JiangHuInfo.RoleJiangHuInfo.BuyStrengthCount);
    }

    [Fact]
    public void TheRankListsRankTheRolesScores()
    {
        EnterMain(kData =>
        {
            Occupied(kData);
            // Another role of the area, with two points occupied.
            ST_ROLE_DETAILED_DATA kOther = ST_ROLE_DETAILED_DATA.Parser.ParseFrom(kData.ToByteString());
            kOther.JiangHuInfo.JiangHuPointItemMap[1].IsOccupy = true;
            m_kOtherRole = new Role { RoleID = m_iRoleID + 100, RoleName = "对手", DetailedData = kOther };
        });
        EnterJiangHu();
        Click("UIJiangHuMain", "Button_RankList");
        WaitFor(() => GameSession.IsOpen("UIJiangHuRankList") && EngineHost.Dump().Contains("我的排名："));
        // The lord score list first: no seat held by either.
        Assert.Contains("\"职位：\"", EngineHost.Dump());

        Click("UIJiangHuRankList", "Button_PointScoreList");
        WaitFor(() => EngineHost.Dump().Contains("\"我的排名：2\""));
        string kDump = EngineHost.Dump();
        Assert.Contains("\"占领：\"", kDump);
        // Each row: its score, the name, then the rank.
        Assert.Contains("Text_RankScore \"20\"", kDump.Substring(0, kDump.IndexOf("\"对手\"")));
        Assert.StartsWith("Text_Ranking \"1\"", kDump.Substring(kDump.IndexOf("\"对手\"") + 5).TrimStart());
        Assert.StartsWith("Text_Ranking \"2\"", kDump.Substring(kDump.IndexOf("\"无名少侠\"") + 7).TrimStart());
    }

    [Fact]
    public void TheLordListTappedBeforeItsReplyIsShown()
    {
        EnterMain(Started);
        EnterJiangHu();
        Click("UIJiangHuMain", "Button_RankList");
        Click("UIJiangHuRankList", "Button_LordScoreList");
        WaitFor(() => EngineHost.Dump().Contains("我的排名："));
    }

    [Fact]
    public void AnAdventureIsTriggeredAndExecutedAtAPoint()
    {
        EnterMain(kData => { LineUp(kData); Occupied(kData); });
        EnterJiangHu();
        Click("UIJiangHuMain", "Button_Adventure");
        // The only occupied point, 2, gets it.
        WaitFor(() => GameSession.IsOpen("UISubJiangHu_Point_Adventure"));
        int iAdventureID = Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[2].Adventure;
        Assert.Equal(iAdventureID, ServerRole.JiangHuInfo.JiangHuPointItemMap[2].Adventure);
        Assert.Equal(4, ServerRole.JiangHuInfo.AdventureInfo.RisidueCount);

        Click("UISubJiangHu_Point_Adventure", "Button_Adventure");
        // Its story, tapped through.
        WaitFor(() =>
        {
            if (!GameSession.IsOpen("UIDialogue")) return true;
            GameSession.Tap("UIDialogue", "Image_BK");
            return false;
        });
        // With the role's seed, it is the trial (3): a fight against its NPCs for 5 strength.
        Assert.Equal(3, iAdventureID);
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");

        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[2].Adventure == 0);
        Assert.False(GameSession.IsOpen("UISubJiangHu_Point_Adventure"));
        Assert.Equal(95, Client.GetAssetItemCount(AssetItemsHelper.m_iStrength));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.Equal(0, kServer.JiangHuInfo.JiangHuPointItemMap[2].Adventure);
        Assert.Equal(95, kServer.AssetItemMap[AssetItemsHelper.m_iStrength]);
        Assert.Equal(kServer.AssetItemMap[AssetItemsHelper.m_iGold], Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
    }

    /// <summary> Point 2's first lord seat attacked from the point's peerage screen, as the menu leads. </summary>
    void AttackTheFirstSeat()
    {
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Fight");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPeerage"));
        Assert.Contains("职位人数：0/12", EngineHost.Dump());
        // A free seat is held by the point's NPCs and may be challenged.
        WaitFor(() => EngineHost.Dump().Contains("\"挑战\""));
        Click("UIJiangHuPeerage", "Button_Challenge");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        Click("UIJiangHuPreFight", "Button_Fight");
        WaitFor(() => GameSession.IsOpen("UIJiangHuAwradWindow"));
    }

    [Fact]
    public void ALordIsAttackedAndHisSeatTaken()
    {
        EnterMain(kData => { LineUp(kData); Occupied(kData); });
        EnterJiangHu();
        long iGold = Client.GetAssetItemCount(AssetItemsHelper.m_iGold);
        AttackTheFirstSeat();

        Assert.Single(Client.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList);
        // The seat's cost: row 1001's 100 gold and 5 strength.
        Assert.Equal(iGold - 100, Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
        Assert.Equal(95, Client.GetAssetItemCount(AssetItemsHelper.m_iStrength));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.Single(kServer.JiangHuInfo.JianghuLordItemCacheList);
        Assert.Equal(iGold - 100, kServer.AssetItemMap[AssetItemsHelper.m_iGold]);
        // The point's peerage, asked again, has the role on the seat.
        Click("UIJiangHuAwradWindow", "Button_Close");
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Fight");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPeerage") && EngineHost.Dump().Contains("职位人数：1/12"));
        Assert.Equal(UserManager.Instance.RoleLogicID, JiangHuHelper.SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict, 2, 0, 0).OccupyRoleItem.LogicID);
    }

    [Fact]
    public void AHeldSeatIsShownAmongTheRolesLordsUnderItsProtection()
    {
        EnterMain(kData => { LineUp(kData); Occupied(kData); });
        EnterJiangHu();
        AttackTheFirstSeat();
        Click("UIJiangHuAwradWindow", "Button_Close");

        Click("UIJiangHuMain", "Button_Lord");
        WaitFor(() => GameSession.IsOpen("UIJiangHuLord") && EngineHost.Dump().Contains("茶肆  一级职位"));
        string kDump = EngineHost.Dump();
        Assert.Contains("1/3", kDump);
        // Row 1001's first seat: 90 gold an hour.
        Assert.Contains("90/小时", kDump);
        // A seat just taken can be neither given up nor harvested within its protected hour.
        Assert.Contains("Button_GiveUp [button disabled]", kDump);
        Assert.Contains("Button_Receive [button disabled]", kDump);
    }

    [Fact]
    public void TheLordTotalsStayTheSameWhenTheHeldPointIsSentAgain()
    {
        EnterMain(kData => { LineUp(kData); Occupied(kData); });
        EnterJiangHu();
        AttackTheFirstSeat();
        Click("UIJiangHuAwradWindow", "Button_Close");
        Click("UIJiangHuMain", "Button_Lord");
        WaitFor(() => GameSession.IsOpen("UIJiangHuLord") && EngineHost.Dump().Contains("茶肆  一级职位"));
        string kLord = "Text_Lord" + Config_JiangHuPoint.Instance.Get(2).iPointLevel;
        Assert.Equal("1", TotalText(kLord));
        Assert.Equal("90", TotalText("Text_Asset" + AssetItemsHelper.m_iGold));

        // The point's world info asked again, as after a seat is given up: its seat is counted once.
        ST_GAME_SERVER_JIANGHU_POINT kPoint = UserManager.Instance.m_kPointDict[2];
        new AutoGen.Client2GameServer_ReqJiangHuWorldInfo_Sender { m_kMessage = { PointInfoList = { 2 } } }.Send(NetHelper.GetGameServerSession());
        WaitFor(() => UserManager.Instance.m_kPointDict[2] != kPoint);
        Assert.Equal("1", TotalText(kLord));
        Assert.Equal("90", TotalText("Text_Asset" + AssetItemsHelper.m_iGold));
    }

    /// <summary> The number a counter of the lord screen's totals shows. </summary>
    static string TotalText(string kCounter)
    {
        return GameObject.Find(GameSession.PathOf("UIJiangHuLord", kCounter)).transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary> Another role's attack on the player's seat, its reward not taken yet. </summary>
    void Attacked(ST_ROLE_DETAILED_DATA kData)
    {
        Occupied(kData);
        ST_JIANGHU_ROLE_ITEM kAttack = new ST_JIANGHU_ROLE_ITEM { LogicID = 99, RoleName = "路人" };
        ST_JIANGHU_ROLE_ITEM kDefense = new ST_JIANGHU_ROLE_ITEM { LogicID = m_iRoleID, RoleName = "无名少侠" };
        kAttack.FightCharItemList.Add(Hero(kData));
        kDefense.FightCharItemList.Add(Hero(kData));
        ST_JIANGHU_REPORT_ITEM kReport = new ST_JIANGHU_REPORT_ITEM { PointID = 2, Title = "茶肆", AttackRoleItem = kAttack, DefenseRoleItem = kDefense, ReportType = JIANGHU_FIGHT_REPORT.JfrLord, TimeTick = GameGateway.Tick };
        kReport.RewardItemMap[AssetItemsHelper.m_iGold] = 30;
        kData.JiangHuInfo.JiangHuReportItemList.Add(kReport);
    }

    [Fact]
    public void AReportIsReadAndAccepted()
    {
        EnterMain(Attacked);
        EnterJiangHu();
        long iGold = Client.GetAssetItemCount(AssetItemsHelper.m_iGold);
        Click("UIJiangHuMain", "Button_FightReport");
        WaitFor(() => GameSession.IsOpen("UIJiangHuAccount"));
        Assert.Contains("\"路人\"", EngineHost.Dump());
        Click("UIJiangHuAccount", "Button_ReceiveAssers");
        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0].IsAccept);
        Click("UIJiangHuAccount", "Button_AutoRead");
        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList[0].IsRead);
        Assert.Equal(iGold + 30, Client.GetAssetItemCount(AssetItemsHelper.m_iGold));
        ST_ROLE_DETAILED_DATA kServer = ServerRole;
        Assert.True(kServer.JiangHuInfo.JiangHuReportItemList[0].IsRead);
        Assert.True(kServer.JiangHuInfo.JiangHuReportItemList[0].IsAccept);
        Assert.Equal(iGold + 30, kServer.AssetItemMap[AssetItemsHelper.m_iGold]);

        // Taken once: a second accept is refused by the server.
        new AutoGen.Client2GameServer_ReqAcceptJiangHuReport_Sender { m_kMessage = { JiangHuReportIndex = 0 } }.Send(NetHelper.GetGameServerSession());
        GameSession.RunFrames(30);
        Assert.Equal(kServer.AssetItemMap[AssetItemsHelper.m_iGold], ServerRole.AssetItemMap[AssetItemsHelper.m_iGold]);
    }

    /// <summary> A report's row replays its fight, from round one; closed, the reports and then the map take input again. </summary>
    [Fact]
    public void AReportsRowOpensItsFight()
    {
        EnterMain(Attacked);
        EnterJiangHu();
        Click("UIJiangHuMain", "Button_FightReport");
        WaitFor(() => GameSession.IsOpen("UIJiangHuAccount"));
        GameSession.Click("UIJiangHuAccount", "Child0(Clone)", "路人");
        WaitFor(() => GameSession.IsOpen("UIJiangHuFight"));
        Assert.Contains("Text_Title \"第一轮\"", EngineHost.Dump());
        Click("UIJiangHuFight", "Button_Close");
        WaitFor(() => GameSession.IsOpen("UIJiangHuAccount"));
        Click("UIJiangHuAccount", "Button_Return");
        WaitFor(() => EngineHost.Dump().Contains("UIJiangHuMain\n"));
    }

    [Fact]
    public void ASkillIsBorrowedAndOneShown()
    {
        EnterMain(kData =>
        {
            Started(kData);
            // Another role of the area shows its skill 1004.
            ST_ROLE_DETAILED_DATA kOther = ST_ROLE_DETAILED_DATA.Parser.ParseFrom(kData.ToByteString());
            kOther.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo = new ST_ROLE_JIANGHU_SHOWSKILL_INFO { RoleID = m_iRoleID + 100, Name = "对手", ConfigID = 1004, Level = 1, Stage = 1 };
            m_kOtherRole = new Role { RoleID = m_iRoleID + 100, RoleName = "对手", DetailedData = kOther };
        });
        EnterJiangHu();
        int iCount = Client.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillCount;
        Click("UIJiangHuMain", "Button_LeaseSkill");
        WaitFor(() => GameSession.IsOpen("UIJiangHuLeaseSkill"));

        // The shown skills of the others, one borrowed.
        Click("UIJiangHuLeaseSkill", "Button_GetLeaseSkill");
        WaitFor(() => EngineHost.Dump().Contains("\"对手\""));
        Click("UIJiangHuLeaseSkill", "Button_BK");
        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillInfo?.ConfigID == 1004);
        // One of today's borrows used (the server counts them).
        ST_ROLE_JIANGHU_INFO kServer = ServerRole.JiangHuInfo.RoleJiangHuInfo;
        Assert.Equal(1004, kServer.BorrowskillInfo.ConfigID);
        Assert.Equal(iCount - 1, kServer.BorrowskillCount);
        // The borrowed skill is offered in the aura field's shop beside the role's own.
        Assert.True(SkillItemsHelper.TryGetJiangHuRoleSkillRoleMaxProp(Client, out var kSkills) == 1004);

        // One of the role's own skills shown to the others.
        Click("UIJiangHuLeaseSkill", "Button_ShowLeaseSkill");
        WaitFor(() => EngineHost.Dump().Contains("选择武学分享给好友"));
        Click("UIJiangHuLeaseSkill", "Button_BK");
        WaitFor(() => Client.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo?.ConfigID > 0);
        int iShown = Client.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo.ConfigID;
        Assert.Contains(iShown, new[] { 1002, 1003 });
        Assert.Equal(iShown, ServerRole.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo.ConfigID);
    }

    [Fact]
    public void TheHeroesFightingOrderIsChangedBeforeAFight()
    {
        EnterMain(kData =>
        {
            LineUp(kData);
            Started(kData);
            // A second hero, another character of the table, lined up the same.
            int iOther = Config_PlayerCharacter.Instance.m_kAllObject.Keys.First(k => k != kData.CharacterID);
            ST_JIANGHU_CHAR_ITEM kHero = Hero(kData);
            kHero.ConfigID = iOther;
            kHero.CharSkinID = Config_PlayerCharacter.Instance.Get(iOther).kSkinList[0];
            kData.JiangHuInfo.JiangHuCharItemList.Add(kHero);
        });
        EnterJiangHu();
        OpenPointMenu();
        Click("UISubJiangHu_Point_Menu", "Button_Occupy");
        WaitFor(() => GameSession.IsOpen("UIJiangHuPreFight"));
        // The role's own hero first, moved down; the screen keeps the order it leaves with.
        Click("UIJiangHuPreFight", "Button_Down");
        string kDump = EngineHost.Dump();
        string kOwn = "\"" + Config_PlayerCharacter.Instance.Get(UserManager.Instance.CharacterID).kName + "\"";
        string kOther = "\"" + Config_PlayerCharacter.Instance.Get(Client.m_kRoleDetailedData.JiangHuInfo.JiangHuCharItemList[1].ConfigID).kName + "\"";
        Assert.True(kDump.IndexOf(kOther) < kDump.IndexOf(kOwn), kDump);
        Click("UIJiangHuPreFight", "Button_Close");
        WaitFor(() => !GameSession.IsOpen("UIJiangHuPreFight"));

        Assert.Equal(new[] { 1, 0 }, Client.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft);
        WaitFor(() => ServerRole.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft.Count == 2);
        Assert.Equal(new[] { 1, 0 }, ServerRole.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft);
        // The next fight sends the second hero first.
        var kFighters = new Google.Protobuf.Collections.RepeatedField<ST_JIANGHU_CHAR_ITEM>();
        JiangHuHelper.PushFightCharList(kFighters, Client);
        Assert.NotEqual(UserManager.Instance.CharacterID, kFighters[0].ConfigID);
    }

    [Fact]
    public void SkillsAreComposedAndSoldInTheAuraField()
    {
        EnterMain(Started);
        EnterAuraField();
        int iGouYu = JiangHuHelper.GetCurrentJiangHuPointScoreObject(Client).iGouYu;

        // Three of one skill, composed into one of two stars (the card tapped, then 合成).
        for (int i = 0; i < FightConfig.COMPOSE_COUNT; i++)
        {
            BuyFirstShopSkill();
            GameSession.RunFrames(2);
        }
        var (kList, _, iLeft) = JiangHuHelper.SafeGetChatData(Client);
        Func<int> kCards = () => kList.Sum(k => k.SkillItemMap.Count);
        Assert.Equal(FightConfig.COMPOSE_COUNT, kCards());
        Click("UIJiangHuAuraField", "UISubAuraKongFu");
        WaitFor(() => GameSession.IsOpen("Button_Compose"));
        Click("UIJiangHuAuraField", "Button_Compose");
        WaitFor(() => kCards() == 1);
        Assert.Equal(2, kList[0].SkillItemMap.Values.First().StarLevel);
        Assert.Equal(iLeft, JiangHuHelper.SafeGetChatData(Client).Item3);

        // The two-star card sold back for the 勾玉 of its three.
        Click("UIJiangHuAuraField", "UISubAuraKongFu");
        WaitFor(() => GameSession.IsOpen("Button_Garbage"));
        Click("UIJiangHuAuraField", "Button_Garbage");
        WaitFor(() => kCards() == 0);
        Assert.Equal(iGouYu, JiangHuHelper.SafeGetChatData(Client).Item3);
        // The coin flies to the count, which then shows it.
        WaitFor(() => EngineHost.Dump().Contains("Text_GouYu \"" + iGouYu + "\""));
    }

    [Fact]
    public void ASkillBeyondTheGouYuLeftIsRefusedWithItsTip()
    {
        EnterMain(Started);
        EnterAuraField();

        // The first skill of the shop (3 or 4 勾玉) bought until the score tier's 勾玉 run short.
        int iGouYu = JiangHuHelper.GetCurrentJiangHuPointScoreObject(Client).iGouYu;
        for (int i = 0; i < iGouYu && !EngineHost.Dump().Contains("勾玉不足"); i++)
        {
            BuyFirstShopSkill();
            GameSession.RunFrames(2);
        }
        WaitFor(() => EngineHost.Dump().Contains("勾玉不足"));
        var (_, _, iLeft) = JiangHuHelper.SafeGetChatData(Client);
        Assert.InRange(iLeft, 0, 3);
        Assert.Contains("Text_GouYu \"" + iLeft + "\"", EngineHost.Dump());
    }

    [Fact]
    public void TheAuraFieldsLineUpChanges()
    {
        EnterMain(Started);
        EnterAuraField();

        // A skill of the shop bought into the hero's line-up, dragged on to its fifth place, and
        // the field left, which saves it.
        BuyFirstShopSkill();
        WaitFor(() => GameSession.IsOpen("UISubAuraKongFu"));
        Assert.True(EngineHost.Drag(GameSession.PathOf("UIJiangHuAuraField", "UISubAuraKongFu"), GameSession.PathOf("UIJiangHuAuraField", "LightNode_Center") + "/Image_L5"), EngineHost.Dump());
        bool bSaved = false;
        Action<Google.Protobuf.Collections.RepeatedField<ST_JIANGHU_CHAR_ITEM>> kOnSaved = k => bSaved = true;
        Common.EventLib.AddListener(JiangHuHelper_Event.RltChangeFightAura, kOnSaved);
        Click("UIJiangHuAuraField", "Button_Return");
        WaitFor(() => bSaved);
        Common.EventLib.RemoveListener(JiangHuHelper_Event.RltChangeFightAura, kOnSaved);

        var kLineUp = ServerRole.JiangHuInfo.JiangHuCharItemList[0].SkillItemMap;
        Assert.Single(kLineUp);
        Assert.Contains(kLineUp[4].ConfigID, new[] { 1002, 1003 });
        Assert.Equal(kLineUp[4].ConfigID, Client.m_kRoleDetailedData.JiangHuInfo.JiangHuCharItemList[0].SkillItemMap[4].ConfigID);
    }
}
