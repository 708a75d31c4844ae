using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Common;
using Protocol;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as a player runs it: the client started from App in this process, in frames as the
/// engine runs them, against the stand-in servers (stubs/Servers) run as their own process, so that
/// they share none of the client's statics. The helpers find, click and type in the open screens.
/// </summary>
public class GameSession : IDisposable
{
    readonly string m_kFolder;
    readonly string m_kDataFile;
    readonly StringBuilder m_kServerLog = new StringBuilder();
    Process m_kServers;
    GameObject m_kApp;

    public GameSession()
    {
        m_kFolder = Path.Combine(Path.GetTempPath(), "GameSession_" + Guid.NewGuid().ToString("N"));
        EngineHost.DataFolder = m_kFolder;
        m_kDataFile = Path.Combine(m_kFolder, "accounts.json");
    }

    /// <summary> The servers' account store as its data file holds it now; Save writes it back. </summary>
    public AccountStore Store
    {
        get { return new AccountStore(m_kDataFile); }
    }

    /// <summary> Starts the servers' process on the data file and waits until they listen. </summary>
    public void StartServers()
    {
        ManualResetEventSlim kReady = new ManualResetEventSlim();
        ProcessStartInfo kInfo = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        kInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Servers.dll"));
        kInfo.ArgumentList.Add(m_kDataFile);
        m_kServers = new Process { StartInfo = kInfo };
        m_kServers.OutputDataReceived += (s, e) =>
        {
            lock (m_kServerLog) m_kServerLog.AppendLine(e.Data);
            if (e.Data != null && e.Data.StartsWith("servers:")) kReady.Set();
        };
        m_kServers.ErrorDataReceived += (s, e) => { lock (m_kServerLog) m_kServerLog.AppendLine(e.Data); };
        m_kServers.Start();
        m_kServers.BeginOutputReadLine();
        m_kServers.BeginErrorReadLine();
        Assert.True(kReady.Wait(TimeSpan.FromSeconds(30)), ServerLog);
    }

    public void StopServers()
    {
        if (m_kServers == null)
            return;
        m_kServers.StandardInput.WriteLine("quit");
        if (!m_kServers.WaitForExit(10000))
            m_kServers.Kill(true);
        m_kServers.Dispose();
        m_kServers = null;
    }

    /// <summary> A line on the servers' console (see GameGateway.OnCommand). </summary>
    public void ServerCommand(string kLine)
    {
        m_kServers.StandardInput.WriteLine(kLine);
    }

    public string ServerLog
    {
        get { lock (m_kServerLog) return m_kServerLog.ToString(); }
    }

    public void StartApp()
    {
        m_kApp = new GameObject("App");
        m_kApp.AddComponent<App>();
    }

