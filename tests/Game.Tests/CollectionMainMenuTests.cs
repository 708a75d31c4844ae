/*
 * Builds a role with NewRole, registers it and logs in with EnterMain, then drives the main menu's
 * collection screens by object name through the GameSession static helpers (Click, Type, RunUntil,
 * IsOpen, Find, RunFrames) and EngineHost. Each fact then compares the client's copy of the role
 * (ClientRole) with the copy the server store holds (ServerRole), for assets, skills, skins and
 * settings. m_iRoleID, set in EnterMain, is what ServerRole looks the stored role up by, so
 * EnterMain must run before ServerRole is read. Held, PathOf, ShownRowsTopFirst and ShownBefore
 * read counts, scene paths and list layout for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;
using static GameSession;

/// <summary>
/// The main menu's collection jobs, from the main menu through the screens, against the stand-in
/// servers.
/// </summary>
[Collection("Engine")]
public class CollectionMainMenuTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each fact, so each fact gets its own session, which Dispose
    /// ends; the "Engine" collection makes xUnit run these facts one at a time, as they share
    /// singletons such as UIManager.Instance and LocalSave.Instance.
    /// </summary>
    readonly GameSession m_kGame = new GameSession();
    /// <summary>
    /// Set only by EnterMain from the new account's RoleID; ServerRole reads it on every access.
    /// </summary>
    long m_iRoleID;

    /// <summary>
    /// xUnit calls this after each fact, including one that failed an assertion.
    /// </summary>
    public void Dispose()
    {
        // The screens end as the game ends them on leaving the main menu, so that what they keep
        // in statics (the store's selected tab) does not outlive them into the next game here.
        UIManager.Instance.TryClear();
        // Ended only after the screens are cleared, so screens torn down by TryClear still run
        // with a live session.
        m_kGame.Dispose();
    }

    /// <summary>
    /// A role of character 1001, past the first-run guides, holding kAssets (id, count, ...) and
    /// kSkills (config id, ...) as new unprotected cards (their logic ids count from 1).
    /// </summary>
    static ST_ROLE_DETAILED_DATA NewRole(long[] kAssets, params int[] kSkills)
    {
        // The base data of character 1001 from GameGateway; the loops below only add to it.
        ST_ROLE_DETAILED_DATA kData = GameGateway.NewRoleDetailedData(1001);
        // Each of the three guide types is added as complete, so no first-run guide opens over the
        // menu and takes the clicks.
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        // kAssets is read in pairs: { m_iGold, 100000 } sets AssetItemMap[m_iGold] = 100000. A
        // repeated id keeps its last count, and an odd length throws IndexOutOfRangeException on
        // kAssets[i + 1].
        for (int i = 0; i < kAssets.Length; i += 2)
            kData.AssetItemMap[(int)kAssets[i]] = kAssets[i + 1];
        // Card i gets logic id i + 1: (1001, 1002) gives logic 1 for config 1001 and logic 2 for
        // config 1002. A repeated config id makes separate cards, as the stage-up fact needs.
        for (int i = 0; i < kSkills.Length; i++)
            kData.SkillItemMap[i + 1] = new ST_ROLE_SKILL_ITEM { LogicID = i + 1, ConfigID = kSkills[i] };
        // Set to the highest logic id handed out above, so it matches the last key of SkillItemMap
        // (zero for a role with no cards).
        kData.SkillLogicIDGenerater = kSkills.Length;
        return kData;
    }

    /// <summary> The player of role kData, in the servers' data and last seen today, in the main menu. </summary>
    void EnterMain(ST_ROLE_DETAILED_DATA kData)
    {
        // Account and role go into the session's store before login, so the login finds them.
        AccountStore kStore = m_kGame.Store;
        Account kAccount = kStore.AddAccount("collector", "secret12", ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        // The role added next takes the account's id, so the login, the stored role and ServerRole
        // all refer to the same role.
        m_iRoleID = kAccount.RoleID;
        // Last seen today: no new day to sign in for.
        kStore.AddRole(new Role { RoleID = m_iRoleID, RoleName = "collector", Seed = 7, LastLoginTime = GameGateway.Tick, DetailedData = kData });
        // The character's greeting was seen on an earlier day.
        if (!LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Contains(1001))
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(1001);
        // Logs in with the credentials just registered and reaches the main menu.
        m_kGame.EnterMain("collector", "secret12");
        // The game asks on each login for the free characters, whose replies a purchase dialog
        // opened meanwhile takes for its own: a heartbeat sent after them is back once they are.
        long iBeat = UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime;
        // The last reply time is read before sending, so the wait below ends only on this
        // heartbeat's reply and not on an earlier one.
        new AutoGen.Client2GameServer_ReqHeartBeat_Sender().Send(NetHelper.GetGameServerSession());
        // RunUntil yields a bool, asserted so that a reply that never comes fails here rather than
        // in a later step.
        Assert.True(RunUntil(() => UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime != iBeat));
    }

    /// <summary> The role as the servers' data file holds it now. </summary>
    ST_ROLE_DETAILED_DATA ServerRole
    {
        // Looked up anew on each read, so it reflects what the server has saved after each reply.
        get { return m_kGame.Store.GetRole(m_iRoleID).DetailedData; }
    }

    static ST_ROLE_DETAILED_DATA ClientRole
    {
        // The client's own copy, updated from the server's replies; comparing it with ServerRole
        // checks that both sides agree.
        get { return UserManager.Instance.m_kUserAsset.m_kRoleDetailedData; }
    }

    /// <summary>
    /// Reads the count of one asset from either copy of the role.
    /// </summary>
    static long Held(ST_ROLE_DETAILED_DATA kData, int iAssetID)
    {
        // TryGetValue leaves iCount at 0 when the id is absent, so an asset never held reads as 0
        // rather than throwing.
        kData.AssetItemMap.TryGetValue(iAssetID, out long iCount);
        return iCount;
    }

    [Fact]
    public void BuyingASkinInTheStoreCostsItsPrice()
    {
        // 200 pieces is more than the 118 price, so the purchase can go through.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iDebris_HeroSkin, 200 }));
        Click("UIMainMenu", "Button_Store");
        Assert.True(RunUntil(() => IsOpen("UIMainStore")), EngineHost.Dump());
        // The second hero skin, 京剧武生 陆星驰, costs 118 skin pieces.
        Click("UIMainStore", "Button_Buy", Config_Shop.Instance.Get(3100201).kName);
        Assert.True(RunUntil(() => IsOpen("UISubMainStore_EnterBuy")), EngineHost.Dump());
        // The price shows next to the count held, 200 here.
        Assert.Contains("Text_NowPrice \"118(已拥有:200)\"", EngineHost.Dump());
        Click("UISubMainStore_EnterBuy", "Button_Enter");

        // The get-something dialog opens only after a successful purchase; on a timeout the server
        // log is added to the failure message.
        Assert.True(RunUntil(() => IsOpen("UICommon_GetSomething")), EngineHost.Dump() + m_kGame.ServerLog);
        // 200 held - 118 price = 82, on the client and on the server alike.
        Assert.Equal(82, Held(ClientRole, AssetItemsHelper.m_iDebris_HeroSkin));
        Assert.Equal(82, Held(ServerRole, AssetItemsHelper.m_iDebris_HeroSkin));
        // The skin is added to character 1002's skin list on the server.
        Assert.Contains(100201, ServerRole.CharacterItemMap[1002].SkinList);
    }

    [Fact]
    public void APurchaseWithoutEnoughCurrencyIsRefusedWithItsTip()
    {
        // 100 pieces is less than the 118 price, so the client refuses before any request.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iDebris_HeroSkin, 100 }));
        Click("UIMainMenu", "Button_Store");
        Assert.True(RunUntil(() => IsOpen("UIMainStore")), EngineHost.Dump());
        Click("UIMainStore", "Button_Buy", Config_Shop.Instance.Get(3100201).kName);
        Assert.True(RunUntil(() => IsOpen("UISubMainStore_EnterBuy")), EngineHost.Dump());
        Click("UISubMainStore_EnterBuy", "Button_Enter");

        // The wait ends when the refusal's tip text appears in the dump.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Content \"皮肤碎片不足\"")), EngineHost.Dump());
        // The buy dialog stays open after the refusal.
        Assert.True(IsOpen("UISubMainStore_EnterBuy"));
        // The client's count is unchanged at 100.
        Assert.Equal(100, Held(ClientRole, AssetItemsHelper.m_iDebris_HeroSkin));

        // The server refuses it too, should a request come.
        var kSender = new AutoGen.Client2GameServer_ReqUnLockCharacterSkin_Sender();
        // The request is built by hand, past the client's own check, with the same asset,
        // character and skin as the shop row.
        kSender.m_kMessage.AssetID = AssetItemsHelper.m_iDebris_HeroSkin;
        kSender.m_kMessage.CharID = 1002;
        kSender.m_kMessage.SkinID = 100201;
        kSender.Send(NetHelper.GetGameServerSession());
        // The server's refusal comes back and the client shows it as its generic error tip.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Content \"未知错误\"")), EngineHost.Dump());
        // The stored count and skin list are unchanged after the refusal.
        Assert.Equal(100, Held(ServerRole, AssetItemsHelper.m_iDebris_HeroSkin));
        Assert.DoesNotContain(100201, ServerRole.CharacterItemMap[1002].SkinList);
    }

    [Fact]
    public void YuFuIsExchangedForDiamonds()
    {
        // 300 YuFu held; exchanging 120 leaves 300 - 120 = 180 and gives 120 diamonds, one for
        // one.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iYuFu, 300 }));
        Click("UIMainMenu", "Button_BuyDiamond");
        Assert.True(RunUntil(() => IsOpen("UIMainBuyDiamond")), EngineHost.Dump());
        // The amount is typed into the screen's input field before the exchange is pressed.
        Type("UIMainBuyDiamond", "InputField", "120");
        Click("UIMainBuyDiamond", "Button_Exchange");

        // The wait ends on the client's diamond count; the other three counts are checked once it
        // has arrived.
        Assert.True(RunUntil(() => Held(ClientRole, AssetItemsHelper.m_iDiamond) == 120), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(180, Held(ClientRole, AssetItemsHelper.m_iYuFu));
        Assert.Equal(120, Held(ServerRole, AssetItemsHelper.m_iDiamond));
        Assert.Equal(180, Held(ServerRole, AssetItemsHelper.m_iYuFu));
        // The screen's diamond counter shows the new total.
        Assert.Contains("Text_Diamond \"120\"", EngineHost.Dump());
    }

    [Fact]
    public void ADrawAddsSkillsAndShowsTheReport()
    {
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iGold, 100000 }));
        Click("UIMainMenu", "Button_LotterySkill");
        Assert.True(RunUntil(() => IsOpen("UIMainLotterySkill_Pool")), EngineHost.Dump() + m_kGame.ServerLog);
        // Read once the pool screen is open, so only the draw's cost counts in the difference
        // below.
        long iGold = Held(ClientRole, AssetItemsHelper.m_iGold);
        // The common pool, 500 gold a draw.
        string kPool = Config_LotterySkillPool.Instance.Get(1).kDes;
        // The pool panel is picked first by its description, then its draw-one button, which the
        // same text locates.
        Click("UIMainLotterySkill", "Panel_Main", kPool);
        Click("UIMainLotterySkill", "Button_LotterySkill_One", kPool);

        // The report screen opens after the draw's reply.
        Assert.True(RunUntil(() => IsOpen("UIMainLotterySkill_Report")), EngineHost.Dump() + m_kGame.ServerLog);
        // The role started with no cards, so one draw leaves exactly one, with the same config id
        // on the server under the same logic id.
        Assert.Single(ClientRole.SkillItemMap);
        foreach (var kPair in ClientRole.SkillItemMap)
            Assert.Equal(kPair.Value.ConfigID, ServerRole.SkillItemMap[kPair.Key].ConfigID);
        // 100000 minus one draw's 500 gold on both sides.
        Assert.Equal(iGold - 500, Held(ClientRole, AssetItemsHelper.m_iGold));
        Assert.Equal(iGold - 500, Held(ServerRole, AssetItemsHelper.m_iGold));
    }

    [Fact]
    public void AJiangHuPoolsDrawAddsItsSkill()
    {
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iDiamond, 1000 }));
        Click("UIMainMenu", "Button_LotterySkill");
        Assert.True(RunUntil(() => IsOpen("UIMainLotterySkill_Pool")), EngineHost.Dump() + m_kGame.ServerLog);
        // 高级武学, the world trend's first JiangHu pool, the row priced 200 diamonds.
        string kPrice = Config_LotterySkillPool.Instance.Get(120001).kCostAsset[1].ToString();
        Click("UIMainLotterySkill", "Button_LotterySkill_One", kPrice);

        Assert.True(RunUntil(() => IsOpen("UIMainLotterySkill_Report")), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Single(ClientRole.SkillItemMap);
        foreach (var kPair in ClientRole.SkillItemMap)
            Assert.Equal(kPair.Value.ConfigID, ServerRole.SkillItemMap[kPair.Key].ConfigID);
        // The server counts this one draw under pool 120001.
        Assert.Equal(1, ServerRole.LotterySkillItemMap[120001].TotalAllowCount);
    }

    [Fact]
    public void ASkillLevelsUpAndShowsItsLevel()
    {
        // One card, logic id 1 of config 1001, and enough pieces for a level.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iSkillPieces, 100000 }, 1001));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        Click("UIMainOwnerSkill", "Button_BK", Config_Skill.Instance.Get(1001).kName);
        Assert.True(RunUntil(() => IsOpen("UISub_Common_DetailSkill")), EngineHost.Dump());
        // The detail screen shows level 0 before the level-up.
        Assert.Contains("Text_Level \"等级:<color=#a0d6ff>0</color>\"", EngineHost.Dump());
        long iPieces = Held(ClientRole, AssetItemsHelper.m_iSkillPieces);
        Click("UISub_Common_DetailSkill", "Button_LevelUp");

        // The wait ends when the detail screen's level text turns to 1.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Level \"等级:<color=#a0d6ff>1</color>\"")), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(1, ClientRole.SkillItemMap[1].Level);
        Assert.Equal(1, ServerRole.SkillItemMap[1].Level);
        // The cost of going from level 0 to level 1 is read from level-up row 0's iMaxExp and must
        // match what both sides took.
        long iCost = Config_SkillLevelUp.Instance.Get(0).iMaxExp;
        Assert.Equal(iPieces - iCost, Held(ClientRole, AssetItemsHelper.m_iSkillPieces));
        Assert.Equal(iPieces - iCost, Held(ServerRole, AssetItemsHelper.m_iSkillPieces));
    }

    [Fact]
    public void ASkillIsResolvedIntoPieces()
    {
        // Two cards: logic 1 of config 1001 and logic 2 of config 1002.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iGold, 100000 }, 1001, 1002));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        Click("UIMainOwnerSkill", "Button_AddSkillPieces");
        Assert.True(RunUntil(() => IsOpen("UIMainResolveSkill")), EngineHost.Dump());
        // Picking the 1002 card counts one chosen out of ten.
        Click("UIMainResolveSkill", "Button_BK", Config_Skill.Instance.Get(1002).kName);
        Assert.Contains("Text_ResolveCount \"1/10\"", EngineHost.Dump());
        long iGold = Held(ClientRole, AssetItemsHelper.m_iGold);
        Click("UIMainResolveSkill", "Button_Resolve_Glod");

        // The wait ends when logic id 2 is gone from the client's copy.
        Assert.True(RunUntil(() => !ClientRole.SkillItemMap.ContainsKey(2)), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.False(ServerRole.SkillItemMap.ContainsKey(2));
        // The card that was not chosen stays.
        Assert.True(ServerRole.SkillItemMap.ContainsKey(1));
        // The gold cost of a resolve is SkillItemsHelper's fixed amount.
        Assert.Equal(iGold - SkillItemsHelper.m_iSkillResolveCost_Glod, Held(ServerRole, AssetItemsHelper.m_iGold));
        long iPieces = Held(ServerRole, AssetItemsHelper.m_iSkillPieces);
        // The role held no pieces, so any positive count came from the resolve, and the client
        // holds the same amount.
        Assert.True(iPieces > 0);
        Assert.Equal(iPieces, Held(ClientRole, AssetItemsHelper.m_iSkillPieces));
        // The owned-skills screen's piece counter shows the new amount.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_SkillPieces \"" + iPieces + "\"")), EngineHost.Dump());
    }

    [Fact]
    public void AHeroSkinIsChanged()
    {
        // The role also holds 穆云真's opera skin.
        ST_ROLE_DETAILED_DATA kData = NewRole(new long[0]);
        // The skin is added before login, so the client receives it with the role.
        kData.CharacterItemMap[1001].SkinList.Add(100102);
        EnterMain(kData);
        Click("UIMainMenu", "Button_Hero");
        Assert.True(RunUntil(() => IsOpen("UIMainHero")), EngineHost.Dump());
        // Before the change, character 1001 uses skin id 1001.
        Assert.Equal(1001, ClientRole.CharacterItemMap[1001].UseSkinID);
        // The skin entry is picked by its config name.
        Click("UIMainHero", "UISubMainHero_Skin", Config_PlayerCharacterSkin.Instance.Get(100102).kName);
        Click("UIMainHero", "Button_UseSkin");

        // The wait ends when the client records the new skin in use.
        Assert.True(RunUntil(() => ClientRole.CharacterItemMap[1001].UseSkinID == 100102), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(100102, ServerRole.CharacterItemMap[1001].UseSkinID);
        // The main character's skin follows the change.
        Assert.Equal(100102, UserManager.Instance.MainCharSkinID);
    }

    [Fact]
    public void ABattleFieldSkinIsBoughtInItsPreviewAndPutInUse()
    {
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iDiamond, 1000 }));
        Click("UIMainMenu", "Button_FightScene");
        Assert.True(RunUntil(() => IsOpen("UIMainStorePreview")), EngineHost.Dump());
        // 村口茶肆 春, 780 diamonds at its discount.
        Config_Shop_Object kShop = Config_Shop.Instance.Get(4001002);
        Click("UIMainStorePreview", "UISubMainStore_Commodity_Scene", kShop.kName);
        // The preview shows the discounted price of 780.
        Assert.Contains("Text_NowPrice \"780\"", EngineHost.Dump());
        Click("UIMainStorePreview", "Button_Enter");

        // A bought field is also put in use, so the wait ends when the client's field changes.
        Assert.True(RunUntil(() => ClientRole.BattleFieldSkinID == kShop.iSkinId), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(kShop.iSkinId, ServerRole.BattleFieldSkinID);
        Assert.Contains(kShop.iSkinId, ServerRole.BattleFieldSkinList);
        // 1000 - 780 = 220 diamonds left on both sides.
        Assert.Equal(220, Held(ServerRole, AssetItemsHelper.m_iDiamond));
        Assert.Equal(220, Held(ClientRole, AssetItemsHelper.m_iDiamond));
    }

    [Fact]
    public void ABattleFieldSkinBoughtInItsPreviewLosesItsLockThoughAnotherIsPickedMeanwhile()
    {
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iDiamond, 1000 }));
        Click("UIMainMenu", "Button_FightScene");
        Assert.True(RunUntil(() => IsOpen("UIMainStorePreview")), EngineHost.Dump());
        Config_Shop_Object kShop = Config_Shop.Instance.Get(4001002);
        // The tile is the parent of the Text showing the row's name, and it is kept so the same
        // object can be checked after the reply.
        Transform kList = Find(Find(GameObject.Find("App/Canvas").transform, "UIMainStorePreview"), "Content_Scene");
        Transform kTile = Array.Find(kList.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == kShop.kName).transform.parent;
        // The tile shows a lock before the purchase.
        Assert.NotNull(Find(kTile, "Image_Lock"));
        Click("UIMainStorePreview", "UISubMainStore_Commodity_Scene", kShop.kName);
        Click("UIMainStorePreview", "Button_Enter");
        // Before the reply the player picks the default field, so no change of field follows.
        Click("UIMainStorePreview", "UISubMainStore_Commodity_Scene", Config_Shop.Instance.Get(4000001).kName);

        // The wait is on the skin list, not on the field in use, because the later pick keeps the
        // field from changing.
        Assert.True(RunUntil(() => ClientRole.BattleFieldSkinList.Contains(kShop.iSkinId)), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Contains(kShop.iSkinId, ServerRole.BattleFieldSkinList);
        // The lock goes away on the same tile although the preview now shows another field.
        Assert.Null(Find(kTile, "Image_Lock"));
    }

    [Fact]
    public void AutoResolveIsToggledForTheDraws()
    {
        EnterMain(NewRole(new long[0]));
        Click("UIMainMenu", "Button_LotterySkill");
        Assert.True(RunUntil(() => IsOpen("UIMainLotterySkill")), EngineHost.Dump());
        // The dump marks a toggle's state; auto-resolve starts off.
        Assert.Contains("Toggle_TransExp [toggle off]", EngineHost.Dump());
        // A click flips the toggle's isOn, which fires its onValueChanged.
        Click("UIMainLotterySkill", "Toggle_TransExp");

        // The wait ends when the client's setting is on; the server's copy and the toggle must
        // agree with it.
        Assert.True(RunUntil(() => ClientRole.UserSetting.IsAutoResolve), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(ServerRole.UserSetting.IsAutoResolve);
        Assert.Contains("Toggle_TransExp [toggle on]", EngineHost.Dump());
    }

    [Fact]
    public void ASkillsStageIsRaisedWithACopyOfIt()
    {
        // Two copies of config 1001, logic ids 1 and 2: one is raised, the other is used up.
        EnterMain(NewRole(new long[0], 1001, 1001));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        string kName = Config_Skill.Instance.Get(1001).kName;
        Click("UIMainOwnerSkill", "Button_BK", kName);
        Click("UISub_Common_DetailSkill", "Button_StageUp");
        Assert.True(RunUntil(() => IsOpen("UIMainSkillStageUp")), EngineHost.Dump());
        // The other copy, the only card in the material list.
        Click("UIMainSkillStageUp", "Button_BK", kName);
        // One material chosen out of the five the stage needs.
        Assert.Contains("Text_StageCount \"1/5\"", EngineHost.Dump());
        Click("UIMainSkillStageUp", "Button_StageUp");

        // The wait ends when one card is left on the client; the stored role must also hold one
        // card, at stage 1 on both sides.
        Assert.True(RunUntil(() => ClientRole.SkillItemMap.Count == 1), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Single(ServerRole.SkillItemMap);
        foreach (var kPair in ServerRole.SkillItemMap)
        {
            Assert.Equal(1, kPair.Value.Stage);
            Assert.Equal(1, ClientRole.SkillItemMap[kPair.Key].Stage);
        }
    }

    [Fact]
    public void ALockedSkillIsNotResolved()
    {
        // One card and gold enough for a resolve, so only the lock can stop it.
        EnterMain(NewRole(new long[] { AssetItemsHelper.m_iGold, 100000 }, 1001));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        string kName = Config_Skill.Instance.Get(1001).kName;
        Click("UIMainOwnerSkill", "Button_BK", kName);
        // Locking is done from the detail screen's toggle.
        Click("UISub_Common_DetailSkill", "Toggle_Lock");
        Assert.True(RunUntil(() => ClientRole.SkillItemMap[1].IsLock), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(ServerRole.SkillItemMap[1].IsLock);
        Assert.Contains("Text_Lock \"已保护\"", EngineHost.Dump());
        // Back to the owned-skills screen, from which the resolve screen opens.
        Click("UISub_Common_DetailSkill", "Button_Return");

        Click("UIMainOwnerSkill", "Button_AddSkillPieces");
        Assert.True(RunUntil(() => IsOpen("UIMainResolveSkill")), EngineHost.Dump());
        Click("UIMainResolveSkill", "Button_BK", kName);
        // Picking the locked card shows the locked tip instead of choosing it.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Content \"上锁保护中\"")), EngineHost.Dump());
        // Nothing is chosen, so the count stays at 0.
        Assert.Contains("Text_ResolveCount \"0/10\"", EngineHost.Dump());

        // Nor does the server resolve it.
        long iGold = Held(ClientRole, AssetItemsHelper.m_iGold);
        var kSender = new AutoGen.Client2GameServer_ReqResolveSkill_Sender();
        // Logic id 1 is the locked card.
        kSender.m_kMessage.SkillLogicID.Add(1);
        kSender.Send(NetHelper.GetGameServerSession());
        // The server refuses too; the card and the gold stay as they were.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Content \"未知错误\"")), EngineHost.Dump());
        Assert.True(ServerRole.SkillItemMap.ContainsKey(1));
        Assert.Equal(iGold, Held(ServerRole, AssetItemsHelper.m_iGold));
    }

    [Fact]
    public void AnotherHeroIsChosen()
    {
        EnterMain(NewRole(new long[0]));
        Click("UIMainMenu", "Button_Hero");
        Assert.True(RunUntil(() => IsOpen("UIMainHero")), EngineHost.Dump());
        // The first other hero the role holds.
        Click("UIMainHero", "Button_Fight", "出战");

        // The wait ends when the client's character is no longer 1001.
        Assert.True(RunUntil(() => ClientRole.CharacterID != 1001), EngineHost.Dump() + m_kGame.ServerLog);
        // The new character must be one the role has unlocked, and the server must record the same
        // one.
        Assert.True(ClientRole.CharacterItemMap[ClientRole.CharacterID].IsUnLock);
        Assert.Equal(ClientRole.CharacterID, ServerRole.CharacterID);
    }

    [Fact]
    public void TheOwnedSkillsKeepTheirSortForTheNextTime()
    {
        // The saved sort is set to 0 before login, so the screen opens in that order.
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort = 0;
        ST_ROLE_DETAILED_DATA kData = NewRole(new long[0], 1001, 1002);
        // Card logic 2 (config 1002) at level 2 and card 1001 at level 0, so the two orders
        // disagree.
        kData.SkillItemMap[2].Level = 2;
        EnterMain(kData);
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        // Under sort 0, 1001 comes before 1002.
        Assert.True(ShownBefore(1001, 1002));
        Click("UIMainOwnerSkill", "Button_OpenPanel");
        // The level sort puts the level-2 card first.
        Click("UIMainOwnerSkill", "Button_SortByLevel");
        Assert.True(ShownBefore(1002, 1001));
        Click("UIMainOwnerSkill", "Button_Return");
        // The screen is closed fully, so the next open builds it again from the saved setting.
        Assert.True(RunUntil(() => !IsOpen("UIMainOwnerSkill")), EngineHost.Dump());

        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        Assert.True(ShownBefore(1002, 1001));
        // The level sort is kept in the local save as 2.
        Assert.Equal(2, LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort);
    }

    [Fact]
    public void TheOwnedSkillsAreFilteredByQuality()
    {
        EnterMain(NewRole(new long[0], 1001, 1002));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        Click("UIMainOwnerSkill", "Button_OpenPanel");
        // 青风剑法's quality 11 is the fifth filter, from quality 15 down.
        Click("UIMainOwnerSkill", "Toggle_Quality5");
        Transform kList = Find(Find(GameObject.Find("App/Canvas").transform, "UIMainOwnerSkill"), "Content_Skills");
        // The wait ends when one name text is left among the list's texts, and that name must be
        // config 1002's.
        Assert.True(RunUntil(() => Array.FindAll(kList.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.name == "Text_Name").Length == 1), EngineHost.Dump());
        Assert.Equal(Config_Skill.Instance.Get(1002).kName, Find(kList, "Text_Name").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void EveryOwnedSkillIsReachedByScrollingAndChosen()
    {
        // Twelve different cards, in one line each of a view two lines high.
        int[] kSkills = Config_Skill.Instance.m_kAllObject.Keys.Where(i => i < SkillItemsHelper.m_iWoodSkillConfigId).Take(12).ToArray();
        EnterMain(NewRole(new long[0], kSkills));
        Click("UIMainMenu", "Button_OwnerSkill");
        Assert.True(RunUntil(() => IsOpen("UIMainOwnerSkill")), EngineHost.Dump());
        Transform kList = Find(Find(GameObject.Find("App/Canvas").transform, "UIMainOwnerSkill"), "Content_Skills");
        var kSeen = new List<string>();
        // One drag per card, twelve in all, is more than the twelve one-row lines need, so the
        // list reaches its end.
        for (int iDrag = 0; iDrag < kSkills.Length; iDrag++)
        {
            // The cards shown, top first; a drag from the second onto the first moves the list a row up.
            List<Transform> kCards = ShownRowsTopFirst(kList);
            foreach (Transform kCard in kCards)
            {
                string kName = Find(kCard, "Text_Name").GetComponent<UnityEngine.UI.Text>().text;
                // Names are kept in first-seen order, so the last entry is one seen only near the
                // list's end.
                if (!kSeen.Contains(kName)) kSeen.Add(kName);
            }
            // Drag returns whether it could be done, and it fails the fact with the dump if not.
            Assert.True(EngineHost.Drag(PathOf(kCards[1]), PathOf(kCards[0])), EngineHost.Dump());
            // One frame lets the list lay out its rows again before they are read.
            RunFrames(1);
        }
        foreach (int iSkill in kSkills)
            Assert.Contains(Config_Skill.Instance.Get(iSkill).kName, kSeen);

        // The last card, chosen where the list ends.
        string kLast = kSeen[kSeen.Count - 1];
        Click("UIMainOwnerSkill", "Button_BK", kLast);
        Assert.True(RunUntil(() => IsOpen("UISub_Common_DetailSkill")), EngineHost.Dump());
        string kDump = EngineHost.Dump();
        // The search starts where the detail screen begins in the dump, so the list's own card
        // with the same name cannot satisfy it.
        Assert.Contains("Text_Name \"" + kLast + "\"", kDump.Substring(kDump.IndexOf("UISub_Common_DetailSkill")));
    }

    // The active rows of a list's content, the top one first.
    static List<Transform> ShownRowsTopFirst(Transform kList)
    {
        // Only rows whose own active flag is set count; hidden rows kept for reuse are skipped.
        var kRows = new List<Transform>();
        foreach (Transform kRow in kList)
            if (kRow.gameObject.activeSelf) kRows.Add(kRow);
        // Sorted by local y, highest first: rows at y 100 and y 0 come out as 100, then 0.
        kRows.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return kRows;
    }

    [Fact]
    public void TheCatalogueShowsEachSkillInItsOwnRowAfterScrollingDownAndBack()
    {
        EnterMain(NewRole(new long[0]));
        Click("UIMainMenu", "Button_KongFu");
        Assert.True(RunUntil(() => IsOpen("UIMainSkill")), EngineHost.Dump());
        Transform kList = Find(Find(GameObject.Find("App/Canvas").transform, "UIMainSkill"), "Content_SkillList");
        // m_kCurrentActiveIndex maps each shown row object to the index of the entry it shows.
        VirtualList kVirtualList = kList.GetComponent<VirtualList>();
        // The skill each entry of the list showed when it first came into view.
        var kSkillOf = new Dictionary<int, string>();
        // Thirteen passes: drags on passes 0 to 5 go down, on 6 to 11 go back up, and pass 12 only
        // checks.
        for (int iDrag = 0; iDrag <= 12; iDrag++)
        {
            // The rows shown, top first: each shows its entry's skill.
            List<Transform> kRows = ShownRowsTopFirst(kList);
            foreach (Transform kRow in kRows)
            {
                string kName = Find(kRow, "Text_Name").GetComponent<UnityEngine.UI.Text>().text;
                int iIndex = kVirtualList.m_kCurrentActiveIndex[kRow.gameObject];
                // The first name seen for an entry is kept, so a row reused later for the same
                // entry must show the same skill.
                kSkillOf.TryAdd(iIndex, kName);
                Assert.Equal(kSkillOf[iIndex], kName);
            }
            // Six drags down by two rows, then six back up.
            if (iDrag < 6)
                Assert.True(EngineHost.Drag(PathOf(kRows[2]), PathOf(kRows[0])), EngineHost.Dump());
            else if (iDrag < 12)
                Assert.True(EngineHost.Drag(PathOf(kRows[0]), PathOf(kRows[2])), EngineHost.Dump());
            RunFrames(1);
        }
        // As many distinct names as entries: no two entries showed the same skill.
        Assert.Equal(kSkillOf.Count, kSkillOf.Values.Distinct().Count());
    }

    /// <summary> The scene path of the object, each part the N-th active sibling of its name. </summary>
    static string PathOf(Transform kObject)
    {
        // Built from the object up to the root, each part put in front of the path so far.
        string kPath = null;
        for (Transform t = kObject; t != null; t = t.parent)
        {
            // The index counts from 1, adding one for each active earlier sibling with the same
            // name: a third child "Item" after one active "Item" gives "Item[2]". A root has no
            // siblings, so it always gets 1.
            int iNth = 1;
            if (t.parent != null)
                for (int i = 0; i < t.GetSiblingIndex(); i++)
                    if (t.parent.GetChild(i).name == t.name && t.parent.GetChild(i).gameObject.activeSelf) iNth++;
            kPath = t.name + "[" + iNth + "]" + (kPath == null ? "" : "/" + kPath);
        }
        return kPath;
    }

    /// <summary> In the owned skills' list, skill iFirst's card is laid out before skill iSecond's. </summary>
    static bool ShownBefore(int iFirst, int iSecond)
    {
        Transform kList = Find(Find(GameObject.Find("App/Canvas").transform, "UIMainOwnerSkill"), "Content_Skills");
        // A card that is not found keeps the zero position, so the result then compares with the
        // origin.
        Vector3 kFirst = Vector3.zero, kSecond = Vector3.zero;
        for (int i = 0; i < kList.childCount; i++)
        {
            Transform kCard = kList.GetChild(i);
            // Inactive cards hold no shown skill and are skipped.
            if (!kCard.gameObject.activeSelf) continue;
            string kName = Find(kCard, "Text_Name").GetComponent<UnityEngine.UI.Text>().text;
            if (kName == Config_Skill.Instance.Get(iFirst).kName) kFirst = kCard.localPosition;
            if (kName == Config_Skill.Instance.Get(iSecond).kName) kSecond = kCard.localPosition;
        }
        // Higher y means an earlier line; on the same line the smaller x comes first: (0, 50) is
        // before (0, 0), and (10, 0) before (20, 0).
        return kFirst.y > kSecond.y || (kFirst.y == kSecond.y && kFirst.x < kSecond.x);
    }

    [Fact]
    public void ARechargeWithMoneyIsNotOpen()
    {
        EnterMain(NewRole(new long[0]));
        // This button opens the same screen as the diamond exchange.
        Click("UIMainMenu", "Button_Buy");
        Assert.True(RunUntil(() => IsOpen("UIMainBuyDiamond")), EngineHost.Dump());
        // A money pack only shows the not-open tip.
        Click("UIMainBuyDiamond", "Button_Pack1");
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("暂未开放")), EngineHost.Dump());
        // No YuFu is added by it.
        Assert.Equal(0, Held(ClientRole, AssetItemsHelper.m_iYuFu));

        // Nor does the server take one (the game has no request of it): a recharge is never paid here.
        NetHelper.GetGameServerSession().SendMessage((ushort)AutoGen.MessageID.Client_2_GameServer_ReqBuyDiamond);
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Content \"未知错误\"")), EngineHost.Dump());
        // Neither YuFu nor diamonds change on the server after its refusal.
        Assert.Equal(0, Held(ServerRole, AssetItemsHelper.m_iYuFu));
        Assert.Equal(0, Held(ServerRole, AssetItemsHelper.m_iDiamond));
    }
}
