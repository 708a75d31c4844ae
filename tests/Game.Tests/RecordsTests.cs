using System;
using Protocol;
using Xunit;
using Xunit.Abstractions;
using System.Collections.Generic;
using System.Linq;
using Servers;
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
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && IsOpen("UIGuide_SimpleFight_01_Welcome")), UnityEngine.EngineHost.Dump() + m_kGame.ServerLog);
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")), UnityEngine.EngineHost.Dump());
        RunFrames(3);
        for (int i = 0; i < 3; i++) { Click("UIGuide_SimpleFight_01_Welcome", "Fx_ui_zhiyin"); RunFrames(5); }
        Assert.True(RunUntil(() => IsOpen("UIGuide_SimpleFight_02_LineUpSkill")), UnityEngine.EngineHost.Dump() + m_kGame.ServerLog);
        o.WriteLine(UnityEngine.EngineHost.Dump());
    }

    /// <summary>
    /// A score race of the role against the battle field's NPCs, run to its end as the game
    /// server runs it (each state moved on with a draw of the fight's seed), kept as the server
    /// keeps it; kResult gets each role's final rank.
    /// </summary>
    static DB_FIGHT_RECORD_INFO RunFight(long iRoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out Dictionary<long, int> kResult)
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
        FightInstance kFight = new FightInstance(kStart, kField);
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
        kResult = kFight.m_kRoleItemDict.ToDictionary(k => k.Key, k => k.Value.m_iRank);
        ST_FIGHT_RECORD_DETAILED_DATA kData = new ST_FIGHT_RECORD_DETAILED_DATA { BattleId = kField.iID };
        kData.FightMessageList.Add(kFight.m_kMessageList);
        return new DB_FIGHT_RECORD_INFO { FightLogicID = kStart.FightLogicID, DetailedData = kData };
    }

    /// <summary>
    /// A role past the guide with one score race in its records, kept by the server; in the main
    /// menu. kResult: the recorded fight's final ranks.
    /// </summary>
    void EnterWithRecord(string kName, out Dictionary<long, int> kResult)
    {
        AccountStore kStore = m_kGame.Store;
        Account kAccount = kStore.AddAccount(kName, "pw123456", ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        kStore.Save();
        DB_FIGHT_RECORD_INFO kRecord = RunFight(kAccount.RoleID, out ST_ROLE_FIGHT_RECORD_ITEM kRoleRecord, out kResult);
        m_kGame.EnterMain(kName, "pw123456");
        m_kGame.EndApp();
        m_kGame.StopServers();

        kStore = m_kGame.Store;
        ST_ROLE_DETAILED_DATA kData = kStore.GetRole(kAccount.RoleID).DetailedData;
        foreach (USER_GUIDE_TYPE kType in new[] { USER_GUIDE_TYPE.UgtFirstEnterMainmenu, USER_GUIDE_TYPE.UgtFirstFight, USER_GUIDE_TYPE.UgtFirstChangename })
            kData.GuideList.Add(new ST_GUIDE_ITEM { GuideType = kType, IsComplete = true });
        kData.ScoreRaceRecordItemList.Add(kRoleRecord);
        kStore.m_kFightRecordDict[kRecord.FightLogicID] = kRecord;
        kStore.Save();
        m_kGame.EnterMain(kName, "pw123456");
        Assert.True(TapUntil(() => !IsOpen("UIDialogue")));
    }

    [Fact]
    public void PlayBack()
    {
        EnterWithRecord("play1", out Dictionary<long, int> kResult);
        Click("UIMainMenu", "Button_HeadFrame");
        Assert.True(RunUntil(() => IsOpen("UIPlayerInformation")), UnityEngine.EngineHost.Dump());
        Click("UIPlayerInformation", "Toggle_AllFightRecord");
        Assert.True(RunUntil(() => PathOf("UIPlayerInformation", "Button_Playback") != null), UnityEngine.EngineHost.Dump());
        Click("UIPlayerInformation", "Button_Playback");
        Assert.True(RunUntil(() => IsOpen("UIFight_PlayBack")), UnityEngine.EngineHost.Dump() + m_kGame.ServerLog);
        o.WriteLine(UnityEngine.EngineHost.Dump());
        Assert.Equal(kResult, FightManager.Instance.m_kFightInstance.m_kRoleItemDict.ToDictionary(k => k.Key, k => k.Value.m_iRank));
    }
}
