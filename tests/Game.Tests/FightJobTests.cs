using System;
using System.Linq;
using AutoGen;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The fight jobs from the main menu's game-mode screen, against the stand-in servers in their own
/// process. The servers' console command "hurry" ends the running fight states at once where a
/// test would otherwise wait out the states' real-time timers.
/// </summary>
[Collection("Engine")]
public class FightJobTests : IDisposable
{
    readonly GameSession m_kGame = new GameSession();
    public void Dispose() { m_kGame.Dispose(); }

    /// <summary> Clicks kChild of kUI as soon as it is there and its screen takes input. </summary>
    static void ClickWhenReady(string kUI, string kChild)
    {
        Assert.True(GameSession.RunUntil(() => GameSession.PathOf(kUI, kChild) != null && EngineHost.Click(GameSession.PathOf(kUI, kChild))), kUI + "/" + kChild + "\n" + EngineHost.Dump());
    }

    /// <summary>
    /// A returning player in the main menu: the role is made on a first login, then given the
    /// first-run guides as done (the question, the first fight, the rename) and its character as
    /// already greeted, and logged in again; the day's sign-in award is taken.
    /// </summary>
    void EnterMainAsReturningPlayer(string kName, string kMateName = null)
    {
        m_kGame.EnterMain(kName, "secret12");
        m_kGame.EndApp();
        m_kGame.StopServers();
        AccountStore kStore = m_kGame.Store;
        Role kRole = kStore.GetRole(kStore.GetAccount(kName).RoleID);
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kRole.DetailedData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        if (kMateName != null)
        {
            // Another player's account, handed a login session as the login server would.
            Account kMate = kStore.AddAccount(kMateName, "secret12", ACCOUNT_TYPE.AtUsername);
            kMate.LoginSessionID = kStore.NewSessionID();
        }
        kStore.Save();
        if (!LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Contains(kRole.DetailedData.CharacterID))
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(kRole.DetailedData.CharacterID);
        m_kGame.EnterMain(kName, "secret12");
        ClickWhenReady("UICommon_ReceiveAward", "Button_Enter");
        ClickWhenReady("UIMainSignIn", "Button_Close");
    }

    /// <summary> Another player on the same servers, logged in with the session the login server handed out and a new role made on the way. </summary>
    sealed class Mate : OtherPlayer
    {
        public readonly long RoleID;

        public Mate(GameSession kGame, string kName) : this(kGame.Store.GetAccount(kName), kName)
        {
        }

        Mate(Account kAccount, string kName) : base(kAccount.RoleID, kAccount.LoginSessionID)
        {
            RoleID = kAccount.RoleID;
            Send(new Client2GameServer_ReqCreatorRole_Sender { m_kMessage = { RoleName = kName, CharacterID = Config_PlayerCharacter.Instance.m_kAllObject.Keys.First() } });
            WaitFor(MessageID.GameServer_2_Client_RltCreatorRole, MG_CG_RLT_LOGIN.Parser);
        }
    }

    /// <summary> The game mode picked on the main menu's game-mode screen. </summary>
    static void PickGameMode(string kButton)
    {
        ClickWhenReady("UIMainMenu", "Button_Start_Recreation");
        ClickWhenReady("UIMainGameMode", kButton);
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UIMainGameMode")));
    }

    static FightInstance Fight { get { return FightManager.Instance.m_kFightInstance; } }

    static FightRoleItem Player { get { return FightManager.Instance.FightPlayerRoleItem; } }

