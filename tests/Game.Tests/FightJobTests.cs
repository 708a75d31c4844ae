using System;
using System.IO;
using System.Threading;
using AutoGen;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The fight jobs from the main menu against the stand-in servers in the same process. The
/// requests go through the client's own senders, as the fight screen sends them.
/// </summary>
[Collection("Engine")]
public class FightJobTests : IDisposable
{
    /// <summary> Runs the servers inside the engine's frames, on the client's thread. </summary>
    class ServerRunner : MonoBehaviour
    {
        public ServerHost m_kHost;
        bool m_bStarted;

        public void Restart(ServerHost kHost)
        {
            m_kHost = kHost;
            m_bStarted = false;
        }

        void Update()
        {
            if (m_kHost == null)
                return;
            if (!m_bStarted)
            {
                m_kHost.Start();
                m_bStarted = true;
            }
            m_kHost.Update();
        }
    }

    readonly string m_kFolder;
    readonly ServerSettings m_kSettings;
    ServerHost m_kServers;
    readonly ServerRunner m_kRunner;
    GameObject m_kApp;

    public FightJobTests()
    {
        m_kFolder = Path.Combine(Path.GetTempPath(), "FightJobTests_" + Guid.NewGuid().ToString("N"));
        EngineHost.DataFolder = m_kFolder;
        m_kSettings = ServerSettings.Load();
        m_kSettings.DataFile = Path.Combine(m_kFolder, "accounts.json");
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner = new GameObject("Servers").AddComponent<ServerRunner>();
        m_kRunner.m_kHost = m_kServers;
    }

    public void Dispose()
    {
        GameManager.Instance.End();
        if (m_kApp != null) UnityEngine.Object.DestroyImmediate(m_kApp);
        UnityEngine.Object.DestroyImmediate(m_kRunner.gameObject);
        m_kServers.Stop();
    }

    void StartApp()
    {
        m_kApp = new GameObject("App");
        m_kApp.AddComponent<App>();
    }

    /// <summary> Runs frames of kDelta seconds until the check passes; false after 15 s. </summary>
    static bool RunUntil(Func<bool> kCheck, float kDelta = 1f / 30f)
    {
        DateTime kEnd = DateTime.Now.AddSeconds(15);
        while (DateTime.Now < kEnd)
        {
            EngineHost.Frame(kDelta);
            if (kCheck()) return true;
            Thread.Sleep(2);
        }
        return false;
    }

    static void RunFrames(int iCount, float kDelta = 1f / 30f)
    {
        for (int i = 0; i < iCount; i++)
        {
            EngineHost.Frame(kDelta);
            Thread.Sleep(2);
        }
    }

    /// <summary> The scene path of kChild inside the open screen kUI, or null. </summary>
    static string PathOf(string kUI, string kChild)
    {
        Transform kScreen = Find(GameObject.Find("App/Canvas").transform, kUI);
        Transform kTarget = kScreen == null ? null : Find(kScreen, kChild);
        if (kTarget == null) return null;
        string kPath = kTarget.name;
        for (Transform t = kTarget.parent; t != null; t = t.parent)
            kPath = t.name + "/" + kPath;
        return kPath;
    }

    static Transform Find(Transform kParent, string kName)
    {
        for (int i = 0; i < kParent.childCount; i++)
        {
            Transform kChild = kParent.GetChild(i);
            if (!kChild.gameObject.activeInHierarchy) continue;
            if (kChild.name == kName) return kChild;
            Transform kFound = Find(kChild, kName);
            if (kFound != null) return kFound;
        }
        return null;
    }

    static bool IsOpen(string kUI)
    {
        return Find(GameObject.Find("App/Canvas").transform, kUI) != null;
    }

    static void Type(string kUI, string kChild, string kText)
    {
        Assert.True(EngineHost.Type(PathOf(kUI, kChild), kText), kUI + "/" + kChild);
    }

    static void Click(string kUI, string kChild)
    {
        Assert.True(EngineHost.Click(PathOf(kUI, kChild)), kUI + "/" + kChild);
    }

    /// <summary> Starts the game and waits for the login screen's name and password form. </summary>
    void OpenLogin()
    {
        StartApp();
        Assert.True(RunUntil(() => IsOpen("UILoginUserName") && NetHelper.GetLoginServerSession() != null), EngineHost.Dump());
    }

    void Login(string kName, string kPassword)
    {
        Type("UILoginUserName", "InputField_UserName", kName);
        Type("UILoginUserName", "InputField_Password", kPassword);
        Click("UILoginUserName", "Button_Login");
    }

    /// <summary> An account that has passed real-name authentication. </summary>
    Account AddAccount(string kName, string kPassword)
    {
        Account kAccount = m_kServers.m_kStore.AddAccount(kName, kPassword, ACCOUNT_TYPE.AtUsername);
        kAccount.RealName = "张三";
        kAccount.IdentityCard = "11010519491231002X";
        return kAccount;
    }

