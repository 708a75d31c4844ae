/*
 * Runs the game's start-up end to end. Each test points EngineHost at a new temp data folder and
 * may start a local HTTP listener for the resource server. It then adds App to a new GameObject
 * and runs frames until the scene dump or GameManager's state shows the expected result. The
 * listener answers the version path with m_kVersion and Hotfix.dll or Hotfix.pdb with m_kHotfix,
 * and anything else with 404. Dispose ends the GameManager, destroys App and closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The start as the engine runs it: the App GameObject, frames, and the resource server's answers
/// at NetWorkConfig's addresses (a plain HTTP listener here).
/// </summary>
[Collection("Engine")]
public class StartTests : IDisposable
{
    HttpListener m_kServer;
    string m_kVersion;
    /// <summary>
    /// Setting this to null before StartServer makes every hotfix request get a 404.
    /// </summary>
    byte[] m_kHotfix = Encoding.ASCII.GetBytes("hotfix");
    GameObject m_kApp;

    public StartTests()
    {
        // A fresh folder per test keeps one test's local version and downloaded hotfix from being
        // seen by the next.
        EngineHost.DataFolder = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"));
    }

    void StartServer(string kVersion)
    {
        m_kVersion = kVersion;
        m_kServer = new HttpListener();
        // Only the scheme, host and port of the version URL are kept, with path "/", so the hotfix
        // paths on the same host reach this listener too.
        m_kServer.Prefixes.Add(new Uri(new Uri(NetWorkConfig.ServerVersionUrl), "/").ToString());
        m_kServer.Start();
        new Thread(() =>
        {
            while (m_kServer.IsListening)
            {
                // The listener may close between the check and the call, and a client may hang up
                // before its answer is written: either ends this server's work, not the test run.
                try
                {
                    HttpListenerContext kContext = m_kServer.GetContext();
                    string kPath = kContext.Request.Url.AbsolutePath;
                    // The version path is matched exactly, and hotfix files only by their name at
                    // the end of the path.
                    byte[] kBody = kPath == new Uri(NetWorkConfig.ServerVersionUrl).AbsolutePath ? Encoding.ASCII.GetBytes(m_kVersion)
                        : kPath.EndsWith("/Hotfix.dll") || kPath.EndsWith("/Hotfix.pdb") ? m_kHotfix : null;
                    kContext.Response.StatusCode = kBody == null ? 404 : 200;
                    // A 404 still gets an empty body written before the response is closed.
                    kContext.Response.OutputStream.Write(kBody ?? new byte[0]);
                    kContext.Response.Close();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    // Errors while the listener is still open skip that request and keep serving.
                    if (!m_kServer.IsListening) return;
                }
            }
        }) { IsBackground = true }.Start();
    }

    void StartApp()
    {
        m_kApp = new GameObject("App");
        m_kApp.AddComponent<App>();
    }

    /// <summary> Runs frames until the check passes, false after 10 s. </summary>
    static bool RunUntil(Func<bool> kCheck)
    {
        // The deadline is wall-clock time, while each frame advances the game by 1/30 s. The 5 ms
        // sleep lets the listener thread answer between frames.
        DateTime kEnd = DateTime.Now.AddSeconds(10);
        while (DateTime.Now < kEnd)
        {
            EngineHost.Frame(1f / 30f);
            if (kCheck()) return true;
            Thread.Sleep(5);
        }
        return false;
    }

    public void Dispose()
    {
        GameManager.Instance.End();
        if (m_kApp != null) UnityEngine.Object.DestroyImmediate(m_kApp);
        if (m_kServer != null) m_kServer.Close();
    }

    [Fact]
    public void StartShowsTheLocalVersionAndLoadsTheBundlesWithProgress()
    {
        StartServer("1.0.0.0");
        StartApp();

        Assert.True(RunUntil(() => EngineHost.Dump().Contains("Text_Disc \"资源加载完成...\"")));
        Assert.Contains("Text_Version \"1.0.0.0\"", EngineHost.Dump());
        Assert.Equal(GAME_STATE.Launch, GameManager.Instance.CurrentGameState);
    }

    [Fact]
    public void NewerOnlineRevisionDownloadsHotfixAndWritesTheLocalVersion()
    {
        StartServer("1.0.0.7");
        StartApp();

        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Launch));
        Assert.Equal(m_kHotfix, File.ReadAllBytes(PathHelper.AppHotfixResPath + "Hotfix.dll"));
        Assert.Equal("1.0.0.7", UpdateVersionManager.ReadLocalVersion());
    }

    [Fact]
    public void AHotfixTheServerLacksKeepsTheLocalVersionAndSaysSo()
    {
        // The server offers a newer version here, but its hotfix cannot be downloaded.
        m_kHotfix = null;
        StartServer("1.0.0.7");
        StartApp();

        Assert.True(RunUntil(() => EngineHost.Dump().Contains("获取服务器信息失败，请检查网络连接！")));
        Assert.Equal("1.0.0.0", UpdateVersionManager.ReadLocalVersion());
    }

    [Fact]
    public void WithoutTheServerTheMessageBoxSaysSoAndRetryChecksAgain()
    {
        StartApp();
        string kBox = "App/Canvas/Root_0/UILaunch/UICommon_MessageBox";
        Assert.True(RunUntil(() => EngineHost.Dump().Contains("获取服务器版本失败，请检查网络连接！")));
        Assert.Equal(GAME_STATE.None, GameManager.Instance.CurrentGameState);

        // The server only starts after the failure message, so it is the Retry click that reaches
        // it.
        StartServer("1.0.0.0");
        Assert.True(EngineHost.Click(kBox + "/Button_Retry"));
        Assert.True(RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Launch));
    }
}