    /// <summary>
    /// From the main menu, a score race is matched (no other player comes, the battle field's
    /// NPCs take the places), loads and stands in its first ready phase with the line-up screen.
    /// </summary>
    void MatchScoreRaceToReady(string kName)
    {
        EnterMainAsReturningPlayer(kName);
        PickGameMode("Button_PVPMode");
        ClickWhenReady("UIMainMenu", "Button_Start");
        Assert.True(GameSession.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && Fight != null
            && Fight.m_kFightState.m_kCurrentState == FIGHT_STATE.Readly && GameSession.IsOpen("UIAuraField")), EngineHost.Dump() + m_kGame.ServerLog);
    }

    /// <summary> The fight hurried on, one state at a time, to kState of round iRound. </summary>
    void HurryTo(int iRound, FIGHT_STATE kState)
    {
        while (Fight.m_iFightRound != iRound || Fight.m_kFightState.m_kCurrentState != kState)
        {
            FIGHT_STATE kNow = Fight.m_kFightState.m_kCurrentState;
            m_kGame.ServerCommand("hurry");
            Assert.True(GameSession.RunUntil(() => Fight.m_kFightState.m_kCurrentState != kNow), EngineHost.Dump());
        }
        Assert.True(GameSession.RunUntil(() => kState != FIGHT_STATE.Readly || GameSession.IsOpen("UIAuraField")), EngineHost.Dump());
    }

    /// <summary> The first card of the shop panel, bought by a click on it. </summary>
    static void ClickFirstShopCard()
    {
        ClickWhenReady("UIAuraFiald_Shop_SkillCard", "Button_BK");
    }

    /// <summary> The bought card dragged onto kTarget of the line-up screen, as a finger drags it. </summary>
    static void DragCardOnto(string kTarget)
    {
        Assert.True(EngineHost.Drag(GameSession.PathOf("UIAuraField", "UISubAuraKongFu"), GameSession.PathOf("Root_2", "UIAuraField") + "/" + kTarget), EngineHost.Dump());
    }

    [Fact]
    public void AScoreRaceIsFoughtWithABoughtAndPlacedCardToItsAccount()
    {
        MatchScoreRaceToReady("fight01");
        // The top bar shows the round (with coin and time) while nobody watches.
        Assert.Contains("Text_Round \"第一轮", EngineHost.Dump());
        int iCoin = Player.m_iCoin;
        int iPrice = Player.m_kShopSkillPointList.Find(p => p?.m_kSkillItem != null).m_kSkillItem.SkillPrice;
        ClickWhenReady("UIAuraField", "Button_PanelShop");
        ClickFirstShopCard();
        Assert.True(GameSession.RunUntil(() => Player.m_iCoin == iCoin - iPrice && GameSession.IsOpen("UISubAuraKongFu")), $"{iCoin} {iPrice} {Player.m_iCoin} {Player.m_kRoleSkillPointList.FindAll(p => p.m_kSkillItem != null).Count} {GameSession.IsOpen("UISubAuraKongFu")}");
        FightRoleSkillPoint kBench = Player.m_kRoleSkillPointList.Find(p => p.m_kSkillPos == FIGHT_SKILL_POS.Bench && p.m_kSkillItem != null);
        Assert.NotNull(kBench);

        // The card is dragged from the bench onto the line-up.
        DragCardOnto("LightNode_Center/Image_L1");
        Assert.True(GameSession.RunUntil(() => Player.m_iCurrentLineUpCount == 1), EngineHost.Dump());
        Assert.Null(kBench.m_kSkillItem);

        // The rounds play on to the finish and the account shows the result.
        Assert.True(GameSession.RunUntil(() =>
        {
            m_kGame.ServerCommand("hurry");
            return GameManager.Instance.CurrentGameState == GAME_STATE.FightAccount && GameSession.IsOpen("UIPlayerFightAccount");
        }), EngineHost.Dump());
        // Every role of the fight is listed with its result, the player among them with its rank.
        string kDump = EngineHost.Dump();
        Assert.Contains($"Text_PlayerName \"{UserManager.Instance.m_kUserAsset.m_kRoleName}\"", kDump);
        Assert.Contains("Text_PlayerName \"困难电脑1\"", kDump);
        Assert.InRange(Player.m_iRank, 1, 8);

        // Back to the main menu.
        ClickWhenReady("UIPlayerFightAccount", "Button_Close");
        Assert.True(GameSession.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main && GameSession.IsOpen("UIMainMenu")), EngineHost.Dump());

        // The servers kept the fight on the role as the client settled it.
        ST_ROLE_DETAILED_DATA kClient = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;
        m_kGame.StopServers();
        ST_ROLE_DETAILED_DATA kKept = m_kGame.Store.GetRole(UserManager.Instance.RoleLogicID).DetailedData;
        Assert.Single(kKept.RecreationRecordItemList);
        Assert.Equal(kClient.RecreationRecordItemList[0].Rank, kKept.RecreationRecordItemList[0].Rank);
        Assert.Equal(kClient.ScoreRaceRankScore, kKept.ScoreRaceRankScore);
    }

    [Fact]
    public void BuyingWithoutCoinIsRefusedWithItsTip()
    {
        MatchScoreRaceToReady("fight02");
        ClickWhenReady("UIAuraField", "Button_PanelShop");
        // Cards are bought from the front of the shop while the coin lasts.
        while (Player.m_iCoin >= Player.m_kShopSkillPointList.Find(p => p?.m_kSkillItem != null).m_kSkillItem.SkillPrice)
        {
            int iCoin = Player.m_iCoin;
            ClickFirstShopCard();
            Assert.True(GameSession.RunUntil(() => Player.m_iCoin < iCoin), EngineHost.Dump());
        }
        int iLeft = Player.m_iCoin;
        int iShopCount = Player.m_kShopSkillPointList.FindAll(p => p?.m_kSkillItem != null).Count;
        ClickFirstShopCard();
        Assert.True(GameSession.RunUntil(() => EngineHost.Dump().Contains("红玉不足")), EngineHost.Dump());
        GameSession.RunFrames(10);
        Assert.Equal(iLeft, Player.m_iCoin);
        Assert.Equal(iShopCount, Player.m_kShopSkillPointList.FindAll(p => p?.m_kSkillItem != null).Count);
    }

    [Fact]
    public void ACardDraggedOntoTheSellAreaIsSold()
    {
        MatchScoreRaceToReady("fight03");
        ClickWhenReady("UIAuraField", "Button_PanelShop");
        int iCoin = Player.m_iCoin;
        ClickFirstShopCard();
        Assert.True(GameSession.RunUntil(() => Player.m_iCoin < iCoin && GameSession.IsOpen("UISubAuraKongFu")), EngineHost.Dump());
        FightRoleSkillItem kCard = Player.m_kRoleSkillPointList.Find(p => p.m_kSkillItem != null).m_kSkillItem;
        int iBought = Player.m_iCoin;
        DragCardOnto("Image_Destory");
        Assert.True(GameSession.RunUntil(() => Player.m_iCoin == iBought + kCard.SkillSell), EngineHost.Dump());
        Assert.DoesNotContain(Player.m_kRoleSkillPointList, p => p.m_kSkillItem != null);
        Assert.False(GameSession.IsOpen("UISubAuraKongFu"));
    }

    [Fact]
    public void TheShopIsLockedAndRefreshed()
    {
        MatchScoreRaceToReady("fight04");
        ClickWhenReady("UIAuraField", "Button_UnLock");
        Assert.True(GameSession.RunUntil(() => Player.m_bLockRefresh), EngineHost.Dump());
        ClickWhenReady("UIAuraField", "Button_UnLock");
        Assert.True(GameSession.RunUntil(() => !Player.m_bLockRefresh), EngineHost.Dump());

        int iCoin = Player.m_iCoin;
        var kShop = Player.m_kShopSkillPointList.ConvertAll(p => p?.m_kSkillItem?.m_iLogicID);
        ClickWhenReady("UIAuraField", "Button_Refresh");
        Assert.True(GameSession.RunUntil(() => Player.m_iCoin == iCoin - FightConfig.UPDATE_SHOP_COST), EngineHost.Dump());
        Assert.NotEqual(kShop, Player.m_kShopSkillPointList.ConvertAll(p => p?.m_kSkillItem?.m_iLogicID));
    }

    [Fact]
    public void ExpIsBoughtAndTheWuXingSwitched()
    {
        MatchScoreRaceToReady("fight05");
        // The first round's coin does not buy exp: on to the second round's ready phase.
        HurryTo(2, FIGHT_STATE.Readly);
        int iCoin = Player.m_iCoin;
        int iExp = Player.m_iExp;
        ClickWhenReady("UIAuraField", "Button_Exp");
        Assert.True(GameSession.RunUntil(() => Player.m_iCoin < iCoin), EngineHost.Dump());
        Assert.True(Player.m_iExp > iExp || Player.m_iLevel > 1);

        ClickWhenReady("UIAuraField", "Button_CurrentWuXing");
        ClickWhenReady("UIAuraField", "Button_WuXingHuo");
        Assert.True(GameSession.RunUntil(() => Player.m_kWuXing == WuXingType.HUO), EngineHost.Dump());
    }

    [Fact]
    public void ABigEmojiIsSentAndAQuizAnswered()
    {
        MatchScoreRaceToReady("fight06");
        // The emoji the servers relay to the fight floats by with the sender's name.
        ClickWhenReady("UIAuraField", "Button_FightEmoji");
        ClickWhenReady("UIAuraField", "UISub_FateAndPlayer_BigEmoji");
        // (The robots' emojis float by too.)
        string kOwn = $"Text_ChatContent \"<color=#A14A1E>[战斗]</color>{UserManager.Instance.m_kUserAsset.m_kRoleName}：\"";
        Assert.True(GameSession.RunUntil(() => EngineHost.Dump().Contains(kOwn)), EngineHost.Dump());

        ClickWhenReady("UIAuraField", "Button_OpenQuizSelect");
        ClickWhenReady("UIAuraField", "UISub_FateAndPlayer_QuizSelect");
        Assert.True(GameSession.RunUntil(() => Fight.m_kQuizInfoDict.ContainsKey(UserManager.Instance.RoleLogicID)), EngineHost.Dump());
    }

    [Fact]
    public void ASingleFightStartsFromTheTeachModeAndLoads()
    {
        EnterMainAsReturningPlayer("fight07");
        PickGameMode("Button_TeachMode");
        ClickWhenReady("UIMainMenu", "Button_Start");
        ClickWhenReady("UICommon_MessageBox", "Button_Enter");
        Assert.True(GameSession.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && GameSession.IsOpen("UIFight")), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(FIGHT_TYPE.Guide, Fight.m_kFightType);
        Assert.Equal(FIGHT_STATE.Loading, Fight.m_kFightState.m_kCurrentState);
        Assert.Equal(2, Fight.m_kRoleItemDict.Count);
        // After the loading the first round's ready phase comes; the teach fight's guide pauses it
        // there on the server.
        Assert.True(GameSession.RunUntil(() => Fight.m_kFightState.m_kCurrentState == FIGHT_STATE.Readly && Fight.IsPause), EngineHost.Dump());
    }

    [Fact]
    public void AScoreRaceIsMatchedAndTheMatchingCancelled()
    {
        EnterMainAsReturningPlayer("fight08");
        PickGameMode("Button_PVPMode");
        ClickWhenReady("UIMainMenu", "Button_Start");
        Assert.True(GameSession.RunUntil(() => UserManager.Instance.RoomState == ROOM_STATE.RsMatching && GameSession.IsOpen("Button_Matching")), EngineHost.Dump());
        Assert.False(GameSession.IsOpen("Button_Start"));
        ClickWhenReady("UIMainMenu", "Button_Matching");
        Assert.True(GameSession.RunUntil(() => UserManager.Instance.RoomState == ROOM_STATE.RsIdle && GameSession.IsOpen("Button_Start")), EngineHost.Dump());
        Assert.False(GameSession.IsOpen("Button_Matching"));
        // The matching's time goes by with no fight.
        DateTime kEnd = DateTime.Now.AddSeconds(4);
        Assert.True(GameSession.RunUntil(() => DateTime.Now > kEnd || GameManager.Instance.CurrentGameState != GAME_STATE.Main));
        Assert.Equal(GAME_STATE.Main, GameManager.Instance.CurrentGameState);
    }

    [Fact]
    public void AScoreRaceRoomIsCreatedAndLeft()
    {
        EnterMainAsReturningPlayer("fight09");
        CreateRoom();
        Assert.Equal(UserManager.Instance.RoleLogicID, UserManager.Instance.m_kScoreRaceRoomCache.RoomOwenerID);
        Assert.Equal(UserManager.Instance.m_kScoreRaceRoomCache.RoomID, UserManager.Instance.m_kUserAsset.m_iRoomID);
        // The main menu shows its leave button only with a mate in the room: alone, the player
        // leaves with the request that button sends.
        new AutoGen.Client2GameServer_ReqExitScoreRaceRoom_Sender().Send(NetHelper.GetGameServerSession());
        Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache == null && UserManager.Instance.m_kUserAsset.m_iRoomID == 0), EngineHost.Dump());
    }

    [Fact]
    public void APlayerOutOfTheFightLeavesItEarly()
    {
        int iEvents = TalkingDataGA.Events.Count;
        MatchScoreRaceToReady("fight10");
        // With nothing on the line-up the player falls in some rounds and is offered to leave.
        Assert.True(GameSession.RunUntil(() =>
        {
            m_kGame.ServerCommand("hurry");
            return GameSession.IsOpen("UIFight_RoleDead");
        }), EngineHost.Dump());
        Assert.NotEqual(FIGHT_STATE.Finish, Fight.m_kFightState.m_kCurrentState);
        ClickWhenReady("UIFight_RoleDead", "Button_Confirm");
        Assert.True(GameSession.RunUntil(() => GameManager.Instance.CurrentGameState != GAME_STATE.Fight), EngineHost.Dump());
        // The analytics (TDGAManager) keep the session the login started, the login's award and the fight.
        Assert.True(TalkingDataGA.IsStarted);
        Assert.Matches("获得资源.*进入战斗.*退出战斗", string.Join(",", TalkingDataGA.Events.Skip(iEvents).Select(e => e.Key)));
    }

    /// <summary> A room made through the chat's team recruitment (which makes one for its message). </summary>
    static ST_SCORE_RACE_ROOM CreateRoom()
    {
        ClickWhenReady("UISubMainChat_MiniChat", "Button_Chat");
        ClickWhenReady("UIMainChat", "Button_TeamRecruit");
        ClickWhenReady("UISubMainChat_RecruitTeam", "Button_Send");
        Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache != null), EngineHost.Dump());
        ClickWhenReady("UISubMainChat_RecruitTeam", "Button_Return");
        ClickWhenReady("UIMainChat", "Button_ColseDetails");
        return UserManager.Instance.m_kScoreRaceRoomCache;
    }

    [Fact]
    public void AMateJoinsTheRoomGetsReadyAndIsKicked()
    {
        EnterMainAsReturningPlayer("fight11", "mate11");
        long iRoomID = CreateRoom().RoomID;
        using (Mate kMate = new Mate(m_kGame, "mate11"))
        {
            kMate.Send(new Client2GameServer_ReqJoinScoreRaceRoom_Sender { m_kMessage = { RoomID = iRoomID } });
            ST_SCORE_RACE_ROOM kMateRoom = kMate.WaitFor(MessageID.GameServer_2_Client_RltJoinScoreRaceRoom, MG_CG_RLT_JOIN_SCORE_RACE_ROOM.Parser).RoomInfo;
            Assert.Equal(2, kMateRoom.RoleInfoList.Count);
            // The owner's main menu shows the mate in the first place, not ready.
            Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count == 2 && GameSession.IsOpen("Panel_Role_1")), EngineHost.Dump());
            Assert.Contains("Text_MateName \"mate11\"", EngineHost.Dump());

            kMate.Send(new Client2GameServer_ReqChangeScoreraceRoomState_Sender { m_kMessage = { RoomID = iRoomID, IsReady = true, BattleMode = kMateRoom.BattleMode } });
            Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.First(r => r.RoleInfo.RoleID == kMate.RoleID).IsReady), EngineHost.Dump());

            // The owner kicks the mate from the mate's menu.
            ClickWhenReady("UISubMainMenu_MateTitleInfo1", "Button_OpenMiniMenu");
            ClickWhenReady("UITips_Common_MiniMenu", "Button_KickTeam");
            Assert.Equal(kMate.RoleID, kMate.WaitFor(MessageID.GameServer_2_Client_NotifyKickScoreRaceRoom, MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM.Parser).RoleID);
            Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count == 1 && !GameSession.IsOpen("Panel_Role_1")), EngineHost.Dump());
            Assert.DoesNotContain("Text_MateName \"mate11\"", EngineHost.Dump());
        }
    }

    [Fact]
    public void TheOwnerLeavesTheRoomToTheMate()
    {
        EnterMainAsReturningPlayer("fight12", "mate12");
        long iRoomID = CreateRoom().RoomID;
        using (Mate kMate = new Mate(m_kGame, "mate12"))
        {
            kMate.Send(new Client2GameServer_ReqJoinScoreRaceRoom_Sender { m_kMessage = { RoomID = iRoomID } });
            kMate.WaitFor(MessageID.GameServer_2_Client_RltJoinScoreRaceRoom, MG_CG_RLT_JOIN_SCORE_RACE_ROOM.Parser);
            ClickWhenReady("UIMainMenu", "Button_ReturnTeam");
            Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache == null && UserManager.Instance.m_kUserAsset.m_iRoomID == 0), EngineHost.Dump());
            MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM kNotice = kMate.WaitFor(MessageID.GameServer_2_Client_NotifyExitScoreRaceRoom, MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM.Parser);
            Assert.Equal(UserManager.Instance.RoleLogicID, kNotice.RoleID);
            Assert.Equal(kMate.RoleID, kNotice.RoomOwenerID);
        }
    }

    [Fact]
    public void APlayerJoinsFromTheRecruitLinkIsKickedJoinsAgainAndBothFight()
    {
        EnterMainAsReturningPlayer("fight13", "mate13");
        using (Mate kOwner = new Mate(m_kGame, "mate13"))
        {
            // The mate makes a room and recruits for it in the world chat, as its recruit screen does.
            kOwner.Send(new Client2GameServer_ReqCreatorScoreRaceRoom_Sender { m_kMessage = { BattleMode = UIMainMenu.s_iCurrentMode } });
            long iRoomID = kOwner.WaitFor(MessageID.GameServer_2_Client_RltCreatorScoreRaceRoom, MG_CG_RLT_CREATOR_SCORE_RACE_ROOM.Parser).RoomInfo.RoomID;
            kOwner.Send(new Client2GameServer_ReqSendChatMessage_Sender { m_kMessage = { Channel = CHAT_CHANNEL.CcWorld, Content = $"[组队招募][人数1/4][${iRoomID}]", IsIgnoreMask = true } });
            Assert.True(GameSession.RunUntil(() => UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld).Count == 1));
            for (int i = 0; i < 2; i++)
            {
                // The recruit's join link in the chat list opens the invitation, which joins the room.
                ClickWhenReady("UISubMainChat_MiniChat", "Button_Chat");
                ClickWhenReady("UIMainChat", "Button_World");
                Assert.Contains("<color=green>[点击加入]</color>", EngineHost.Dump());
                ClickWhenReady("UIMainChat", "Text_Content");
                ClickWhenReady("UISub_Common_AddMate", "Button_Enter");
                Assert.True(kOwner.RunUntil(() => UserManager.Instance.m_kUserAsset.m_iRoomID == iRoomID && GameSession.IsOpen("Button_Ready")), EngineHost.Dump());
                if (i == 0)
                {
                    kOwner.Send(new Client2GameServer_ReqKickScoreRaceRoom_Sender { m_kMessage = { RoloID = UserManager.Instance.RoleLogicID } });
                    Assert.True(kOwner.RunUntil(() => UserManager.Instance.m_kUserAsset.m_iRoomID == 0), EngineHost.Dump());
                }
            }
            ClickWhenReady("UIMainMenu", "Button_Ready");
            Assert.True(kOwner.RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.All(r => r.IsReady)), EngineHost.Dump());
            kOwner.Send(new Client2GameServer_ReqMatchingScoreRace_Sender());
            Assert.True(kOwner.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && Fight != null && kOwner.Has(MessageID.GameServer_2_Client_NotifyFightStart)), EngineHost.Dump());
            Assert.Contains(kOwner.RoleID, Fight.m_kRoleItemDict.Keys);
        }
    }

    /// <summary> The running fight left early (nothing on the line-up), its account closed, and the main menu's dialogue after a fight tapped through. </summary>
    void LeaveFightToTheMainMenu()
    {
        Assert.True(GameSession.RunUntil(() =>
        {
            m_kGame.ServerCommand("hurry");
            if (GameSession.IsOpen("UIFight_RoleDead")) EngineHost.Click(GameSession.PathOf("UIFight_RoleDead", "Button_Confirm"));
            return GameSession.IsOpen("UIPlayerFightAccount");
        }), EngineHost.Dump());
        ClickWhenReady("UIPlayerFightAccount", "Button_Close");
        Assert.True(GameSession.RunUntil(() =>
        {
            if (GameSession.IsOpen("UIDialogue")) GameSession.Tap("UIDialogue", "Image_BK");
            return GameManager.Instance.CurrentGameState == GAME_STATE.Main && GameSession.IsOpen("UIMainMenu") && !GameSession.IsOpen("UIDialogue");
        }), EngineHost.Dump());
    }

    [Fact]
    public void AfterAFightTheMainMenusMiniChatRecruitsAndShowsTheLine()
    {
        MatchScoreRaceToReady("fight15");
        LeaveFightToTheMainMenu();
        // The mini chat opens the chat, whose team recruitment goes out to the world; its line shows in the mini chat.
        ClickWhenReady("UISubMainChat_MiniChat", "Button_Chat");
        ClickWhenReady("UIMainChat", "Button_TeamRecruit");
        ClickWhenReady("UISubMainChat_RecruitTeam", "Toggle_World");
        ClickWhenReady("UISubMainChat_RecruitTeam", "Button_Send");
        Assert.True(GameSession.RunUntil(() => !GameSession.IsOpen("UISubMainChat_RecruitTeam")), EngineHost.Dump());
        ClickWhenReady("UIMainChat", "Button_ColseDetails");
        Assert.True(GameSession.RunUntil(() => EngineHost.Dump().Contains($"Text_Chat \"{UserManager.Instance.m_kUserAsset.m_kRoleName}:[组队招募]")), EngineHost.Dump());
    }

    [Fact]
    public void TheFightReportOpensInTheSessionsSecondFight()
    {
        MatchScoreRaceToReady("fight14");
        LeaveFightToTheMainMenu();
        ClickWhenReady("UIMainMenu", "Button_Start");
        Assert.True(GameSession.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && Fight != null && GameSession.IsOpen("UIAuraField")), EngineHost.Dump());
        // In the second round's action the report of the first is opened from the fight screen.
        HurryTo(2, FIGHT_STATE.Action);
        ClickWhenReady("UIFight", "Button_FightReport");
        Assert.True(GameSession.RunUntil(() => GameSession.IsOpen("UIFightReport")), EngineHost.Dump());
        // The round's animations end here with the fight, not in the next test's fight on scenes gone.
        FightManager.Instance.End();
    }
}
