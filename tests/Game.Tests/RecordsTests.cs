using System;
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;
using static GameSession;

/// <summary>
/// The fight records' jobs against the stand-in servers in their own process: the new-player
/// guide with its guided first fight, a fight played back from the role's records, its report,
/// the data analysis of a skill, watching a friend's fight.
/// </summary>
[Collection("Engine")]
public class RecordsTests : IDisposable
{
    readonly GameSession m_kGame = new GameSession();
    /// <summary> The fight screens of the guided fight (see Dispose). </summary>
    readonly HashSet<GameObject> m_kGuidedScreens = new HashSet<GameObject>();

    public void Dispose()
    {
        m_kGame.Dispose();
        // The fight screens the guide hid buttons of are not pooled for later tests.
        foreach (GameObject kObject in m_kGuidedScreens)
            if (kObject != null) UnityEngine.Object.DestroyImmediate(kObject);
    }

    /// <summary> Taps the open dialogues on until kCheck passes. </summary>
    static bool TapUntil(Func<bool> kCheck)
    {
        return RunUntil(() =>
        {
            if (kCheck()) return true;
            if (IsOpen("UIDialogue")) Tap("UIDialogue", "Image_BK");
            return false;
        });
    }

    /// <summary>
    /// A new role: the question guide comes over the main menu; after its dialogue the beginner's
    /// button leads on to the guided first fight: played through to its win, both steps kept by
    /// the server, so that a later login shows neither.
    /// </summary>
    [Fact]
    public void Guide()
    {
        m_kGame.EnterMain("guide1", "pw123456");
        Assert.True(IsOpen("UIGuide_Question") && IsOpen("UIDialogue"));
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")), EngineHost.Dump());
        Click("UIGuide_Question", "Button_MengXin");
        Assert.True(TapUntil(() => IsOpen("UIGuide_MainMenu_EnterGame")), EngineHost.Dump());
        Assert.False(IsOpen("UIGuide_Question"));
        RunFrames(3);
        Click("UIGuide_MainMenu_EnterGame", "Fx_ui_zhiyin");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && UIManager.Instance.GetSingleUI<UIGuide_SimpleFight_01_Welcome>() != null), EngineHost.Dump() + m_kGame.ServerLog);

        // The guided fight, step by step: each dialogue tapped on, each step's hand followed (a
        // card bought, dragged on the line-up...), the states hurried on while the fight runs.
        List<string> kSteps = new List<string>();
        int iFrame = 0;
        for (int i = 0; i < 4 && !GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight); i++)
        {
            RunUntil(() =>
            {
                if (GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight))
                    return true;
                if (++iFrame % 10 != 0)
                    return false;
                foreach (UIBase kScreen in new UIBase[] { UIManager.Instance.GetSingleUI<UIAuraField>(), UIManager.Instance.GetSingleUI<UIFight>() })
                    if (kScreen != null) m_kGuidedScreens.Add(kScreen.m_kUIObject);
                UIBase kStep = UIManager.Instance.UIDict.Values.FirstOrDefault(u => u is UIGuide_FightCommon && !u.m_bDestory);
                if (kStep != null && !kSteps.Contains(kStep.GetType().Name))
                    kSteps.Add(kStep.GetType().Name);
                if (IsOpen("UIDialogue"))
                    Tap("UIDialogue", "Image_BK");
                else if (kStep != null && PathOf(kStep.GetType().Name, "Fx_ui_zhiyin") != null)
                {
                    string kTarget = HandTarget(kStep);
                    if (kTarget != null)
                        EngineHost.Drag(PathOf(kStep.GetType().Name, "Fx_ui_zhiyin"), kTarget);
                }
                else
                    m_kGame.ServerCommand("hurry");
                return false;
            });
        }
        Assert.True(GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight), string.Join(" ", kSteps) + "\n" + EngineHost.Dump());
        Assert.Equal(7, kSteps.Count);

        // The fight plays out to its account; the server keeps its record.
        Assert.True(RunUntil(() =>
        {
            m_kGame.ServerCommand("hurry");
            return GameManager.Instance.CurrentGameState != GAME_STATE.Fight;
        }), EngineHost.Dump());

        // Kept by the server: after a new login neither the question nor the guided fight comes
        // again; the rename, the next first-run step, does.
        m_kGame.EndApp();
        m_kGame.StopServers();
        Assert.Contains(m_kGame.Store.m_kFightRecordDict.Values, r => r.DetailedData.BattleId == 10002 && r.DetailedData.FightMessageList.Count > 1);
        Assert.Equal(new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight },
            m_kGame.Store.GetRole(m_kGame.Store.GetAccount("guide1").RoleID).DetailedData.GuideList.Where(g => g.IsComplete).Select(g => g.GuideType).ToArray());
        m_kGame.EnterMain("guide1", "pw123456");
        RunFrames(30);
        Assert.True(IsOpen("UiMainRename"), EngineHost.Dump());
        Assert.False(IsOpen("UIGuide_Question") || IsOpen("UIGuide_MainMenu_EnterGame"));
    }

    /// <summary>
    /// Another new role takes the quiz: each question answered right, it ends on the rename
    /// screen, both first steps kept.
    /// </summary>
    [Fact]
    public void GuideQuiz()
    {
        m_kGame.EnterMain("guide2", "pw123456");
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")), EngineHost.Dump());
        Click("UIGuide_Question", "Button_DaShen");
        for (int i = 1; i <= 4; i++)
        {
            Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Des \"" + Config_GuideQuestion.Instance.Get(i).kQuestion)), EngineHost.Dump());
            Click("UIGuide_Question", "Button_Answer" + Config_GuideQuestion.Instance.Get(i).iAnswerIndex);
        }
        Assert.True(RunUntil(() => IsOpen("UiMainRename") && GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight)), EngineHost.Dump());
        Assert.True(GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu));
    }

    /// <summary>
    /// Where a guide step's hand leads: a card it holds (its m_iCurrentSelectAuraindex) onto the
    /// first free slot of the line-up; else the hand itself (its tap). Null while the hand is not
    /// yet on the card it leads to next.
    /// </summary>
    static string HandTarget(UIBase kStep)
    {
        var kField = kStep.GetType().GetField("m_iCurrentSelectAuraindex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        UIAuraField kAura = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (kField == null || kAura == null)
            return PathOf(kStep.GetType().Name, "Fx_ui_zhiyin");
        if (!kAura.m_kAuraKongFuDic.ContainsKey((int)kField.GetValue(kStep)))
            return null;
        return PathOf("UIAuraField", "LightNode_Center") + "/Image_L" + (Enumerable.Range(0, 9).First(i => !kAura.m_kAuraKongFuDic.ContainsKey(i)) + 1);
    }

    /// <summary>
    /// A score race of the role against the battle field's NPCs, run to its end as the game
    /// server runs it (each state moved on with a draw of the fight's seed, the role's requests
    /// checked and applied), kept as the server keeps it; kFight is the finished fight.
    /// </summary>
    static DB_FIGHT_RECORD_INFO RunFight(long iRoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out FightInstance kFightOut)
    {
        Config_BattleFields_Object kField = Config_BattleFields.Instance.Get(4002);
        MG_CG_NOTIFY_FIGHT_START kStart = new MG_CG_NOTIFY_FIGHT_START { FightLogicID = 4242, BattleID = kField.iID, Seed = 1 };
        foreach (long iID in new[] { iRoleID }.Concat(kField.kFightNPCList.Select(i => (long)i)))
        {
            Config_FightNPC_Object kNPC = iID == iRoleID ? null : Config_FightNPC.Instance.Get((int)iID);
            kStart.FightRoleList.Add(new ST_FIGHT_ROLE_INFO
            {
                BaseInfo = new ST_ROLE_BASE_INFO { RoleID = iID, Name = kNPC?.kName ?? "me", CharacterID = kNPC?.iID ?? 1001, CharSkinID = kNPC?.iSkinID ?? Config_PlayerCharacter.Instance.Get(1001).kSkinList[0] },
                MaxHP = kField.iRoleHP, DefaultCoin = kField.iDefaultCoin, RoundAddExp = kField.iRoundAddExp, RoundAddCoin = kField.iRoundAddCoin, WinAddCoin = kField.iWinAddCoin,
                IsAutoLineup = kNPC != null,
                RoleType = kNPC == null ? FIGHT_ROLE_TYPE.FrtFighter : FIGHT_ROLE_TYPE.FrtNpc,
            });
        }
        FightInstance kFight = kFightOut = new FightInstance(kStart, kField);
        kFight.Start();
        while (kFight.m_kFightState.m_kNextState != FIGHT_STATE.None)
        {
            kFight.ExcuteEnterNextState(new MG_CG_NOTIFY_NEXT_FIGHT_STATE
            {
                FightRound = kFight.m_kFightState.m_kNextState == FIGHT_STATE.Readly ? kFight.m_iFightRound + 1 : kFight.m_iFightRound,
                NextRandomSeed = kFight.m_kRandomSeed.Next(0, 10000),
            });
            if (kFight.m_kFightState.m_kCurrentState != FIGHT_STATE.Readly)
                continue;
            // The player buys what it can of the shop and puts it on the line-up, as its
            // requests would have the server do.
            for (int iShop = 0; iShop < 5; iShop++)
            {
                if (kFight.m_kRoleItemDict[iRoleID].m_kShopSkillPointList[iShop].m_kSkillItem != null && kFight.CheckPaySkillItem(iRoleID, iShop))
                    kFight.ExecutePaySkillItem(new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = iRoleID, TargetPos = iShop });
            }
            List<FightRoleSkillPoint> kPoints = kFight.m_kRoleItemDict[iRoleID].m_kRoleSkillPointList;
            foreach (FightRoleSkillPoint kBench in kPoints.Where(p => p.m_kSkillPos == FIGHT_SKILL_POS.Bench && p.m_kSkillItem != null).ToList())
            {
                FightRoleSkillPoint kFree = kPoints.FirstOrDefault(p => p.m_kSkillPos != FIGHT_SKILL_POS.Bench && p.m_kSkillItem == null
                    && kFight.CheckUpdateSkillPos(iRoleID, kBench.m_kSkillGridPos, p.m_kSkillGridPos));
                if (kFree != null)
                    kFight.ExecuteUpdateSkillPos(new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = iRoleID, SourcePos = kBench.m_kSkillGridPos, TargetPos = kFree.m_kSkillGridPos });
            }
        }
        kRoleRecord = MatchFightHelper.GenerateUserFightRecord(kFight, kFight.m_kRoleItemDict[iRoleID]);
        ST_FIGHT_RECORD_DETAILED_DATA kData = new ST_FIGHT_RECORD_DETAILED_DATA { BattleId = kField.iID };
        kData.FightMessageList.Add(kFight.m_kMessageList);
        return new DB_FIGHT_RECORD_INFO { FightLogicID = kStart.FightLogicID, DetailedData = kData };
    }

    /// <summary>
    /// A role past the guide, its day signed in, in the main menu; kSeed adds to the role's data
    /// and the servers' store before it logs in again.
    /// </summary>
    void EnterAsReturningPlayer(string kName, Action<AccountStore, Role> kSeed = null)
    {
        m_kGame.EnterMain(kName, "pw123456");
        m_kGame.EndApp();
        m_kGame.StopServers();
        AccountStore kStore = m_kGame.Store;
        Role kRole = kStore.GetRole(kStore.GetAccount(kName).RoleID);
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kRole.DetailedData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        var kSignIn = kRole.DetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        for (int i = 0; i < kSignIn.Count; i++)
            kSignIn[i] = true;
        kSeed?.Invoke(kStore, kRole);
        kStore.Save();
        m_kGame.EnterMain(kName, "pw123456");
        // The character's greeting comes first.
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")));
    }

    /// <summary> From the main menu: the role's fight records, the first one played back. </summary>
    void PlayFirstRecord()
    {
        Assert.True(EngineHost.Click(PathOf("UIMainMenu", "Button_HeadFrame")), EngineHost.Dump());
        Assert.True(RunUntil(() => IsOpen("UIPlayerInformation")), EngineHost.Dump());
        Click("UIPlayerInformation", "Toggle_AllFightRecord");
        Assert.True(RunUntil(() => PathOf("UIPlayerInformation", "Button_Playback") != null), EngineHost.Dump());
        Click("UIPlayerInformation", "Button_Playback");
        Assert.True(RunUntil(() => IsOpen("UIFight_PlayBack")), EngineHost.Dump() + m_kGame.ServerLog);
    }

    static Dictionary<long, (int, int)> Result(FightInstance kFight)
    {
        return kFight.m_kRoleItemDict.ToDictionary(k => k.Key, k => (k.Value.m_iRank, (int)k.Value.m_iCurrentHP));
    }

    /// <summary>
    /// A score race from the main menu fought to its end (the NPCs take the other places; the
    /// server's states hurried on once the client is in the fight), kept by the server with its
    /// time and counted for the achievement of playing fights; after a new login, from the role's
    /// records played back to the same ranks and HP, round for round.
    /// </summary>
    [Fact]
    public void PlayBack()
    {
        EnterAsReturningPlayer("play1");
        long iStart = GameGateway.Tick;
        ClickWhenReady("UIMainMenu", "Button_Start_Recreation");
        ClickWhenReady("UIMainGameMode", "Button_PVPMode");
        Assert.True(RunUntil(() => !IsOpen("UIMainGameMode")));
        ClickWhenReady("UIMainMenu", "Button_Start");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && FightManager.Instance.m_kFightInstance?.m_kFightState?.m_kCurrentState == FIGHT_STATE.Readly), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(RunUntil(() =>
        {
            m_kGame.ServerCommand("hurry");
            return GameManager.Instance.CurrentGameState == GAME_STATE.FightAccount;
        }), EngineHost.Dump() + m_kGame.ServerLog);
        FightInstance kFight = FightManager.Instance.m_kFightInstance;
        Dictionary<long, (int, int)> kResult = Result(kFight);
        int iRounds = kFight.m_iFightRound;
        ClickWhenReady("UIPlayerFightAccount", "Button_Close");
        Assert.True(TapUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main && IsOpen("UIMainMenu") && !IsOpen("UIDialogue")), EngineHost.Dump());

        // A new login on restarted servers: the role's records come from the server.
        m_kGame.EndApp();
        m_kGame.StopServers();
        m_kGame.EnterMain("play1", "pw123456");
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")));
        Assert.InRange(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RecreationRecordItemList[0].TickTime, iStart, GameGateway.Tick);
        Assert.Equal(1, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict[3001].ReachCount);
        PlayFirstRecord();
        Assert.Equal(kResult, Result(FightManager.Instance.m_kFightInstance));
        Assert.Equal(iRounds, FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList.Count);
    }

    /// <summary> Clicks kChild of kUI as soon as it is there and its screen takes input. </summary>
    static void ClickWhenReady(string kUI, string kChild)
    {
        Assert.True(RunUntil(() => PathOf(kUI, kChild) != null && EngineHost.Click(PathOf(kUI, kChild))), kUI + "/" + kChild + "\n" + EngineHost.Dump());
    }

    /// <summary> A returning player with one score race (RunFight) in its records; the fight. </summary>
    FightInstance EnterWithRecord(string kName)
    {
        FightInstance kFight = null;
        EnterAsReturningPlayer(kName, (kStore, kRole) =>
        {
            DB_FIGHT_RECORD_INFO kRecord = RunFight(kRole.RoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out kFight);
            kRole.DetailedData.ScoreRaceRecordItemList.Add(kRoleRecord);
            kStore.m_kFightRecordDict[kRecord.FightLogicID] = kRecord;
        });
        return kFight;
    }

    /// <summary>
    /// The report of a finished fight (played back from the records) on its last round: the two
    /// last fighters, their skills by place, a skill's rounds, their fates.
    /// </summary>
    [Fact]
    public void Report()
    {
        FightInstance kFight = EnterWithRecord("report1");
        PlayFirstRecord();
        for (int i = 1; i < kFight.m_iFightRound; i++)
            Click("UIFight_PlayBack", "Button_Add");
        RunFrames(5);
        Click("UIFight", "Button_FightReport");
        Assert.True(RunUntil(() => IsOpen("UIFightReport")), EngineHost.Dump());

        Assert.Equal("第" + UILib.NumberToChinese(kFight.m_iFightRound) + "轮战报", Text("UIFightReport", "Text_Count"));
        string[] kLast = kFight.m_kRoleItemDict.Values.Where(r => r.m_iRank <= 2).Select(r => r.m_kRoleName).OrderBy(n => n).ToArray();
        Assert.Equal(kLast, new[] { Text("Panel_PlayerInfo_Left", "Text_PlayerName"), Text("Panel_PlayerInfo_Right", "Text_PlayerName") }.OrderBy(n => n).ToArray());
        Assert.NotNull(PathOf("Panel_PlayerInfo_Left", "UISubFightReport_Left"));

        // A skill: what it is, its rounds; then the fates.
        string kSkill = Text("UISubFightReport_Left", "Text_Name");
        Click("UIFightReport", "Button_SkillIcon");
        Assert.True(RunUntil(() => IsOpen("UITipsReportSkill")), EngineHost.Dump());
        Assert.Equal(kSkill, Text("UITipsReportSkill", "Text_SkillName"));
        Click("UIFightReport", "Button_Details");
        Assert.True(RunUntil(() => IsOpen("UITipsReportKongFuDetail")), EngineHost.Dump());
        Assert.StartsWith("第一回合", Text("UITipsReportKongFuDetail", "Text_Content"));
        Assert.Null(PathOf("Panel_FateList", "UISubFightReport_Left"));
        Click("UIFightReport", "Button_Fates");
        Assert.True(RunUntil(() => PathOf("Panel_FateList", "UISubFightReport_Left") != null), EngineHost.Dump());
    }

    /// <summary>
    /// A played-back round where the watched role fights away: as in the fight itself, its scene
    /// gives way after the entrance to its opponent's, the home field, where the two fight.
    /// </summary>
    [Fact]
    public void PlayBackAnAwayRound()
    {
        EnterWithRecord("away1");
        PlayFirstRecord();
        long iWatched = UIFight.m_iSelectedRolelogicID;
        List<FightRecordRoundItem> kRounds = FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList;
        int iAway = kRounds.FindIndex(r => r.m_kRoleItemDic.TryGetValue(iWatched, out FightRecordRoleItem kItem) && !kItem.m_bHomeFiled);
        Assert.True(iAway >= 0);
        long iOpponent = kRounds[iAway].m_kRoleItemDic[iWatched].m_kAgainstRoleID;
        for (int i = 0; i < iAway; i++)
            Click("UIFight_PlayBack", "Button_Add");
        var kField = typeof(UIFight).GetField("m_kUIFight_SceneList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        var kScenes = (List<UIFight_Scene>)kField.GetValue(UIManager.Instance.GetSingleUI<UIFight>());
        Assert.True(kScenes.Single(s => s.m_iRoleLogicId == iWatched).BActiving);
        Assert.True(RunUntil(() => kScenes.Single(s => s.m_iRoleLogicId == iOpponent).BActiving && !kScenes.Single(s => s.m_iRoleLogicId == iWatched).BActiving), EngineHost.Dump());
    }

    /// <summary>
    /// The data analysis of a skill of the role's line-up, asked from its tips in the playback of
    /// the role's fight: the server counts the skill's places in the kept fights' final
    /// line-ups (here the one fight's).
    /// </summary>
    [Fact]
    public void DataAnalysis()
    {
        FightInstance kFight = EnterWithRecord("analyze1");
        PlayFirstRecord();
        // The tips of a skill the role's line-up holds at the end.
        List<FightRoleSkillPoint> kLineUp = kFight.m_kRoleItemDict[UserManager.Instance.RoleLogicID].m_kRoleSkillPointList.FindAll(p => p.m_kSkillItem != null && p.m_kSkillPos != FIGHT_SKILL_POS.Bench);
        List<FightRoleSkillPoint> kPlaced = null;
        for (int i = 0; i < 6 && (kPlaced == null || kPlaced.Count == 0); i++)
        {
            Click("UIFight", "UIFight_PlayerInfo_SkillInfo_Item_" + i);
            Assert.True(RunUntil(() => IsOpen("UITipsSkill")), EngineHost.Dump());
            string kName = Text("UITipsSkill", "Text_SkillName");
            kPlaced = kLineUp.FindAll(p => p.m_kSkillItem.m_kSkillObject.kName == kName);
        }
        Assert.NotEmpty(kPlaced);
        Click("UITipsSkill", "Button_SkillRecommend ");
        Assert.True(RunUntil(() => IsOpen("UITipsSkillRecommend")), EngineHost.Dump() + m_kGame.ServerLog);

        Assert.Equal(kPlaced[0].m_kSkillItem.m_kSkillObject.kName + "  使用推荐", Text("UITipsSkillRecommend", "Text_Title"));
        Func<FIGHT_SKILL_POS, string> kPercent = kPos => (kPlaced.Count(p => p.m_kSkillPos == kPos) * 1f / kPlaced.Count).ToString("0.00%");
        Assert.Equal(kPercent(FIGHT_SKILL_POS.DanTian), Text("UITipsSkillRecommend", "Text_DanTian_Percent"));
        Assert.Equal(kPercent(FIGHT_SKILL_POS.XiaoZhouTian), Text("UITipsSkillRecommend", "Text_XiaoZhouTian_Percent"));
        Assert.Equal(kPercent(FIGHT_SKILL_POS.DaZhouTian), Text("UITipsSkillRecommend", "Text_DaZhouTian_Percent"));
        Assert.Equal("以上推荐根据大数据统计，仅做参考！", Text("UITipsSkillRecommend", "Text_Tips"));
    }

    /// <summary> A guide step is kept once: completing it again is refused and changes nothing. </summary>
    [Fact]
    public void AGuideStepIsKeptOnce()
    {
        EnterAsReturningPlayer("guide2");
        new Client2GameServer_ReqCompleteGuide_Sender { m_kMessage = { GuideType = USER_GUIDE_TYPE.UgtFirstFight } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => PathOf("UICommon_LogTips", "Text_Content") != null && Text("UICommon_LogTips", "Text_Content") == "未知错误"), EngineHost.Dump());
        Assert.Single(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.GuideList, g => g.GuideType == USER_GUIDE_TYPE.UgtFirstFight);
        m_kGame.EndApp();
        m_kGame.StopServers();
        Assert.Single(m_kGame.Store.GetRole(m_kGame.Store.GetAccount("guide2").RoleID).DetailedData.GuideList, g => g.GuideType == USER_GUIDE_TYPE.UgtFirstFight);
    }

    /// <summary>
    /// A friend's single fight watched from the main menu's friend list: the watcher gets the
    /// fight so far, follows the friend and its next rounds; the friend is told of the watcher
    /// coming and going, and the watcher, stopping, is back in the main menu.
    /// </summary>
    [Fact]
    public void WatchAFriend()
    {
        const long FRIEND_LOGIN_SESSION = 20261214;
        m_kGame.EnterMain("friend1", "pw123456");
        m_kGame.EndApp();
        m_kGame.StopServers();
        long iFriendID = 0;
        EnterAsReturningPlayer("watch1", (kStore, kRole) =>
        {
            Account kFriend = kStore.GetAccount("friend1");
            iFriendID = kFriend.RoleID;
            kFriend.LoginSessionID = FRIEND_LOGIN_SESSION;
            kRole.DetailedData.RelationShipItemMap.Add(iFriendID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
            kStore.GetRole(iFriendID).DetailedData.RelationShipItemMap.Add(kRole.RoleID, new ST_ROLE_RELATIONSHIP_ITEM { CurrentType = RELATIONSHIP_TYPE.RtFriend });
        });
        using OtherPlayer kFriendLink = new OtherPlayer(iFriendID, FRIEND_LOGIN_SESSION);
        // The friend list has the friend before the friend's fight starts (a friend looked up
        // later does not come with the fight it is in).
        Assert.True(kFriendLink.RunUntil(() => UserManager.Instance.m_kChatAsset.GetCacheLookRole(iFriendID) != null));
        kFriendLink.Send(MessageID.Client_2_GameServer_ReqStartSingleFight, new MG_CG_REQ_START_SINGLE_FIGHT { BattleID = 1001 });
        // The friend shows as fighting in the friend list: watched.
        Assert.True(kFriendLink.RunUntil(() => PathOf("UIMainMenu", "Button_Watch") != null), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(kFriendLink.RunUntil(() => EngineHost.Click(PathOf("UIMainMenu", "Button_Watch"))));
        Assert.True(kFriendLink.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID != 0);
        Assert.Equal(iFriendID, UIFight.m_iSelectedRolelogicID);
        Assert.True(kFriendLink.RunUntil(() => kFriendLink.Has(MessageID.GameServer_2_Client_NotifyEnterWatchFight)));

        // The friend's next rounds reach the watcher as they reach the friend.
        int iRound = FightManager.Instance.m_kFightInstance.m_iFightRound;
        int iFrame = 0;
        Assert.True(kFriendLink.RunUntil(() =>
        {
            if (++iFrame % 10 == 0)
                m_kGame.ServerCommand("hurry");
            return FightManager.Instance.m_kFightInstance.m_iFightRound > iRound;
        }), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(GAME_STATE.Fight, GameManager.Instance.CurrentGameState);

        // Stopping: back in the main menu; the friend is told.
        new Client2GameServer_ReqExitWatchFight_Sender { m_kMessage = { FightLogicID = UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID } }.Send(NetHelper.GetGameServerSession());
        Assert.True(kFriendLink.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main), EngineHost.Dump() + m_kGame.ServerLog);
        Assert.Equal(0, UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID);
        Assert.True(kFriendLink.RunUntil(() => kFriendLink.Has(MessageID.GameServer_2_Client_NotifyExitWatchFight)));
    }

    static string Text(string kUI, string kChild)
    {
        return GameObject.Find(PathOf(kUI, kChild)).GetComponent<UnityEngine.UI.Text>().text;
    }
}