    /// <summary>
    /// Adds a real-named account if the store has none of that name, starts the servers and the
    /// game, logs in, chooses the first area and waits for the main menu. Running servers read their
    /// data file only at start, so to them a new account is registered through the game instead.
    /// </summary>
    public void EnterMain(string kName, string kPassword)
    {
        AccountStore kStore = Store;
        bool bRegister = m_kServers != null && kStore.GetAccount(kName) == null;
        if (kStore.GetAccount(kName) == null && !bRegister)
        {
            Account kAccount = kStore.AddAccount(kName, kPassword, ACCOUNT_TYPE.AtUsername);
            kAccount.RealName = "张三";
            kAccount.IdentityCard = "11010519491231002X";
            kStore.Save();
        }
        if (m_kServers == null)
            StartServers();
        StartApp();
        Assert.True(RunUntil(() => IsOpen("UILoginUserName") && NetHelper.GetLoginServerSession() != null), EngineHost.Dump());
        if (bRegister)
        {
            Click("UILoginUserName", "Button_Register");
            Assert.True(RunUntil(() => IsOpen("UILoginRegisterUserName")), EngineHost.Dump());
            Type("UILoginRegisterUserName", "InputField_UserName", kName);
            Type("UILoginRegisterUserName", "InputField_Password", kPassword);
            Type("UILoginRegisterUserName", "InputField_Password2", kPassword);
            Click("UILoginRegisterUserName", "Button_Register");
            Assert.True(RunUntil(() => IsOpen("UIRealName")), EngineHost.Dump());
            Type("UIRealName", "InputField_RealName", "张三");
            Type("UIRealName", "InputField_Identify", "11010519491231002X");
            Click("UIRealName", "Button_Enter");
        }
        else
        {
            Type("UILoginUserName", "InputField_UserName", kName);
            Type("UILoginUserName", "InputField_Password", kPassword);
            Click("UILoginUserName", "Button_Login");
        }
        Assert.True(RunUntil(() => IsOpen("UILoginAreaSelect")), EngineHost.Dump());
        Click("UILoginAreaSelect", "Button_Login");
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Main && IsOpen("UIMainMenu")), EngineHost.Dump() + ServerLog);
    }

    /// <summary> Ends the game as the engine would and stops the servers. </summary>
    public void Dispose()
    {
        EndApp();
        StopServers();
    }

    /// <summary> The client's managers end and its screens go, as when the program quits. </summary>
    public void EndApp()
    {
        GameManager.Instance.End();
        NetManager.Instance.End();
        // The screens end, so that none of them still listens to the static events (a later
        // test's fight would reach them); then they go with the App object.
        foreach (UIBase kUI in new System.Collections.Generic.List<UIBase>(UIManager.Instance.UIDict.Values))
        {
            if (kUI.m_bDestory) continue;
            try { kUI.End(); }
            catch (Exception e) { UnityEngine.Debug.LogException(e); }
            kUI.m_bDestory = true;
        }
        UIManager.Instance.UIDict.Clear();
        if (m_kApp != null) UnityEngine.Object.DestroyImmediate(m_kApp);
        m_kApp = null;
        // The objects pooled for reuse go too (a screen recycled there keeps what was done to it,
        // e.g. a guide's hidden buttons or moved slots): screens fetched later are made anew.
        GameObject kPoolRoot = (GameObject)typeof(ObjectPool).GetField("m_kPoolRoot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ObjectPool.Instance);
        for (int i = kPoolRoot.transform.childCount - 1; i >= 0; --i)
            UnityEngine.Object.DestroyImmediate(kPoolRoot.transform.GetChild(i).gameObject);
    }

    /// <summary>
    /// One frame as the engine runs it: with no context of the test runner's, so that what the
    /// scripts await resumes on the frame loop (the engine's own context).
    /// </summary>
    public static void Frame(float kDelta)
    {
        SynchronizationContext.SetSynchronizationContext(null);
        EngineHost.Frame(kDelta);
    }

    /// <summary> Runs frames of kDelta seconds until the check passes; false after 15 s. </summary>
    public static bool RunUntil(Func<bool> kCheck, float kDelta = 1f / 30f)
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

    public static void RunFrames(int iCount, float kDelta = 1f / 30f)
    {
        for (int i = 0; i < iCount; i++)
        {
            Frame(kDelta);
            Thread.Sleep(2);
        }
    }

    /// <summary> The scene path of kChild inside the open screen kUI, or null. </summary>
    public static string PathOf(string kUI, string kChild)
    {
        Transform kScreen = Find(GameObject.Find("App/Canvas").transform, kUI);
        Transform kTarget = kScreen == null ? null : Find(kScreen, kChild);
        if (kTarget == null) return null;
        string kPath = kTarget.name;
        for (Transform t = kTarget.parent; t != null; t = t.parent)
            kPath = t.name + "/" + kPath;
        return kPath;
    }

    /// <summary> The first active child named kName under kParent, depth first. </summary>
    public static Transform Find(Transform kParent, string kName)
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

    public static bool IsOpen(string kUI)
    {
        GameObject kCanvas = GameObject.Find("App/Canvas");
        return kCanvas != null && Find(kCanvas.transform, kUI) != null;
    }

    public static void Type(string kUI, string kChild, string kText)
    {
        SynchronizationContext.SetSynchronizationContext(null);
        Assert.True(EngineHost.Type(PathOf(kUI, kChild), kText), kUI + "/" + kChild);
    }

    public static void Click(string kUI, string kChild)
    {
        SynchronizationContext.SetSynchronizationContext(null);
        Assert.True(EngineHost.Click(PathOf(kUI, kChild)), kUI + "/" + kChild);
    }

    /// <summary>
    /// Clicks kChild of the row that shows kText, in the open screen kUI: the row is the nearest
    /// one above the active Text showing kText that is itself named kChild or holds an active
    /// kChild (for lists whose rows all have the same names, where a path names the first row).
    /// </summary>
    public static void Click(string kUI, string kChild, string kText)
    {
        Transform kScreen = Find(GameObject.Find("App/Canvas").transform, kUI);
        Transform kTarget = null;
        UnityEngine.UI.Text kLabel = kScreen == null ? null : Array.Find(kScreen.GetComponentsInChildren<UnityEngine.UI.Text>(), l => l.text == kText);
        for (Transform t = kLabel == null ? null : kLabel.transform; t != null && kTarget == null && t != kScreen.parent; t = t.parent)
            kTarget = t.name == kChild ? t : Find(t, kChild);
        Assert.True(kTarget != null, kUI + "/" + kChild + " \"" + kText + "\"");
        // The path is made to name this row alone while it is clicked.
        string kName = kTarget.name;
        kTarget.name = kName + " (clicked)";
        string kPath = kTarget.name;
        for (Transform t = kTarget.parent; t != null; t = t.parent)
            kPath = t.name + "/" + kPath;
        SynchronizationContext.SetSynchronizationContext(null);
        bool bClicked = EngineHost.Click(kPath);
        kTarget.name = kName;
        Assert.True(bClicked, kPath);
    }

    /// <summary> A finger on kChild of the open screen kUI, down in the next frame and lifted in the one after. </summary>
    public static void Tap(string kUI, string kChild)
    {
        Assert.True(EngineHost.Touch(PathOf(kUI, kChild)), kUI + "/" + kChild);
    }
}