    /// <summary> Logs in, chooses the first area and enters the game until the main state. </summary>
    void EnterMain(string kName, string kPassword)
    {
        OpenLogin();
        Login(kName, kPassword);
        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), EngineHost.Dump());
        Click("UILoginAreaSelect", "Button_Login");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main && IsOpen("UIMainMenu")), EngineHost.Dump());
    }

    /// <summary> The server's copy of the player's fight moves on at once (its timers are up). </summary>
    void HurryServerFight()
    {
        foreach (ServerFight kFight in m_kServers.m_kGameGateway.m_kFightDict.Values)
            kFight.m_lStateEndTick = 0;
    }

    /// <summary> In the main menu, a single fight on battle field 1001 (the player and one NPC) until its ready phase. </summary>
    FightRoleItem StartFightToReady(string kName)
    {
        AddAccount(kName, "secret12");
        EnterMain(kName, "secret12");
        new Client2GameServer_ReqStartSingleFight_Sender() { m_kMessage = { BattleID = 1001 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Fight && IsOpen("UIFight")), EngineHost.Dump());
        Assert.True(RunUntil(() =>
        {
            HurryServerFight();
            return FightManager.Instance.m_kFightInstance.m_kFightState.m_kCurrentState == FIGHT_STATE.Readly;
        }));
        return FightManager.Instance.m_kFightInstance.m_kRoleItemDict[UserManager.Instance.RoleLogicID];
    }

    [Fact]
    public void ASingleFightStartsACardIsBoughtAndPlacedAndTheAccountShowsTheResult()
    {
        FightRoleItem kRole = StartFightToReady("fight01");
        int iCoin = kRole.m_iCoin;
        int iPos = kRole.m_kShopSkillPointList.FindIndex(p => p != null && p.m_kSkillItem != null && p.m_kSkillItem.SkillPrice <= iCoin);
        Assert.True(iPos >= 0);
        int iPrice = kRole.m_kShopSkillPointList[iPos].m_kSkillItem.SkillPrice;
        Assert.True(FightManager.Instance.m_kFightInstance.CheckPaySkillItem(kRole.m_iLogicID, iPos));
        new Client2GameServer_ReqPaySkillItem_Sender() { m_kMessage = { TargetPos = iPos } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => kRole.m_iCoin == iCoin - iPrice));
        int iBench = kRole.m_kRoleSkillPointList.FindIndex(p => p.m_kSkillPos == FIGHT_SKILL_POS.Bench && p.m_kSkillItem != null);
        int iLine = kRole.m_kRoleSkillPointList.FindIndex(p => p.m_kSkillPos != FIGHT_SKILL_POS.Bench && p.m_kSkillItem == null);
        Assert.True(iBench >= 0 && iLine >= 0);
        new Client2GameServer_ReqUpdateSkillPos_Sender() { m_kMessage = { SourcePos = iBench, TargetPos = iLine } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => kRole.m_kRoleSkillPointList[iLine].m_kSkillItem != null));

        Assert.True(RunUntil(() => { HurryServerFight(); return GameManager.Instance.CurrentGameState == GAME_STATE.FightAccount; }), EngineHost.Dump());
        Assert.True(RunUntil(() => IsOpen("UIPlayerFightAccount")), EngineHost.Dump());
        Assert.Empty(m_kServers.m_kGameGateway.m_kFightDict);
    }

    [Fact]
    public void BuyingWithoutCoinIsRefusedWithItsTip()
    {
        FightRoleItem kRole = StartFightToReady("fight02");
        string kTip = null;
        System.Action<long, string> kListener = (iRoleID, kText) => kTip = kText;
        EventLib.AddListener(FightEvent.FightFloatWord, kListener);
        try
        {
            kRole.m_iCoin = 0;
            Assert.False(FightManager.Instance.m_kFightInstance.CheckPaySkillItem(kRole.m_iLogicID, 0));
            Assert.Equal("红玉不足", kTip);
        }
        finally
        {
            EventLib.RemoveListener(FightEvent.FightFloatWord, kListener);
        }
    }

    [Fact]
    public void AScoreRaceRoomIsCreatedAndLeft()
    {
        AddAccount("fight03", "secret12");
        EnterMain("fight03", "secret12");
        new Client2GameServer_ReqCreatorScoreRaceRoom_Sender() { m_kMessage = { BattleMode = 1 } }.Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache != null));
        Assert.Equal(UserManager.Instance.RoleLogicID, UserManager.Instance.m_kScoreRaceRoomCache.RoomOwenerID);
        new Client2GameServer_ReqExitScoreRaceRoom_Sender().Send(NetHelper.GetGameServerSession);
        Assert.True(RunUntil(() => UserManager.Instance.m_kScoreRaceRoomCache == null));
    }
}
