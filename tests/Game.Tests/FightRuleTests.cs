/*
 * Drives a FightInstance through its states and checks the players' role items after each step. It
 * also checks single skill effects on a standalone FightRoleSkillItem. StartFight builds and
 * starts a fight, and each NextState call then moves it one state: ready, action, summary, then
 * the next ready or finish. Rule checks (Check…) raise their refusal text as FightFloatWord
 * events, which CatchTips collects. The skill-effect tests build effect configs in code, apply
 * them with fixed Random seeds and advance them with EndTick.
 */
using System.Collections.Generic;
using Common;
using Protocol;
using Xunit;

/// <summary>
/// xUnit links this empty class by the name "EventLib" to the Collection attribute below; the class
/// exists only to carry the definition.
/// </summary>
[CollectionDefinition("EventLib", DisableParallelization = true)]
public class EventLibCollection
{
}

/// <summary>
/// The fight rules FightInstance and FightRoleItem check, run through a fight on battlefield 1001
/// (two players), and each skill effect class's effect on a skill.
/// The fight talks through the static EventLib, so these run apart from other tests.
/// </summary>
[Collection("EventLib")]
public class FightRuleTests
{
    /// <summary>
    /// Role IDs of the two default players, used as keys into m_kRoleItemDict and as RoleID in
    /// every message.
    /// </summary>
    const long ME = 1001;
    const long OTHER = 1002;

    /// <summary>
    /// Gives every player the same 20 HP, 10 coin and income, so any difference between players
    /// comes only from what a test does. Start is called here, but the fight still needs one
    /// NextState to reach its first ready phase.
    /// </summary>
    static FightInstance StartFight(params long[] kRoleIDs)
    {
        MG_CG_NOTIFY_FIGHT_START kMessage = new MG_CG_NOTIFY_FIGHT_START { FightLogicID = 77, BattleID = 1001, Seed = 7 };
        // An empty argument list falls back to the two default players; passing IDs replaces them
        // rather than adding to them.
        foreach (long iRoleID in kRoleIDs.Length > 0 ? kRoleIDs : new[] { ME, OTHER })
        {
            kMessage.FightRoleList.Add(new ST_FIGHT_ROLE_INFO
            {
                BaseInfo = new ST_ROLE_BASE_INFO { RoleID = iRoleID, Name = "p" + iRoleID, CharSkinID = 1001 },
                MaxHP = 20, DefaultCoin = 10, RoundAddCoin = 5, WinAddCoin = 1, RoundAddExp = 2, WuXing = 1,
                RoleType = FIGHT_ROLE_TYPE.FrtFighter,
            });
        }
        FightInstance kFight = new FightInstance(kMessage, Config_BattleFields.Instance.Get(1001));
        kFight.Start();
        return kFight;
    }

    /// <summary>
    /// The round number only goes up when a new ready phase is entered; the action and summary that
    /// follow reuse it, as the lock-shop test's calls 1, 1, 2 show.
    /// </summary>
    static void NextState(FightInstance kFight, int iRound)
    {
        kFight.ExcuteEnterNextState(new MG_CG_NOTIFY_NEXT_FIGHT_STATE { FightRound = iRound });
    }

    /// <summary> A fight in the ready phase of round 1. </summary>
    static FightInstance ReadyFight(out FightRoleItem kMe)
    {
        FightInstance kFight = StartFight();
        NextState(kFight, 1);
        kMe = kFight.m_kRoleItemDict[ME];
        return kFight;
    }

    /// <summary>
    /// The lambda captures the list, so it fills as tips fire; call this before the step whose tip
    /// is checked. The role ID is ignored, so tips for any player land here.
    /// </summary>
    static List<string> CatchTips()
    {
        List<string> kTips = new List<string>();
        EventLib.AddListener<long, string>(FightEvent.FightFloatWord, (iRoleID, kText) => kTips.Add(kText));
        return kTips;
    }

    [Fact]
    public void ReadyPhasePairsThePlayersAndFillsTheShops()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        FightRoleItem kOther = kFight.m_kRoleItemDict[OTHER];

