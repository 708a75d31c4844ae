/*
 * Tests for JiangHuHelper and JiangHuReportHelper that each build a fresh role with NewUserAsset,
 * set up asset maps or point state on it, call a Check method and then its Execute or Add
 * counterpart, and assert the resulting counts through Count. xUnit makes a new instance for each
 * test, so the constructor adds point rows 9901 and 9902 to the shared Config_JiangHuPoint
 * singleton before every test, and Dispose removes them afterwards. The static constructor runs
 * once, before any test. The expected values come from config rows (score tiers, skills, sign-in
 * and lord rows) rather than literal numbers.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protocol;
using Xunit;

/// <summary>
/// JiangHuHelper's rules on a role's asset: strength, hero HP, coin, sign-in and the aura field's
/// line-up and shop. In the engine's collection, since its points are added to the table the
/// client's map reads.
/// </summary>
[Collection("Engine")]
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

    /// <summary>
    /// Removes the two rows after each test, so other tests in the "Engine" collection don't see
    /// them in the shared point table.
    /// </summary>
    public void Dispose()
    {
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9901);
        Config_JiangHuPoint.Instance.m_kAllObject.Remove(9902);
    }

    /// <summary>
    /// One hero with ConfigID 7, the key that tests also write into HeroHPMap, holding a star-1
    /// skill of row 1001 at grid 0.
    /// </summary>
    static RepeatedField<ST_JIANGHU_CHAR_ITEM> Team()
    {
        ST_JIANGHU_CHAR_ITEM kHero = new ST_JIANGHU_CHAR_ITEM { ConfigID = 7 };
        kHero.SkillItemMap[0] = new ST_JIANGHU_SKILL_ITEM { GridPos = 0, ConfigID = 1001, StarLevel = 1 };
        return new RepeatedField<ST_JIANGHU_CHAR_ITEM> { kHero };
    }

    /// <summary>
    /// Protobuf message fields start as null, so each nested JiangHu message is created here.
    /// AuraLevel 1 makes the tier-1 score row the starting point for HP and coin.
    /// </summary>
    static UserAsset NewUserAsset()
    {
        ST_ROLE_DETAILED_DATA kData = new ST_ROLE_DETAILED_DATA();
        kData.JiangHuInfo = new ST_ROLE_DETAILED_DATA_JIANGHU_INFO();
        kData.JiangHuInfo.RoleJiangHuInfo = new ST_ROLE_JIANGHU_INFO { AuraLevel = 1 };
        kData.JiangHuInfo.AdventureInfo = new ST_JIANGHU_ADVENTURE_INFO();
        return new UserAsset { m_iRoleID = 1, m_kRoleName = "test", m_kRoleDetailedData = kData };
    }

    /// <summary>
    /// TryGetValue leaves iCount at 0 when the asset is absent, so an asset that was never granted
    /// reads as zero.
    /// </summary>
    static long Count(UserAsset kUserAsset, int iAssetID)
    {
        kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(iAssetID, out long iCount);
        return iCount;
    }

    [Fact]
    public void StrengthIsBoughtWithDiamondsUpToTheDailyCount()
    {
        UserAsset kUserAsset = NewUserAsset();
        // A new role has no diamonds, so the first buy is refused.
        Assert.False(JiangHuHelper.CheckBugStreagth(kUserAsset));

        // This funds one more buy than the daily cap allows. After MAX_BUG_STRENGTH_COUNT buys,
        // exactly one BUG_STRENGTH_PRICE is left, so the test can show that the cap refuses the
        // last buy and not the price.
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
        // An unhurt hero has no HeroHPMap entry, and its HP is read as the tier's full iHeroHP.
        Assert.Equal(iMaxHP, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));

        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[7] = iMaxHP - 10;
        kUserAsset.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iJiTui] = 5;
        // The hero is missing 10 HP and holds 5 JiTui. A request for 6 is refused even though it
        // is below the missing 10, so the JiTui held limit the amount. 5 passes.
        Assert.False(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 11));
        Assert.False(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 6));
        Assert.True(JiangHuHelper.CheckRecoverHeroHp(kUserAsset, 7, 5));

        // After spending 5 JiTui the HP is max-5 and no JiTui are left, which shows one JiTui
        // restores one HP point.
        JiangHuHelper.ExecuteRecoverHeroHp(kUserAsset, 7, 5);
        Assert.Equal(iMaxHP - 5, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));
        Assert.Equal(0, Count(kUserAsset, AssetItemsHelper.m_iJiTui));
    }

    [Fact]
    public void SignInIsOncePerDayAndGivesTheDaysReward()
    {
        UserAsset kUserAsset = NewUserAsset();
        // SignInDayList starts empty, so there is no day to sign.
        Assert.False(JiangHuHelper.CheckCanAutoSignDay(kUserAsset));

        // One false entry stands for one day not yet signed.
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Add(false);
        Assert.True(JiangHuHelper.CheckCanAutoSignDay(kUserAsset));
        JiangHuHelper.ExecuteAutoSignDay(kUserAsset);

        // kSignInAsset is read as a pair: asset ID at index 0, count at index 1.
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
        // The list holds m_iConfigTeamCount + 1 teams, and the coin starts at tier 1's iGouYu.
        Assert.Equal(JiangHuHelper.m_iConfigTeamCount + 1, kList.Count);
        Assert.Equal(Config_JiangHuPointScore.Instance.Get(1).iGouYu, iCoin);

        int iMaxLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(kUserAsset);
        int iCost = Config_Skill.Instance.Get(1001).iCost;
        ST_ROLE_SKILL_ITEM kSkill = new ST_ROLE_SKILL_ITEM { ConfigID = 1001, Stage = 1, Level = 1 };
        // Each of the first iMaxLine buys goes to a line-up grid (0–8). The next buy goes to the
        // bench (9 and up). Only the line-up cards count in GetFightRoleItemCoin: with iMaxLine 3
        // it is 3 × iCost, and the bench card is not counted.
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
        // The bench card becomes star 2 and consumes two line-up copies, so the line-up coin drops
        // by two costs. With iMaxLine 3 it goes from 3 × iCost to 1 × iCost.
        List<int> kComposed = JiangHuHelper.SkillCompose(0, kBench, kList);
        Assert.Equal(FightConfig.COMPOSE_COUNT - 1, kComposed.Count);
        Assert.Equal(2, kBench.StarLevel);
        Assert.Equal((iMaxLine - 2) * iCost, JiangHuHelper.GetFightRoleItemCoin(kList[0]));

        // The first sale empties the grid, so a second sale at the same grid is refused.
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
            // This picks a skill that the starting coin buys at least once but fewer than nine
            // times, so every affordable buy fits before the coin runs out.
            if (kItem.iCost > 0 && kItem.iCost <= iCoin && kItem.iCost * 9 > iCoin) { kObject = kItem; break; }
        }
        ST_ROLE_SKILL_ITEM kSkill = new ST_ROLE_SKILL_ITEM { ConfigID = kObject.iID, Stage = 1, Level = 1 };
        // Integer division gives the number of affordable buys. With 10 coin and a cost of 3 that
        // is 3 buys with 1 coin left, and the fourth buy returns null.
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
        // The received report sits at index 0 of the role's report list.
        JiangHuReportHelper.ReceviedJiangHuReport(kUserAsset, kReport);

        JiangHuReportHelper.TryReadJiangHuReport(kUserAsset, 0);
        JiangHuReportHelper.TryAcceptJiangHuReport(kUserAsset, 0);
        // A second accept and an auto-accept follow the first, and gold still reads 100, so the
        // reward is granted only once.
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
        // RisidueCount starts at 0, so no adventure can be added.
        Assert.False(JiangHuHelper.CheckAddAdventure(kUserAsset, true));

        kUserAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount = 1;
        // A fixed seed makes the random pick repeatable.
        kUserAsset.m_kRandomSeed = new System.Random(5);
        JiangHuHelper.RandomOccuptAdventurePoint(kUserAsset);
        Assert.Equal(0, kUserAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount);
        // Point 13 is not occupied, so it never receives the adventure.
        Assert.Equal(0, kPointMap[13].Adventure);

        // A second role with the same occupied points and the same seed must draw the same
        // adventure on point 11. This is the check that two sides sharing a seed agree.
        UserAsset kServerAsset = NewUserAsset();
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[11] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[12] = new ST_ROLE_JIANGHU_POINT_ITEM { IsOccupy = true };
        kServerAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount = 1;
        kServerAsset.m_kRandomSeed = new System.Random(5);
        JiangHuHelper.RandomOccuptAdventurePoint(kServerAsset);
        Assert.Equal(kPointMap[11].Adventure, kServerAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap[11].Adventure);

        // The test completes whichever of points 11 and 12 got the adventure. The sum then reading
        // 0 shows that only one point held one.
        JiangHuHelper.CompleteJiangHuAdventure(kUserAsset, kPointMap[11].Adventure != 0 ? 11 : 12);
        Assert.Equal(0, kPointMap[11].Adventure + kPointMap[12].Adventure);
        // With RisidueCount now 0, a further adventure is refused.
        Assert.False(JiangHuHelper.CheckAddAdventure(kUserAsset, false));
    }

    [Fact]
    public void OccupyingNeedsAReachablePointAFitTeamAndStrength()
    {
        UserAsset kUserAsset = NewUserAsset();
        // 9902 is not in the role's point map, so it can't be reached.
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9902));

        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, new RepeatedField<ST_JIANGHU_CHAR_ITEM>(), 9901));
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));

        // 10 strength is enough to occupy 9901.
        kUserAsset.m_kRoleDetailedData.AssetItemMap[AssetItemsHelper.m_iStrength] = 10;
        Assert.True(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));
        // A hero with 0 HP makes the team unfit.
        kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap[7] = 0;
        Assert.False(JiangHuHelper.CheckCanOccupyPoint(kUserAsset, Team(), 9901));
    }

    [Fact]
    public void OccupiedPointsScoreAndRaiseTheTierAndOpenTheirNeighbours()
    {
        UserAsset kUserAsset = NewUserAsset();
        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        // A point that is only connected adds nothing to the score.
        Assert.Equal(0, JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData));

        // Occupying 9901 adds its connection 9902 to the map and scores the 30 that the
        // constructor gave row 9901.
        JiangHuHelper.AddOccupyPointItem(kUserAsset, 9901);
        Assert.True(kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(9902));
        Assert.Equal(30, JiangHuHelper.GetCurrentJiangHuPointsScore(kUserAsset.m_kRoleDetailedData));
        Config_JiangHuPointScore_Object kTier = JiangHuHelper.GetCurrentJiangHuPointScoreObject(kUserAsset);
        // 30 points reach a tier above tier 1, and an unhurt hero's HP follows the new tier.
        Assert.True(kTier.iLowScore <= 30 && kTier.iHeroHP > Config_JiangHuPointScore.Instance.Get(1).iHeroHP);
        Assert.Equal(kTier.iHeroHP, JiangHuHelper.GetJiangHuHeroHP(kUserAsset, 7));
    }

    [Fact]
    public void ALordSeatNeedsTheOccupiedPointItsCostAndAFreeSeatCount()
    {
        UserAsset kUserAsset = NewUserAsset();
        JiangHuHelper.AddConnectPointItem(kUserAsset, 9901);
        // A point that is only connected can't take a lord.
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));

        JiangHuHelper.AddOccupyPointItem(kUserAsset, 9901);
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        // This grants exactly the cost amounts from lord row 1001, the one lord layer of 9901.
        foreach (var kCost in Config_JiangHuPoint_Lord.Instance.Get(1001).kCostAsset)
        {
            kUserAsset.m_kRoleDetailedData.AssetItemMap[kCost.Key] = kCost.Value;
        }
        Assert.True(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        // Index 1 is refused because 9901 lists a single lord layer.
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 1, 0));

        JiangHuHelper.AddLordPointItem(kUserAsset, 9901, 0, 0);
        // A taken seat can't be attacked again.
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, 0));
        for (int i = 1; i < JiangHuHelper.m_iLordCount; i++)
        {
            JiangHuHelper.AddLordPointItem(kUserAsset, 9901, 0, i);
        }
        // Seats 0 to m_iLordCount-1 are now filled, and seat m_iLordCount is out of range.
        Assert.False(JiangHuHelper.CheckCanAttackPointLord(kUserAsset, Team(), 9901, 0, JiangHuHelper.m_iLordCount));

        JiangHuHelper.TryGiveUpLord(kUserAsset, 9901, 0, 0);
        // Giving up seat 0 leaves the other m_iLordCount-1 seats in the cache list.
        Assert.Equal(JiangHuHelper.m_iLordCount - 1, kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList.Count);
    }

    [Fact]
    public void ALordSeatYieldsItsRowsHourlyRewardAtTheSeatsShare()
    {
        UserAsset kUserAsset = NewUserAsset();
        Config_JiangHuPoint_Lord_Object kLord = Config_JiangHuPoint_Lord.Instance.Get(1001);
        int iLast = kLord.kLordCountInfoList.Count - 1;
        // Reward = count × hours × seat share ÷ 100, multiplied before dividing so integer
        // truncation happens once. With a count of 10 and a share of 50, two hours give 10 × 2 ×
        // 50 / 100 = 10.
        int iExpected = kLord.kLordReward[1] * 2 * kLord.kLordCountInfoList[iLast] / 100;
        Dictionary<int, int> kReward = JiangHuHelper.PreviewLordReward(2 * 3600000L, 9901, 0, iLast);
        Assert.Equal(iExpected, kReward[kLord.kLordReward[0]]);
        // 9902 has no lord layers, so its preview is empty.
        Assert.Empty(JiangHuHelper.PreviewLordReward(2 * 3600000L, 9902, 0, 0));

        // Accepting grants the same amount as the preview.
        JiangHuHelper.TryAcceptReward(kUserAsset, 9901, 0, iLast, 2 * 3600000L);
        Assert.Equal(iExpected, Count(kUserAsset, kLord.kLordReward[0]));
    }
}

