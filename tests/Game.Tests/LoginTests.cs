using System;
using System.IO;
using System.Threading;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The login jobs from the start, through the login screens, against the stand-in servers run in
/// the same process and frames as the client.
/// </summary>
[Collection("Engine")]
public class LoginTests : IDisposable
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

    public LoginTests()
    {
        m_kFolder = Path.Combine(Path.GetTempPath(), "LoginTests_" + Guid.NewGuid().ToString("N"));
        EngineHost.DataFolder = m_kFolder;
        m_kSettings = ServerSettings.Load();
        m_kSettings.DataFile = Path.Combine(m_kFolder, "accounts.json");
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner = new GameObject("Servers").AddComponent<ServerRunner>();
        m_kRunner.m_kHost = m_kServers;
    }

    public void Dispose()
    {
        m_kServers.Stop();
        UnityEngine.Object.DestroyImmediate(m_kRunner.gameObject);
        GameManager.Instance.End();
        NetManager.Instance.End();
        if (m_kApp != null) UnityEngine.Object.DestroyImmediate(m_kApp);
        // The screens went with the App object; the UI manager and NetManager, which outlive it,
        // see them as destroyed.
        foreach (UIBase kUI in UIManager.Instance.UIDict.Values)
            kUI.m_bDestory = true;
        UIManager.Instance.UIDict.Clear();
    }

    void StartApp()
    {
        // One frame first, so the servers listen before the game asks for the version.
        Frame(1f / 30f);
        m_kApp = new GameObject("App");
        m_kApp.AddComponent<App>();
    }

    /// <summary>
    /// One frame as the engine runs it: with no context of the test runner's, so that what the
    /// scripts await resumes on the frame loop (the engine's own context).
    /// </summary>
    static void Frame(float kDelta)
    {
        SynchronizationContext.SetSynchronizationContext(null);
        EngineHost.Frame(kDelta);
    }

    /// <summary> Runs frames of kDelta seconds until the check passes; false after 15 s. </summary>
    static bool RunUntil(Func<bool> kCheck, float kDelta = 1f / 30f)
    {
        DateTime kEnd = DateTime.Now.AddSeconds(15);
        while (DateTime.Now < kEnd)
        {
            Frame(kDelta);
            if (kCheck()) return true;
            Thread.Sleep(2);
        }
        return false;
    }

    static void RunFrames(int iCount, float kDelta = 1f / 30f)
    {
        for (int i = 0; i < iCount; i++)
        {
            Frame(kDelta);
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
        SynchronizationContext.SetSynchronizationContext(null);
        Assert.True(EngineHost.Type(PathOf(kUI, kChild), kText), kUI + "/" + kChild);
    }

    static void Click(string kUI, string kChild)
    {
        SynchronizationContext.SetSynchronizationContext(null);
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

    [Fact]
    public void RegisterANewUserLogsItIn()
    {
        OpenLogin();
        Click("UILoginUserName", "Button_Register");
        Assert.True(RunUntil(() => IsOpen("UILoginRegisterUserName")));
        Type("UILoginRegisterUserName", "InputField_UserName", "newuser1");
        Type("UILoginRegisterUserName", "InputField_Password", "secret12");
        Type("UILoginRegisterUserName", "InputField_Password2", "secret12");
        Click("UILoginRegisterUserName", "Button_Register");

        // Registered, then logged in at once; a new account is asked for its real name.
        Assert.True(RunUntil(() => IsOpen("UIRealName")), EngineHost.Dump());
        Assert.Equal("secret12", m_kServers.m_kStore.GetAccount("newuser1").Password);
        Assert.Equal("newuser1", UserManager.Instance.UserName);
        Assert.False(IsOpen("UILoginRegisterUserName"));
    }

    [Fact]
    public void ATakenNameIsRefused()
    {
        AddAccount("taken01", "secret12");
        OpenLogin();
        Click("UILoginUserName", "Button_Register");
        Assert.True(RunUntil(() => IsOpen("UILoginRegisterUserName")));
        Type("UILoginRegisterUserName", "InputField_UserName", "taken01");
        Type("UILoginRegisterUserName", "InputField_Password", "other123");
        Type("UILoginRegisterUserName", "InputField_Password2", "other123");
        Click("UILoginRegisterUserName", "Button_Register");

        Assert.True(RunUntil(() => EngineHost.Dump().Contains("用户名已存在")), EngineHost.Dump());
        Assert.Equal("secret12", m_kServers.m_kStore.GetAccount("taken01").Password);
        Assert.True(IsOpen("UILoginRegisterUserName"));
    }

    [Fact]
    public void ATooShortNameIsRefusedBeforeSending()
    {
        OpenLogin();
        Login("ab", "secret12");
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("用户名长度错误")), EngineHost.Dump());
        Assert.Null(m_kServers.m_kStore.GetAccount("ab"));
    }

    [Fact]
    public void LoginKeepsNameAndPasswordAndListsTheAreas()
    {
        AddAccount("player01", "secret12");
        OpenLogin();
        Login("player01", "secret12");

        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), EngineHost.Dump());
        Assert.Contains(m_kSettings.Areas[0].ServerName, EngineHost.Dump());
        Assert.Equal("player01", LocalSave.Instance.m_kSaveData.m_kUser.m_UserName);
        Assert.Equal("secret12", LocalSave.Instance.m_kSaveData.m_kUser.m_Password);
    }

    [Fact]
    public void AWrongPasswordIsRefusedWithItsMessage()
    {
        AddAccount("player02", "secret12");
        OpenLogin();
        Login("player02", "wrong123");

        Assert.True(RunUntil(() => EngineHost.Dump().Contains("密码错误")), EngineHost.Dump());
        RunFrames(10);
        Assert.False(IsOpen("UILoginAreaSelect"));
        Assert.True(IsOpen("UILoginUserName"));
    }

    [Fact]
    public void RealNameAuthenticationAtLogin()
    {
        m_kServers.m_kStore.AddAccount("player03", "secret12", ACCOUNT_TYPE.AtUsername);
        OpenLogin();
        Login("player03", "secret12");
        Assert.True(RunUntil(() => IsOpen("UIRealName")), EngineHost.Dump());

        Type("UIRealName", "InputField_RealName", "张三");
        Type("UIRealName", "InputField_Identify", "11010519491231002X");
        Click("UIRealName", "Button_Enter");

        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), EngineHost.Dump());
        Assert.Equal("11010519491231002X", m_kServers.m_kStore.GetAccount("player03").IdentityCard);
        Assert.Equal("11010519491231002X", UserManager.Instance.IdentityCard);
    }

    [Fact]
    public void FirstLoginCreatesTheRoleAndOpensTheMainState()
    {
        Account kAccount = AddAccount("player04", "secret12");
        EnterMain("player04", "secret12");

        Role kRole = m_kServers.m_kStore.GetRole(kAccount.RoleID);
        Assert.NotNull(kRole);
        Assert.Equal(kAccount.RoleID, UserManager.Instance.RoleLogicID);
        Assert.Equal(kRole.DetailedData.CharacterID, UserManager.Instance.CharacterID);
        Assert.True(UserManager.Instance.m_bIsInit);
    }

    [Fact]
    public void HeartbeatsKeepTheGameServersTime()
    {
        AddAccount("player05", "secret12");
        EnterMain("player05", "secret12");

        long iLastBeat = UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime;
        long iServerTick = GameGateway.Tick;
        // Heartbeats go every 3 s of frame time; the reply carries the server's clock.
        Assert.True(RunUntil(() => UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime != iLastBeat));
        Assert.InRange(UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime, iServerTick, GameGateway.Tick);
        Assert.False(NetManager.Instance.EnsureLossOfNetwork);
    }

    [Fact]
    public void ADroppedLinkShowsTheOutageAndReconnects()
    {
        Account kAccount = AddAccount("player06", "secret12");
        EnterMain("player06", "secret12");
        long iOldSession = NetManager.Instance.m_iGameSessionID;

        m_kServers.Stop();
        Assert.True(RunUntil(() => IsOpen("UINetworkOutage"), 0.5f), EngineHost.Dump());

        m_kServers = new ServerHost(m_kSettings);
        m_kRunner.Restart(m_kServers);
        Assert.True(RunUntil(() => !NetManager.Instance.EnsureLossOfNetwork && NetManager.Instance.m_iGameSessionID != iOldSession, 0.25f), EngineHost.Dump());
        Assert.False(IsOpen("UINetworkOutage"));
        Assert.Equal(GAME_STATE.Main, GameManager.Instance.CurrentGameState);
        Assert.Equal(m_kServers.m_kStore.GetAccount("player06").GameSessionID, NetManager.Instance.m_iGameSessionID);
    }

    [Fact]
    public void ALoginFromElsewhereIsShownAsATip()
    {
        Account kAccount = AddAccount("player07", "secret12");
        EnterMain("player07", "secret12");

        // Another device: the login server hands it a session, and it logs the role in.
        kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        Session kOther = null;
        Common.Network kNetwork = new Common.Network();
        kNetwork.Connect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP,
            NetworkHelper.ToIPEndPoint(m_kSettings.GameGatewayIP, m_kSettings.GameGatewayPort),
            async (s, a, b, op, bytes, offset, count) => await System.Threading.Tasks.Task.CompletedTask,
            s => kOther = s, s => { });
        Assert.True(RunUntil(() => { kNetwork.Update(); return kOther != null; }));
        new AutoGen.Client2GameServer_ReqLogin_Sender { m_kMessage = { RoleID = kAccount.RoleID, SessionID = kAccount.LoginSessionID } }.Send(kOther);

        Assert.True(RunUntil(() => { kNetwork.Update(); return NetManager.Instance.EnsureLossOfNetwork; }), EngineHost.Dump());
        Assert.True(RunUntil(() => { kNetwork.Update(); return EngineHost.Dump().Contains("GeOtherLogin") || EngineHost.Dump().Contains("其他"); }), EngineHost.Dump());
        kNetwork.Dispose();
    }
}
