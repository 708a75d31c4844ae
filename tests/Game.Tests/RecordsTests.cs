using System;
using Protocol;
using Xunit;
using Xunit.Abstractions;
using System.Collections.Generic;
using System.Linq;
using Servers;
using UnityEngine;
using static GameSession;

[Collection("Engine")]
public class RecordsTests : IDisposable
{
    readonly GameSession m_kGame = new GameSession();
    readonly ITestOutputHelper o;
    public RecordsTests(ITestOutputHelper x) { o = x; }
    public void Dispose() { m_kGame.Dispose(); }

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

    [Fact]
    public void Guide()
    {
        m_kGame.EnterMain("guide1", "pw123456");
        Assert.True(IsOpen("UIGuide_Question") && IsOpen("UIDialogue"));
        new AutoGen.Client2GameServer_ReqCompleteGuide_Sender { m_kMessage = { GuideType = USER_GUIDE_TYPE.UgtFirstEnterMainmenu } }.Send(NetHelper.GetGameServerSession());
        Assert.True(RunUntil(() => GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu)));
        m_kGame.EndApp();
        m_kGame.StopServers();

        m_kGame.EnterMain("guide1", "pw123456");
        RunFrames(2);
        o.WriteLine(UnityEngine.EngineHost.Dump());
        Assert.False(IsOpen("UIGuide_Question"));
        Assert.True(TapUntil(() => IsOpen("UIGuide_MainMenu_EnterGame")), UnityEngine.EngineHost.Dump());
        RunFrames(3);
        Click("UIGuide_MainMenu_EnterGame", "Fx_ui_zhiyin");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && UIManager.Instance.GetSingleUI<UIGuide_SimpleFight_01_Welcome>() != null), UnityEngine.EngineHost.Dump() + m_kGame.ServerLog);

        // The guided fight, step by step: each dialogue tapped on, each step's hand followed (a
        // card bought, dragged on the line-up...), the states hurried on while the fight runs.
        List<string> kSteps = new List<string>();
        int iFrame = 0;
        for (int i = 0; i < 2 && !GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight); i++)
        {
            RunUntil(() =>
            {
                if (GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight))
                    return true;
                if (++iFrame % 10 != 0)
                    return false;
                LayOutLineUp();
                UIBase kStep = UIManager.Instance.UIDict.Values.FirstOrDefault(u => u is UIGuide_FightCommon && !u.m_bDestory);
                if (kStep != null && !kSteps.Contains(kStep.GetType().Name))
                    kSteps.Add(kStep.GetType().Name);
                if (IsOpen("UIDialogue"))
                    Tap("UIDialogue", "Image_BK");
                else if (kStep != null && PathOf(kStep.GetType().Name, "Fx_ui_zhiyin") != null)
                    Drag(kStep.GetType().Name, "Fx_ui_zhiyin", HandMove(kStep));
                else
                    m_kGame.ServerCommand("hurry");
                return false;
            });
        }
        o.WriteLine(string.Join(" ", kSteps));
        var kF = FightManager.Instance.m_kFightInstance;
        o.WriteLine($"state {GameManager.Instance.CurrentGameState} fight {kF?.m_iFightRound} {kF?.m_kFightState?.m_kCurrentState} pause {kF?.IsPause}");
        foreach (var m in kF.m_kMessageList) if (m.MessageType == FIGHT_MESSAGE_TYPE.FmtUserPauseFight) o.WriteLine($"pause {m.Round} {m.FightState} {MG_CG_RLT_PAUSE_FIGHT.Parser.ParseFrom(m.FightMessage).IsPause}");
        Assert.True(GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight), string.Join(" ", kSteps) + "\n" + EngineHost.Dump());
    }

    /// <summary>
    /// The line-up screen's slots laid out apart, as its layout has them (the stand-in's
    /// placeholders stand all at the origin): the screen reads them when it opens each round.
    /// </summary>
    static void LayOutLineUp()
    {
        string kPath = PathOf("UIAuraField", "LightNode_Center");
        if (kPath == null)
            return;
        Transform kCenter = GameObject.Find(kPath).transform;
        for (int i = 1; i <= 21; i++)
        {
            Transform kNode = Find(kCenter, "Image_L" + i);
            if (kNode != null)
                ((RectTransform)kNode).anchoredPosition = new Vector2(i * 150, 0);
        }
    }

    /// <summary>
    /// Where a guide step's hand leads: a card it holds (its m_iCurrentSelectAuraindex) to the
    /// first free slot of the line-up, as the slots stand on the screen; else a short move.
    /// </summary>
    static Vector2 HandMove(UIBase kStep)
    {
        var kField = kStep.GetType().GetField("m_iCurrentSelectAuraindex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        UIAuraField kAura = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (kField == null || kAura == null)
            return new Vector2(80, 0);
        List<Vector2> kSlots = (List<Vector2>)typeof(UIAuraField).GetField("m_kPawnItemDefaultPosList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(kAura);
        int iSource = (int)kField.GetValue(kStep);
        int iTarget = Enumerable.Range(0, 9).FirstOrDefault(i => !kAura.m_kAuraKongFuDic.ContainsKey(i));
        Vector2 kDelta = kSlots[iTarget] - kSlots[iSource];
        if (kDelta.magnitude < 5)
            return new Vector2(80, 0);
        // Screen pixels to the screen's units.
        Vector2 kUnit = UILib.ScreenToUiPoint(new Vector2(1000, 1000)) - UILib.ScreenToUiPoint(Vector2.zero);
        return new Vector2(kDelta.x * 1000 / kUnit.x, kDelta.y * 1000 / kUnit.y);
    }

    /// <summary>
    /// A pointer pressed on kChild of kUI, moved by kMove and let go. With the placeholder layout
    /// every slot stands at the origin: a card let go 80 away lands on the first slot of the
    /// line-up, clear of the sell area.
    /// </summary>
    static void Drag(string kUI, string kChild, Vector2 kMove)
    {
        GameObject kObject = GameObject.Find(PathOf(kUI, kChild));
        UnityEngine.EventSystems.PointerEventData kData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = Vector2.zero };
        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        UnityEngine.EventSystems.ExecuteEvents.Execute(kObject, kData, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
        kData.position = kMove;
        UnityEngine.EventSystems.ExecuteEvents.Execute(kObject, kData, UnityEngine.EventSystems.ExecuteEvents.dragHandler);
        UnityEngine.EventSystems.ExecuteEvents.Execute(kObject, kData, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
    }

    /// <summary>
    /// A score race of the role against the battle field's NPCs, run to its end as the game
    /// server runs it (each state moved on with a draw of the fight's seed), kept as the server
    /// keeps it; kFight is the finished fight.
    /// </summary>
    static DB_FIGHT_RECORD_INFO RunFight(long iRoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out FightInstance kFight)
    {
        Config_BattleFields_Object kField = Config_BattleFields.Instance.Get(4002);
        MG_CG_NOTIFY_FIGHT_START kStart = new MG_CG_NOTIFY_FIGHT_START { FightLogicID = 4242, BattleID = kField.iID, Seed = 42 };
        foreach (long iID in new[] { iRoleID }.Concat(kField.kFightNPCList.Select(i => (long)i)))
        {
            Config_FightNPC_Object kNPC = Config_FightNPC.Instance.Get((int)iID);
            kStart.FightRoleList.Add(new ST_FIGHT_ROLE_INFO
            {
                BaseInfo = new ST_ROLE_BASE_INFO { RoleID = iID, Name = kNPC?.kName ?? "me", CharacterID = kNPC?.iID ?? 1001, CharSkinID = kNPC?.iSkinID ?? Config_PlayerCharacter.Instance.Get(1001).kSkinList[0] },
                MaxHP = kField.iRoleHP, DefaultCoin = kField.iDefaultCoin, RoundAddExp = kField.iRoundAddExp, RoundAddCoin = kField.iRoundAddCoin, WinAddCoin = kField.iWinAddCoin,
                IsAutoLineup = true,
                RoleType = kNPC == null ? FIGHT_ROLE_TYPE.FrtFighter : FIGHT_ROLE_TYPE.FrtNpc,
            });
        }
        kFight = new FightInstance(kStart, kField);
        kFight.Start();
        while (kFight.m_kFightState.m_kNextState != FIGHT_STATE.None)
        {
            kFight.ExcuteEnterNextState(new MG_CG_NOTIFY_NEXT_FIGHT_STATE
            {
                FightRound = kFight.m_kFightState.m_kNextState == FIGHT_STATE.Readly ? kFight.m_iFightRound + 1 : kFight.m_iFightRound,
                NextRandomSeed = kFight.m_kRandomSeed.Next(0, 10000),
            });
        }
        kRoleRecord = MatchFightHelper.GenerateUserFightRecord(kFight, kFight.m_kRoleItemDict[iRoleID]);
        ST_FIGHT_RECORD_DETAILED_DATA kData = new ST_FIGHT_RECORD_DETAILED_DATA { BattleId = kField.iID };
        kData.FightMessageList.Add(kFight.m_kMessageList);
        return new DB_FIGHT_RECORD_INFO { FightLogicID = kStart.FightLogicID, DetailedData = kData };
    }

    /// <summary>
    /// A role past the guide with one score race in its records, kept by the server; in the main
    /// menu. kFight: the recorded fight.
    /// </summary>
    void EnterWithRecord(string kName, out FightInstance kFight)
    {
        AccountStore kStore = m_kGame.Store;
        Account kAccount = kStore.AddAccount(kName, "pw123456", ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        kStore.Save();
        DB_FIGHT_RECORD_INFO kRecord = RunFight(kAccount.RoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out kFight);
        m_kGame.EnterMain(kName, "pw123456");
        m_kGame.EndApp();
        m_kGame.StopServers();

        kStore = m_kGame.Store;
        ST_ROLE_DETAILED_DATA kData = kStore.GetRole(kAccount.RoleID).DetailedData;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        kData.ScoreRaceRecordItemList.Add(kRoleRecord);
        kStore.m_kFightRecordDict[kRecord.FightLogicID] = kRecord;
        // The day signed in already, so that no sign-in comes up over the menu.
        var kSignIn = kData.JiangHuInfo.RoleJiangHuInfo.SignInDayList;
        for (int i = 0; i < kSignIn.Count; i++)
            kSignIn[i] = true;
        kStore.Save();
        m_kGame.EnterMain(kName, "pw123456");
        // The greeting comes first.
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")));
    }

    /// <summary> From the main menu: the role's fight records, the first one played back. </summary>
    void PlayFirstRecord()
    {
        Assert.True(EngineHost.Click(PathOf("UIMainMenu", "Button_HeadFrame")), EngineHost.Dump());
        Assert.True(RunUntil(() => IsOpen("UIPlayerInformation")), UnityEngine.EngineHost.Dump());
        // The tab's toggle may come on from an earlier opening (no toggle group in the stand-in's
        // layout turns it off): then it is clicked off and on again.
        Click("UIPlayerInformation", "Toggle_AllFightRecord");
        if (!GameObject.Find(PathOf("UIPlayerInformation", "Toggle_AllFightRecord")).GetComponent<UnityEngine.UI.Toggle>().isOn)
            Click("UIPlayerInformation", "Toggle_AllFightRecord");
        Assert.True(RunUntil(() => PathOf("UIPlayerInformation", "Button_Playback") != null), UnityEngine.EngineHost.Dump());
        Click("UIPlayerInformation", "Button_Playback");
        Assert.True(RunUntil(() => IsOpen("UIFight_PlayBack")), UnityEngine.EngineHost.Dump() + m_kGame.ServerLog);
    }

    static Dictionary<long, (int, int)> Result(FightInstance kFight)
    {
        return kFight.m_kRoleItemDict.ToDictionary(k => k.Key, k => (k.Value.m_iRank, (int)k.Value.m_iCurrentHP));
    }

    [Fact]
    public void PlayBack()
    {
        EnterWithRecord("play1", out FightInstance kFight);
        PlayFirstRecord();
        Assert.Equal(Result(kFight), Result(FightManager.Instance.m_kFightInstance));
        Assert.Equal(kFight.m_iFightRound, FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList.Count);
    }

    /// <summary> The report of the last round of a played back fight: its two last fighters' skills. </summary>
    [Fact]
    public void Report()
    {
        EnterWithRecord("report1", out FightInstance kFight);
        PlayFirstRecord();
        for (int i = 1; i < kFight.m_iFightRound; i++)
            Click("UIFight_PlayBack", "Button_Add");
        RunFrames(5);
        Click("UIFight", "Button_FightReport");
        Assert.True(RunUntil(() => IsOpen("UIFightReport")), UnityEngine.EngineHost.Dump());

        Assert.Equal("第" + UILib.NumberToChinese(kFight.m_iFightRound) + "轮战报", Text("UIFightReport", "Text_Count"));
        string[] kLast = kFight.m_kRoleItemDict.Values.Where(r => r.m_iRank <= 2).Select(r => r.m_kRoleName).OrderBy(n => n).ToArray();
        Assert.Equal(kLast, new[] { Text("Panel_PlayerInfo_Left", "Text_PlayerName"), Text("Panel_PlayerInfo_Right", "Text_PlayerName") }.OrderBy(n => n).ToArray());
        Assert.NotNull(PathOf("Panel_PlayerInfo_Left", "UISubFightReport_Left"));

        Click("UIFightReport", "Button_Details");
        Assert.True(RunUntil(() => IsOpen("UITipsReportKongFuDetail")), UnityEngine.EngineHost.Dump());
        Click("UIFightReport", "Button_Fates");
        RunFrames(2);
        o.WriteLine(UnityEngine.EngineHost.Dump());
    }

    static string Text(string kUI, string kChild)
    {
        return Find(UnityEngine.GameObject.Find(PathOf(kUI, kChild)).transform.parent, kChild).GetComponent<UnityEngine.UI.Text>().text;
    }
}
