using System;
using System.Collections;
using System.IO;
using Common;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Compares the local version with the resource server's. A version is Major.Minor.Build.Revision:
/// Major.Minor is the installed package (a difference needs a manual update), Build is the asset
/// bundles (a difference downloads them, UpdateAssetManager), Revision is the scripts (updated by
/// UpdateDllManager before the game starts). The local version is kept in the hotfix folder's
/// version.txt, and is the package's version until something is updated.
/// </summary>
public class UpdateVersionManager
{
    private static UpdateVersionManager m_kInstance;
    public static UpdateVersionManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new UpdateVersionManager();
            }
            return m_kInstance;
        }
    }

    /// <summary> 最近一次取到的线上版本 </summary>
    public Version m_kOnlineVersion;

    private static string LocalVersionPath
    {
        get { return PathHelper.AppHotfixResPath + "version.txt"; }
    }

    public static string ReadLocalVersion()
    {
        if (File.Exists(LocalVersionPath))
        {
            return File.ReadAllText(LocalVersionPath);
        }
        return Application.version;
    }

    public static void WriteLocalVersion(Version kVersion)
    {
        Directory.CreateDirectory(PathHelper.AppHotfixResPath);
        File.WriteAllText(LocalVersionPath, kVersion.ToString());
    }

    /// <summary> 安装包版本（Major.Minor）不同，需要手动下载新安装包 </summary>
    public static bool NeedManualUpdate(Version kLocalVersion, Version kOnlineVersion)
    {
        return kLocalVersion.Major != kOnlineVersion.Major || kLocalVersion.Minor != kOnlineVersion.Minor;
    }

    /// <summary> 资源版本（Build）不同，需要下载资源包 </summary>
    public static bool NeedUpdateAsset(Version kLocalVersion, Version kOnlineVersion)
    {
        return kLocalVersion.Build != kOnlineVersion.Build;
    }

    /// <summary>
    /// 检查版本，回调(是否需要手动更新, 是否需要更新资源)。
    /// 取不到线上版本时在启动界面上显示原因，3秒后再试。
    /// </summary>
    public void CheckVersion(Action<bool, bool> kCallback)
    {
        EventLib.Broadcast(UpdateManager_Events.CheckVersion, "检查版本中");
        App.Instance.StartCoroutine(RequestOnlineVersion((Version kOnlineVersion) =>
        {
            if (kOnlineVersion == null)
            {
                EventLib.Broadcast(UpdateManager_Events.CheckVersion, "获取服务器版本失败，请检查网络连接！");
                UtilsLib.InvokeDelay(() => { CheckVersion(kCallback); }, new WaitForSeconds(3));
                return;
            }

            m_kOnlineVersion = kOnlineVersion;
            Version kLocalVersion = new Version(ReadLocalVersion());
            kCallback(NeedManualUpdate(kLocalVersion, kOnlineVersion), NeedUpdateAsset(kLocalVersion, kOnlineVersion));
        }));
    }

    /// <summary>
    /// 连接服务器前确认本地版本仍是线上版本：一致时回调；线上已更新时提示并重启，
    /// 重启后的启动流程会下载新版本
    /// </summary>
    public static void CheckVersionMatchAsync(Action kCallback)
    {
        App.Instance.StartCoroutine(RequestOnlineVersion((Version kOnlineVersion) =>
        {
            if (kOnlineVersion == null)
            {
                // The server cannot be asked; the connection that follows finds out whether the
                // network is there.
                LoggerLib.Warn("获取服务器版本失败:" + NetWorkConfig.ServerVersionUrl);
                kCallback();
                return;
            }

            if (kOnlineVersion != new Version(ReadLocalVersion()))
            {
                // 重连每2秒重试一次：同一个新版本只提示、重启一次
                if (kOnlineVersion == Instance.m_kOnlineVersion)
                    return;
                Instance.m_kOnlineVersion = kOnlineVersion;
                LogTipsManager.Instance.AddTipsContent("发现新版本，即将重启游戏");
                Launch.OnApplicationRestart(2);
                return;
            }
            kCallback();
        }));
    }

    /// <summary> 取线上版本，失败时回调null </summary>
    private static IEnumerator RequestOnlineVersion(Action<Version> kCallback)
    {
        UnityWebRequest kRequest = UnityWebRequest.Get(NetWorkConfig.ServerVersionUrl);
        kRequest.SetRequestHeader("referer", NetWorkConfig.Referer);
        yield return kRequest.SendWebRequest();

        Version kOnlineVersion = null;
        if (kRequest.result == UnityWebRequest.Result.Success && kRequest.downloadHandler.text != "")
        {
            kOnlineVersion = new Version(kRequest.downloadHandler.text);
        }
        kRequest.Dispose();
        kCallback(kOnlineVersion);
    }
}