        Assert.Equal(FIGHT_STATE.Readly, kFight.m_kFightState.m_kCurrentState);
        Assert.Equal(OTHER, kMe.m_iAgainstRoleID);
        Assert.Equal(ME, kOther.m_iAgainstRoleID);
        Assert.NotEqual(kMe.m_bHomeFiled, kOther.m_bHomeFiled);
        // Every shop point holds a card right after the ready phase is entered.
        Assert.All(kMe.m_kShopSkillPointList, kPoint => Assert.NotNull(kPoint.m_kSkillItem));
        // Round 1 gives no income.
        Assert.Equal(10, kMe.m_iCoin);
    }

    [Fact]
    public void AnOddPlayerMeetsAMirrorOfAnotherPlayersBoard()
    {
        // Three players leave one without a partner, so the fight adds a mirror role under
        // MIRROR_ROLE_ID that faces one player and copies a different player's board.
        FightInstance kFight = StartFight(ME, OTHER, 1003);
        NextState(kFight, 1);
        FightRoleItem kMirror = kFight.m_kRoleItemDict[FightConfig.MIRROR_ROLE_ID];
        FightRoleItem kAgainst = kFight.m_kRoleItemDict[kMirror.m_iAgainstRoleID];
        Assert.Equal(FightConfig.MIRROR_ROLE_ID, kAgainst.m_iAgainstRoleID);
        FightRoleItem kTarget = kFight.m_kRoleItemDict[((FightMirrorRoleItem)kMirror).m_iTargetRoleID];
        Assert.NotSame(kAgainst, kTarget);
        // Gives the copied player a card with logic ID 901 on bench slot 9. It is then moved to
        // line-up slot 0 through the role item itself, which skips FightInstance's checks.
        kTarget.m_kRoleSkillPointList[9].GenerateSkillItem(901, 1001, 0, 0, 1);
        kTarget.ExecuteUpdateSkillPos(9, 0);

        // Entering the action phase makes the mirror copy the target's line-up and fights the
        // duel, so the opponent gets a result.
        NextState(kFight, 1);

        // The mirror's copy carries the negated logic ID: 901 becomes -901.
        Assert.Equal(-901, kMirror.m_kRoleSkillPointList[0].m_kSkillItem.m_iLogicID);
        Assert.NotEqual(FIGHT_RESULT_STATE.None, kAgainst.ResultState);
    }

    [Fact]
    public void PayingACardTakesItsPriceAndPutsItOnTheBench()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        // The card is read first because buying empties the shop point.
        FightShopSkillItem kCard = kMe.m_kShopSkillPointList[0].m_kSkillItem;

        Assert.True(kFight.CheckPaySkillItem(ME, 0));
        Assert.True(kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = ME, TargetPos = 0 }));

        // Worked: 10 starting coin minus the price; round 1 added nothing before the purchase.
        Assert.Equal(10 - kCard.SkillPrice, kMe.m_iCoin);
        Assert.Null(kMe.m_kShopSkillPointList[0].m_kSkillItem);
        FightRoleSkillPoint kBench = kMe.m_kRoleSkillPointList[9];
        // Slot 9 is the first bench slot, and a bought card lands there when the bench is empty.
        Assert.Equal(FIGHT_SKILL_POS.Bench, kBench.m_kSkillPos);
        Assert.Equal(kCard.m_iLogicID, kBench.m_kSkillItem.m_iLogicID);
    }

    [Fact]
    public void PayingWithoutCoinIsRefusedWithItsTip()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        List<string> kTips = CatchTips();
        // One coin short of the price. Only the check runs, so nothing is bought.
        kMe.m_iCoin = kMe.m_kShopSkillPointList[0].m_kSkillItem.SkillPrice - 1;

        Assert.False(kFight.CheckPaySkillItem(ME, 0));
        Assert.Contains("红玉不足", kTips);
    }

    [Fact]
    public void SellingAPlacedCardGivesItsPriceBackAndFreesTheLineUp()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = ME, TargetPos = 0 });
        // Moves the bought card from bench slot 9 onto line-up slot 0, raising the line-up count
        // to 1.
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = 0 });
        int iCoin = kMe.m_iCoin;
        // The sell value is read before selling and may differ from the buying price.
        int iSell = kMe.m_kRoleSkillPointList[0].m_kSkillItem.SkillSell;

        Assert.True(kFight.CheckSellSkill(ME, 0));
        Assert.True(kFight.ExecuteSellSkill(new MG_CG_NOTIFY_SELL_SKILL { RoleID = ME, TargetPos = 0 }));

        Assert.Equal(iCoin + iSell, kMe.m_iCoin);
        Assert.Null(kMe.m_kRoleSkillPointList[0].m_kSkillItem);
        Assert.Equal(0, kMe.m_iCurrentLineUpCount);
    }

    /// <summary> Each player's lag in line-up count behind the fullest line-up, kept for the achievements. </summary>
    [Fact]
    public void TheLineUpLagIsCountedBehindTheFullestLineUp()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = ME, TargetPos = 0 });
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = 0 });
        // Only ME lines up a card before the action phase. The fullest line-up therefore has 1
        // card, giving ME a lag of 1 − 1 = 0 and OTHER a lag of 1 − 0 = 1.
        NextState(kFight, 1);
        Assert.Equal(0, kMe.m_iCurrentFirstFallSkillCount);
        Assert.Equal(1, kFight.m_kRoleItemDict[OTHER].m_iCurrentFirstFallSkillCount);
    }

    [Fact]
    public void MovingOntoAFullLineUpIsRefusedAndInTheActionPhaseOnlyTheBenchMoves()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        List<string> kTips = CatchTips();
        // Three different config IDs, so none of these cards are copies of each other.
        kMe.m_kRoleSkillPointList[9].GenerateSkillItem(901, 1001, 0, 0, 1);
        kMe.m_kRoleSkillPointList[10].GenerateSkillItem(902, 1002, 0, 0, 1);
        kMe.m_kRoleSkillPointList[11].GenerateSkillItem(903, 1003, 0, 0, 1);
        // Level 1 lines up 2 cards.
        Assert.True(kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = 0 }));
        Assert.True(kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 10, TargetPos = 1 }));
        Assert.Equal(2, kMe.m_iCurrentLineUpCount);

        // The line-up already holds the 2 cards level 1 allows, so a third is refused with the
        // full-line-up tip.
        Assert.False(kFight.CheckUpdateSkillPos(ME, 11, 2));
        Assert.Contains("上阵位置已满", kTips);

        NextState(kFight, 1);
        Assert.Equal(FIGHT_STATE.Action, kFight.m_kFightState.m_kCurrentState);
        // Once in the action phase, moving to a line-up slot is refused, while moving from bench
        // slot 11 to bench slot 12 is still allowed.
        Assert.False(kFight.CheckUpdateSkillPos(ME, 11, 0));
        Assert.True(kFight.CheckUpdateSkillPos(ME, 11, 12));
    }

    /// <summary> A sect whose first fate asks for two different cards, and its cards. </summary>
    static Config_Sects_Object TwoCardSect(out List<Config_Skill_Object> kCards)
    {
        // kCards is recomputed for each sect, so on return it holds the cards of the sect that
        // matched.
        kCards = null;
        foreach (Config_Sects_Object kObject in Config_Sects.Instance.m_kAllObject.Values)
        {
            kCards = new List<Config_Skill_Object>(Config_Skill.Instance.m_kAllObject.Values).FindAll(k => k.iSect == kObject.iID);
            // Needs a first requirement of 2 and at least two cards in the sect, so two different
            // cards can meet it.
            if (kObject.kRequired.Count > 0 && kObject.kRequired[0] == 2 && kCards.Count >= 2)
                return kObject;
        }
        // Assert.Fail throws, so the return below is never reached; it only satisfies the
        // compiler.
        Assert.Fail("no sect whose first fate asks for two different cards");
        return null;
    }

    [Fact]
    public void DifferentCardsOfASectOnTheLineUpActivateItsFateUntilOneLeaves()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        Config_Sects_Object kSect = TwoCardSect(out List<Config_Skill_Object> kCards);
        kMe.m_kRoleSkillPointList[9].GenerateSkillItem(901, kCards[0].iID, 0, 0, 1);
        kMe.m_kRoleSkillPointList[10].GenerateSkillItem(902, kCards[1].iID, 0, 0, 1);

        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = 0 });
        // One card of the sect is not enough for the fate.
        Assert.DoesNotContain(kSect.iFates[0], kMe.TakeEffectFateList);
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 10, TargetPos = 1 });
        Assert.Contains(kSect.iFates[0], kMe.TakeEffectFateList);

        // Moving the card in slot 1 back to bench slot 10 leaves only one sect card lined up, and
        // the fate drops.
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 1, TargetPos = 10 });
        Assert.DoesNotContain(kSect.iFates[0], kMe.TakeEffectFateList);
    }

    [Fact]
    public void SwappingALinedUpCardWithABenchCopyOfItKeepsItsSectFate()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        Config_Sects_Object kSect = TwoCardSect(out List<Config_Skill_Object> kCards);
        kMe.m_kRoleSkillPointList[9].GenerateSkillItem(901, kCards[0].iID, 0, 0, 1);
        kMe.m_kRoleSkillPointList[10].GenerateSkillItem(902, kCards[1].iID, 0, 0, 1);
        // A third card with the same config as kCards[0] but star level 2, used for the swap
        // below.
        kMe.m_kRoleSkillPointList[11].GenerateSkillItem(903, kCards[0].iID, 0, 0, 2);
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = 0 });
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 10, TargetPos = 1 });
        Assert.Contains(kSect.iFates[0], kMe.TakeEffectFateList);

        // The one-star copy goes to the bench and the two-star copy takes its place, and back.
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 0, TargetPos = 11 });
        Assert.Contains(kSect.iFates[0], kMe.TakeEffectFateList);
        kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 11, TargetPos = 0 });
        Assert.Contains(kSect.iFates[0], kMe.TakeEffectFateList);
    }

    [Fact]
    public void BuyingWithTheBenchAndTheLineUpFullIsRefusedWithItsTip()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        List<string> kTips = CatchTips();
        FightShopSkillItem kCard = kMe.m_kShopSkillPointList[0].m_kSkillItem;
        // Every bench slot and the line-up's places (2 at level 1) hold other cards.
        int iLogicID = 900;
        foreach (FightRoleSkillPoint kPoint in kMe.m_kRoleSkillPointList)
            if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                kPoint.GenerateSkillItem(++iLogicID, kCard.m_iConfigID == 1001 ? 1002 : 1001, 0, 0, 1);
        // The line-up count is set to its maximum directly, without placing cards.
        kMe.m_iCurrentLineUpCount = kMe.m_iMaxLineUpCount;

        Assert.False(kFight.CheckPaySkillItem(ME, 0));
        Assert.Contains("当前空余穴位不足", kTips);
    }

    [Fact]
    public void ALockedShopIsKeptOverTheNextReadyPhaseOnly()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        // Snapshots each shop point's logic ID, with null for an empty point; Assert.Equal then
        // compares the lists element by element.
        var kShop = kMe.m_kShopSkillPointList.ConvertAll(p => p.m_kSkillItem?.m_iLogicID);
        kFight.ExecuteSwitchLockShop(new MG_CG_NOTIFY_SWITCH_LOCK_SHOP { RoleID = ME, IsSwitchOn = true });

        NextState(kFight, 1);                          // action
        NextState(kFight, 1);                          // summary
        NextState(kFight, 2);                          // ready: the locked shop stays, the lock goes
        Assert.Equal(kShop, kMe.m_kShopSkillPointList.ConvertAll(p => p.m_kSkillItem?.m_iLogicID));
        // The lock is used up by the one ready phase it kept.
        Assert.False(kMe.m_bLockRefresh);

        NextState(kFight, 2);
        NextState(kFight, 2);
        NextState(kFight, 3);                          // ready: a new shop
        Assert.NotEqual(kShop, kMe.m_kShopSkillPointList.ConvertAll(p => p.m_kSkillItem?.m_iLogicID));
    }

    [Fact]
    public void BuyingTheThirdCopyComposesATwoStarCard()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        FightShopSkillItem kCard = kMe.m_kShopSkillPointList[0].m_kSkillItem;
        // Two copies of the first shop card on the bench, so buying it gives the third copy.
        kMe.m_kRoleSkillPointList[9].GenerateSkillItem(901, kCard.m_iConfigID, 0, 0, 1);
        kMe.m_kRoleSkillPointList[10].GenerateSkillItem(902, kCard.m_iConfigID, 0, 0, 1);

        kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = ME, TargetPos = 0 });

        // All three copies merge into the first bench slot at star level 2. The bought card would
        // have landed in slot 11 and does not stay there.
        Assert.Equal(2, kMe.m_kRoleSkillPointList[9].m_kSkillItem.m_iStarLevel);
        Assert.Null(kMe.m_kRoleSkillPointList[10].m_kSkillItem);
        Assert.Null(kMe.m_kRoleSkillPointList[11].m_kSkillItem);
    }

    [Fact]
    public void TheRoundsPlayToAResult()
    {
        FightInstance kFight = StartFight();
        int iRound = 1;
        NextState(kFight, iRound);
        long iWinner = -1;
        // Records the role ID the FinishState event reports.
        EventLib.AddListener<long>(FightEvent.FinishState, iRoleID => iWinner = iRoleID);
        // The cap of 50 rounds ends the loop if the fight never finishes; the Finish assert below
        // then fails.
        while (kFight.m_kFightState.m_kCurrentState != FIGHT_STATE.Finish && iRound < 50)
        {
            FightRoleItem kMe = kFight.m_kRoleItemDict[ME];
            // Enough coin each round to afford a purchase whenever the shop and bench allow one.
            kMe.m_iCoin = 100;
            if (kFight.CheckPaySkillItem(ME, 0))
            {
                kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = ME, TargetPos = 0 });
            }
            // Moves a newly benched card to the position the role item reports as best, only when
            // the move is allowed.
            if (kMe.m_kRoleSkillPointList[9].m_kSkillItem != null && kFight.CheckUpdateSkillPos(ME, 9, kMe.BestLineUpSkillItemPos))
            {
                kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = ME, SourcePos = 9, TargetPos = kMe.BestLineUpSkillItemPos });
            }
            NextState(kFight, iRound);                 // action: the duel is fought
            Assert.NotEqual(FIGHT_RESULT_STATE.None, kMe.ResultState);
            NextState(kFight, iRound);                 // summary
            // After the summary, the fight's next state decides whether a new round starts or the
            // fight finishes. The round is increased before the call, so the new ready phase gets
            // the new number.
            if (kFight.m_kFightState.m_kNextState == FIGHT_STATE.Readly)
            {
                NextState(kFight, ++iRound);
            }
            else
            {
                NextState(kFight, iRound);             // finish
            }
        }

        Assert.Equal(FIGHT_STATE.Finish, kFight.m_kFightState.m_kCurrentState);
        // The player who lined up cards outlasts the one who never did.
        Assert.Equal(ME, iWinner);
        Assert.Equal(1, kFight.m_kRoleItemDict[ME].m_iRank);
        Assert.True(kFight.m_kRoleItemDict[OTHER].m_iCurrentHP <= 0);
    }

    [Fact]
    public void BackingThePlayerOneAlreadyBacksIsReportedAsTheSameRole()
    {
        FightInstance kFight = ReadyFight(out FightRoleItem kMe);
        // Role 5 is a bystander, not a fighter, backing OTHER.
        kFight.ExecuteFightQuiz(new MG_CG_NOTIFY_FIGHT_QUIZ { QuizInfo = new ST_FIGHT_QUIZ_ITEM { RoleID = 5, SupportRoleID = OTHER } });

        // Backing the same role again gives SameRole, switching to ME succeeds, and an unknown
        // role ID gives RoleNotExist.
        Assert.Equal((int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeSameRole, kFight.UI_CheckFightQuiz(5, OTHER));
        Assert.Equal((int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeSuceess, kFight.UI_CheckFightQuiz(5, ME));
        Assert.Equal((int)FIGHT_QUIZ_EXECUTE_ERRCODE.FqeRoleNotExist, kFight.UI_CheckFightQuiz(5, 4242));
    }

    // ---- skill effects ----

    static FightRoleSkillItem Skill()
    {
        // A skill item with no fight around it, so its effects can be checked alone.
        return new FightRoleSkillItem(1, 1001, 0, 0, 1);
    }

    /// <summary> An effect that takes effect on application, always, for one tick. </summary>
    static Config_SkillEffect_Object Effect(SKILL_EFFECT_TYPE kType, int iValue = 0, List<int> kValueList = null, int iAppendValue = 0)
    {
        // Each effect type gets its own ID, 900000 plus the type, and the parameters are passed
        // through unchanged.
        return new Config_SkillEffect_Object(900000 + (int)kType, "e", "e", (int)kType, (int)SKILL_EFFECT_TRICK_TIME.None, null,
            (int)SKILL_EFFECT_TRICK_TIME.TickEnd, 10000, 1, 1, 0, 0, 0, iValue, kValueList, iAppendValue);
    }

    static void Apply(FightRoleSkillItem kSkill, SKILL_EFFECT_TYPE kType, int iValue = 0, List<int> kValueList = null, int iAppendValue = 0)
    {
        // A fixed Random keeps any chance rolls the same on every run.
        kSkill.AdditionSkillEffect(Effect(kType, iValue, kValueList, iAppendValue), SKILL_RELEASE_TYPE.Active, 2, 1, new System.Random(1));
    }

    static void EndTick(FightRoleSkillItem kSkill)
    {
        // Runs tick 1's end; an effect lasting one tick is removed here.
        kSkill.CalSkillEffectTick(1, new System.Random(1), SKILL_EFFECT_TRICK_TIME.TickEnd);
    }

    [Fact]
    public void IncreaseHPHealsUpToTheMaximumButNotUnderForbidCure()
    {
        FightRoleSkillItem kSkill = Skill();
        kSkill.CostHP(50);
        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseHP, 30);
        // Worked: max − 50 + 30 = max − 20.
        Assert.Equal(kSkill.m_iMaxHP - 20, kSkill.m_iCurrentHP);
        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseHP, 30);
        // A second heal of 30 would reach max + 10, but it stops at the maximum.
        Assert.Equal(kSkill.m_iMaxHP, kSkill.m_iCurrentHP);

        kSkill.CostHP(50);
        Apply(kSkill, SKILL_EFFECT_TYPE.ForbidCure);
        Assert.True(kSkill.IsForbidCure);
        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseHP, 30);
        // Under ForbidCure the heal does nothing, and HP stays at max − 50.
        Assert.Equal(kSkill.m_iMaxHP - 50, kSkill.m_iCurrentHP);

        EndTick(kSkill);
        // ForbidCure lasts one tick, so the end of the tick clears it.
        Assert.False(kSkill.IsForbidCure);
    }

    [Fact]
    public void DecreaseHPTakesItsValueAndNoMoreThanIsLeft()
    {
        FightRoleSkillItem kSkill = Skill();
        Apply(kSkill, SKILL_EFFECT_TYPE.DecreaseHP, 80);
        Assert.Equal(kSkill.m_iMaxHP - 80, kSkill.m_iCurrentHP);
        Apply(kSkill, SKILL_EFFECT_TYPE.DecreaseHP, 100000);
        // A loss far larger than the HP left stops at 0, not below.
        Assert.Equal(0, kSkill.m_iCurrentHP);
    }

    [Fact]
    public void DodgeDodgesByItsChanceAsOftenAsItsCharges()
    {
        FightRoleSkillItem kSkill = Skill();
        System.Random kRandom = new System.Random(3);
        // A chance of 10000 with 2 charges dodges exactly twice, then stops.
        Apply(kSkill, SKILL_EFFECT_TYPE.DodgePPM, 10000, null, 2);
        Assert.True(kSkill.GetIsDodge(kRandom));
        Assert.True(kSkill.GetIsDodge(kRandom));
        Assert.False(kSkill.GetIsDodge(kRandom));

        FightRoleSkillItem kNever = Skill();
        // A chance of 0 never dodges, whatever the number of charges.
        Apply(kNever, SKILL_EFFECT_TYPE.DodgePPM, 0, null, 5);
        Assert.False(kNever.GetIsDodge(kRandom));
    }

    [Theory]
    [InlineData(SKILL_EFFECT_TYPE.Disarm)]
    [InlineData(SKILL_EFFECT_TYPE.Silent)]
    [InlineData(SKILL_EFFECT_TYPE.Blind)]
    [InlineData(SKILL_EFFECT_TYPE.Shackles)]
    [InlineData(SKILL_EFFECT_TYPE.Confusion)]
    [InlineData(SKILL_EFFECT_TYPE.Incapacitated)]
    public void AControlHoldsUntilItRunsOutAndImmuneOverridesIt(SKILL_EFFECT_TYPE kType)
    {
        FightRoleSkillItem kSkill = Skill();
        // Maps each control type to its flag; the default arm covers Incapacitated.
        System.Func<bool> IsHeld = () => kType switch
        {
            SKILL_EFFECT_TYPE.Disarm => kSkill.IsDisarm,
            SKILL_EFFECT_TYPE.Silent => kSkill.IsSilent,
            SKILL_EFFECT_TYPE.Blind => kSkill.IsBlind,
            SKILL_EFFECT_TYPE.Shackles => kSkill.IsShackles,
            SKILL_EFFECT_TYPE.Confusion => kSkill.IsConfusion,
            _ => kSkill.IsIncapacitated,
        };

        Apply(kSkill, kType);
        Assert.True(IsHeld());
        EndTick(kSkill);
        Assert.False(IsHeld());
        // Once it runs out, the effect is removed from the list, not just switched off.
        Assert.Empty(kSkill.m_kSkillEffectList);

        Apply(kSkill, kType);
        // Immune, applied after the control, switches it off at once.
        Apply(kSkill, SKILL_EFFECT_TYPE.Immune);
        Assert.False(IsHeld());
    }

    [Fact]
    public void AControlTakenOnReleaseHoldsAtOnce()
    {
        // 10031: disarm, validated on release, for one tick.
        FightRoleSkillItem kSkill = Skill();
        // Unlike the effects built by Effect, this one is read from the loaded table.
        kSkill.AdditionSkillEffect(Config_SkillEffect.Instance.Get(10031), SKILL_RELEASE_TYPE.Active, 2, 1, new System.Random(1));
        Assert.True(kSkill.IsDisarm);
    }

    [Fact]
    public void ClearDebuffsTakesOffTheLossesAndKeepsTheGains()
    {
        FightRoleSkillItem kSkill = Skill();
        double iAttack = kSkill.ExternalAttack;
        Apply(kSkill, SKILL_EFFECT_TYPE.DecreaseAttackPPM, 5000);
        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseSpeed, 3);
        float iSpeed = kSkill.ReleaseSpeed;
        // Worked: 5000 halves the attack, giving ×0.5, compared to 3 decimal places.
        Assert.Equal(iAttack * 0.5, kSkill.ExternalAttack, 3);

        Apply(kSkill, SKILL_EFFECT_TYPE.ClearDebuffs);

        Assert.Equal(iAttack, kSkill.ExternalAttack, 3);
        // The speed gain survives ClearDebuffs.
        Assert.Equal(iSpeed, kSkill.ReleaseSpeed);
        // The debuff is removed from the list, not just cancelled out.
        Assert.DoesNotContain(kSkill.m_kSkillEffectList, k => k.m_kObject.iEffectType == (int)SKILL_EFFECT_TYPE.DecreaseAttackPPM);
    }

    [Fact]
    public void AStatEffectLastsItsTicksAndStepsUpEachTimeItTakesEffect()
    {
        FightRoleSkillItem kSkill = Skill();
        double iAttack = kSkill.ExternalAttack;
        // Takes effect at TickStart rather than on application, with a value of 1000 and a step
        // list of {1000}.
        Config_SkillEffect_Object kObject = new Config_SkillEffect_Object(900001, "e", "e", (int)SKILL_EFFECT_TYPE.IncreaseAttackPPM,
            (int)SKILL_EFFECT_TRICK_TIME.TickStart, null, (int)SKILL_EFFECT_TRICK_TIME.TickEnd, 10000, 2, 1, 0, 0, 0, 1000, new List<int> { 1000 }, 0);
        kSkill.AdditionSkillEffect(kObject, SKILL_RELEASE_TYPE.Active, 2, 1, new System.Random(1));
        // Adding the effect changes nothing until its first TickStart.
        Assert.Equal(iAttack, kSkill.ExternalAttack, 3);

        kSkill.CalSkillEffectTick(1, new System.Random(1), SKILL_EFFECT_TRICK_TIME.TickStart);
        // Each TickStart adds 1000 more: 10% after the first (×1.1) and 20% after the second
        // (×1.2). After the second tick ends, the effect expires and the attack returns to its
        // base.
        Assert.Equal(iAttack * 1.1, kSkill.ExternalAttack, 3);
        EndTick(kSkill);
        kSkill.CalSkillEffectTick(2, new System.Random(1), SKILL_EFFECT_TRICK_TIME.TickStart);
        Assert.Equal(iAttack * 1.2, kSkill.ExternalAttack, 3);
        EndTick(kSkill);
        Assert.Equal(iAttack, kSkill.ExternalAttack, 3);
    }

    [Fact]
    public void AnExternalAttackAbsoluteAndAnAttackAbsoluteEachAddOnceToTheExternalAttack()
    {
        FightRoleSkillItem kSkill = Skill();
        double iAttack = kSkill.ExternalAttack;
        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseExternalAttackAbsolute, 350);
        // Records the gain the 350 absolute effect gives.
        double iGain = kSkill.ExternalAttack - iAttack;
        Assert.True(iGain > 0);

        Apply(kSkill, SKILL_EFFECT_TYPE.IncreaseAttackAbsolute, 350);
        // The attack-absolute effect adds the same gain a second time, so the total is twice the
        // gain.
        Assert.Equal(iAttack + 2 * iGain, kSkill.ExternalAttack, 3);
    }
}
