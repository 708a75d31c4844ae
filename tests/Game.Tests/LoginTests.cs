/*
 * Drives the client's login flow end to end through its screens, with the servers hosted in this
 * process and advanced by a component on the engine's frames. Each test builds a ServerHost from
 * loaded settings, with its account file in the engine's data folder. ServerRunner starts that
 * host on its first frame and updates it on every frame after. Tests type into and click named UI
 * elements, then poll with RunUntil until a screen opens or the engine dump contains a message,
 * passing the dump as the failure text. Some tests stop the in-process host and clear the runner's
 * host so GameSession's separately run servers answer instead.
 */
using System;
using System.IO;
using System.Threading;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;
using static GameSession;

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
        /// <summary>
        /// Host advanced each frame; while it is null, Update does nothing, which leaves the runner
        /// idle when a test switches to GameSession's own server process.
        /// </summary>
        public ServerHost m_kHost;
        /// <summary>
        /// Tracks whether Start has been called on the current host; Restart clears it so a
        /// replacement host is started once.
        /// </summary>
        bool m_bStarted;

        /// <summary>
        /// The new host is not started here but on the next Update, so Start and its first Update
        /// happen inside a frame.
        /// </summary>
        public void Restart(ServerHost kHost)
        {
            m_kHost = kHost;
            m_bStarted = false;
        }

        /// <summary>
        /// Start runs once per host, immediately before that host's first Update in the same frame.
        /// </summary>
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

    /// <summary>
    /// Readonly reference but mutable contents: tests change Version or AssetBundlesDir and then
    /// build a new ServerHost from it, so later hosts pick up the change.
    /// </summary>
    readonly ServerSettings m_kSettings;
    /// <summary>
    /// Not readonly because tests replace the host after stopping it; Dispose stops whichever host
    /// is current at the end.
    /// </summary>
    ServerHost m_kServers;
    readonly ServerRunner m_kRunner;
    readonly GameSession m_kGame = new GameSession();

    public LoginTests()
    {
        m_kSettings = ServerSettings.Load();
        m_kSettings.DataFile = Path.Combine(EngineHost.DataFolder, "accounts.json");
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner = new GameObject("Servers").AddComponent<ServerRunner>();
        // Assigned directly rather than through Restart; m_bStarted is still false, so the first
        // frame starts this host.
        m_kRunner.m_kHost = m_kServers;
    }

    public void Dispose()
    {
        m_kServers.Stop();
        UnityEngine.Object.DestroyImmediate(m_kRunner.gameObject);
        m_kGame.Dispose();
    }

    void StartApp()
    {
        // One frame first, so the servers listen before the game asks for the version.
        Frame(1f / 30f);
        m_kGame.StartApp();
    }

    /// <summary> Starts the game and waits for the login screen's name and password form. </summary>
    void OpenLogin()
    {
        StartApp();
        // Both conditions are needed: the name form being open and a login-server session
        // existing, so the Login click has a link to send on.
        Assert.True(RunUntil(() => IsOpen("UILoginUserName") && NetHelper.GetLoginServerSession() != null), EngineHost.Dump());
    }

    void Login(string kName, string kPassword)
    {
        // Fills both fields and clicks without waiting; every caller polls for the outcome itself.
        Type("UILoginUserName", "InputField_UserName", kName);
        Type("UILoginUserName", "InputField_Password", kPassword);
        Click("UILoginUserName", "Button_Login");
    }

    /// <summary> An account that has passed real-name authentication. </summary>
    Account AddAccount(string kName, string kPassword)
    {
        // Written straight into the host's store, not through the register screen; filling the
        // real-name fields means login does not stop at UIRealName, unlike the bare account in
        // RealNameAuthenticationAtLogin.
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
        // Requires both the Main state and an open main menu before returning.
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
        // Reading the password from the server's store shows the register request reached the
        // server and was saved.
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

        // The refusal is only visible as text in the dump; the stored password being unchanged
        // shows the existing account was not overwritten.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("用户名已存在")), EngineHost.Dump());
        Assert.Equal("secret12", m_kServers.m_kStore.GetAccount("taken01").Password);
        Assert.True(IsOpen("UILoginRegisterUserName"));
    }

    [Fact]
    public void ATooShortNameIsRefusedBeforeSending()
    {
        OpenLogin();
        // The two-character name is the case under test; the store is checked afterwards for any
        // account under it.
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
        // The area list is checked by the first configured area's server name appearing anywhere
        // in the dump.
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
        // Ten extra frames give a late area-select screen time to open before the test asserts
        // that it did not.
        RunFrames(10);
        Assert.False(IsOpen("UILoginAreaSelect"));
        Assert.True(IsOpen("UILoginUserName"));
    }

    [Fact]
    public void RealNameAuthenticationAtLogin()
    {
        // Added without real name or identity card, unlike AddAccount, so login is held at
        // UIRealName.
        m_kServers.m_kStore.AddAccount("player03", "secret12", ACCOUNT_TYPE.AtUsername);
        OpenLogin();
        Login("player03", "secret12");
        Assert.True(RunUntil(() => IsOpen("UIRealName")), EngineHost.Dump());

        Type("UIRealName", "InputField_RealName", "张三");
        Type("UIRealName", "InputField_Identify", "11010519491231002X");
        Click("UIRealName", "Button_Enter");

        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), EngineHost.Dump());
        // The identity card must be stored on the server and also held by the client's
        // UserManager.
        Assert.Equal("11010519491231002X", m_kServers.m_kStore.GetAccount("player03").IdentityCard);
        Assert.Equal("11010519491231002X", UserManager.Instance.IdentityCard);
    }

    [Fact]
    public void FirstLoginCreatesTheRoleAndOpensTheMainState()
    {
        // Here the servers run as their own process, as they are deployed.
        m_kServers.Stop();
        // The runner component stays but idles; m_kGame.EnterMain then works against its own
        // servers and Store.
        m_kRunner.m_kHost = null;
        // No account is added beforehand; afterwards the account and its role are read from
        // m_kGame.Store.
        m_kGame.EnterMain("player04", "secret12");

        Account kAccount = m_kGame.Store.GetAccount("player04");
        Role kRole = m_kGame.Store.GetRole(kAccount.RoleID);
        Assert.NotNull(kRole);
        Assert.Equal(kAccount.RoleID, UserManager.Instance.RoleLogicID);
        Assert.Equal(kRole.DetailedData.CharacterID, UserManager.Instance.CharacterID);
        Assert.True(UserManager.Instance.m_bIsInit);
    }

    [Fact]
    public void HeartbeatsKeepTheGameServersTime()
    {
        AddAccount("player05", "secret12");
        // A beat's reply may be on its way while the main state opens.
        long iServerTick = GameGateway.Tick;
        EnterMain("player05", "secret12");

        // Baseline taken after the main state opens, so the wait below only passes on a beat that
        // arrives later.
        long iLastBeat = UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime;
        // Heartbeats go every 3 s of frame time; the reply carries the server's clock.
        Assert.True(RunUntil(() => UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime != iLastBeat));
        // The beat time must lie between the gateway tick read before login and the tick now.
        Assert.InRange(UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime, iServerTick, GameGateway.Tick);
        Assert.False(NetManager.Instance.EnsureLossOfNetwork);
    }

    [Fact]
    public void ADroppedLinkShowsTheOutageAndReconnects()
    {
        Account kAccount = AddAccount("player06", "secret12");
        EnterMain("player06", "secret12");
        // Kept so that reconnection is proven by a different session ID, not only by the outage
        // flag clearing.
        long iOldSession = NetManager.Instance.m_iGameSessionID;

        m_kServers.Stop();
        Assert.True(RunUntil(() => IsOpen("UINetworkOutage"), 0.5f), EngineHost.Dump());

        // A fresh host from the same settings and account file; Restart makes the runner start it
        // on the next frame.
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner.Restart(m_kServers);
        Assert.True(RunUntil(() => !NetManager.Instance.EnsureLossOfNetwork && NetManager.Instance.m_iGameSessionID != iOldSession, 0.25f), EngineHost.Dump());
        Assert.False(IsOpen("UINetworkOutage"));
        Assert.Equal(GAME_STATE.Main, GameManager.Instance.CurrentGameState);
        // The client's new session ID must equal the one the new host recorded for the account.
        Assert.Equal(m_kServers.m_kStore.GetAccount("player06").GameSessionID, NetManager.Instance.m_iGameSessionID);
    }

    [Fact]
    public void ALoginFromElsewhereSendsTheFirstBackToTheLoginScreen()
    {
        Account kAccount = AddAccount("player07", "secret12");
        EnterMain("player07", "secret12");

        // Another device: the login server hands it a session, and it logs the role in.
        kAccount.LoginSessionID = m_kServers.m_kStore.NewSessionID();
        using OtherPlayer kOther = new OtherPlayer(kAccount.RoleID, kAccount.LoginSessionID);

        // The message first appears as text in the dump; the box is waited for separately.
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("账号被其他人登录")), EngineHost.Dump());
        // The old link is closed and its reconnect refused: the box leads back to the login screen.
        Assert.True(RunUntil(() => IsOpen("UICommon_MessageBox")), EngineHost.Dump());
        Click("UICommon_MessageBox", "Button_Enter");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Login && IsOpen("UILoginUserName")), EngineHost.Dump());
    }

    [Fact]
    public void ANewerVersionFoundOnReconnectRestartsTheGameOnce()
    {
        AddAccount("player10", "secret12");
        EnterMain("player10", "secret12");
        m_kServers.Stop();
        // The version is raised on the shared settings before the new host is built, so the
        // reconnect meets the newer version.
        m_kSettings.Version = "1.0.0.1";
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner.Restart(m_kServers);

        // The reconnect is retried every 2 s; the game restarts (its state ends) 2 s after the tip,
        // once: 6 s past the login screen that the restart opens, no other has come.
        int iRestarts = 0, iFrames = 0;
        GAME_STATE kLast = GAME_STATE.Main;
        Assert.True(RunUntil(() =>
        {
            // Counts each change into GAME_STATE.None from any other state; kLast starts at Main
            // so the first frame is compared correctly.
            if (kLast != GAME_STATE.None && GameManager.Instance.CurrentGameState == GAME_STATE.None) iRestarts++;
            kLast = GameManager.Instance.CurrentGameState;
            // && short-circuits, so iFrames only counts polls while the login screen is open; the
            // 61st such poll ends the wait.
            return IsOpen("UILoginUserName") && ++iFrames > 60;
        }, 0.1f), EngineHost.Dump());
        Assert.Equal(1, iRestarts);
        // The local version file now holds the version the new host served.
        Assert.Equal("1.0.0.1", UpdateVersionManager.ReadLocalVersion());
        Assert.Equal(GAME_STATE.Login, GameManager.Instance.CurrentGameState);
    }

    [Fact]
    public void ARaisedBuildDownloadsTheServedBundlesBeforeTheLogin()
    {
        m_kSettings.Version = "1.0.1.0";
        m_kSettings.AssetBundlesDir = Path.Combine(EngineHost.DataFolder, "served");
        Directory.CreateDirectory(m_kSettings.AssetBundlesDir);
        // The served bundle is written before the host is built from these settings.
        File.WriteAllText(Path.Combine(m_kSettings.AssetBundlesDir, "uiprefab"), "new ui");
        m_kServers = new ServerHost(m_kSettings);
        m_kRunner.Restart(m_kServers);

        OpenLogin();
        // OpenLogin returning means the login form is up; by then the client's bundle file must
        // already hold the served content.
        Assert.Equal("new ui", File.ReadAllText(BundleManager.GetBundlePath("uiprefab")));
        Assert.Equal("1.0.1.0", UpdateVersionManager.ReadLocalVersion());
    }

    [Fact]
    public void AnotherAccountAndThenTheFirstAgainLogInOnTheSameServers()
    {
        // The servers run as their own process, all three logins long.
        m_kServers.Stop();
        m_kRunner.m_kHost = null;
        m_kGame.EnterMain("player08", "secret12");
        m_kGame.EndApp();
        m_kGame.EnterMain("player09", "secret12");
        Assert.Equal(m_kGame.Store.GetAccount("player09").RoleID, UserManager.Instance.RoleLogicID);
        m_kGame.EndApp();
        m_kGame.EnterMain("player08", "secret12");
        Assert.Equal(m_kGame.Store.GetAccount("player08").RoleID, UserManager.Instance.RoleLogicID);
        // Exactly one log line begins with "servers:" across all three logins.
        Assert.Single(m_kGame.ServerLog.Split('\n'), l => l.StartsWith("servers:"));
    }
}
