/*
 * Downloads every bundle listed by the server, then records the new asset version. CheckAsset
 * starts the DownloadAsset coroutine, which fetches files.txt, then fetches and saves each bundle
 * in list order. It shares m_kAssetList, m_iCurrentIndex and m_kRequest with Update, so Update can
 * report the bundle in flight. Any failed request stops the coroutine with a message on the launch
 * screen, and kOnFinished is then never called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Common;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Downloads the asset bundles of a newer asset version (Build) from the resource server. The
/// server lists them in AssetBundles/files.txt under the platform's folder, one "name size" a
/// line; each is saved where BundleManager looks first, then the local version takes the online
/// Build. Update reports the bytes of the bundle being downloaded to the launch screen, which
/// sums the latest count of each bundle.
/// </summary>
public class UpdateAssetManager
{
    /// <summary>
    /// One entry of files.txt; m_iSize is the size the list states, not a measured length.
    /// </summary>
    private class AssetItem
    {
        public string m_kName;
        public long m_iSize;
    }

    private static UpdateAssetManager m_kInstance;
    public static UpdateAssetManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new UpdateAssetManager();
            }
            return m_kInstance;
        }
    }

    private List<AssetItem> m_kAssetList = new List<AssetItem>();
    /// <summary>
    /// Non-null only while a bundle download is under way; Update reads it to decide whether to
    /// report.
    /// </summary>
    private UnityWebRequest m_kRequest;
    private int m_iCurrentIndex;
    private long m_iTotalSize;

    private static string AssetServerUrl
    {
        get { return NetWorkConfig.PublishDataItem.ResServerUrl + "/" + BaseDefine.PlatformName + "/AssetBundles/"; }
    }

    /// <summary> 下载线上资源版本的资源包，完成后回调 </summary>
    public void CheckAsset(Action kOnFinished)
    {
        App.Instance.StartCoroutine(DownloadAsset(kOnFinished));
    }

    private IEnumerator DownloadAsset(Action kOnFinished)
    {
        EventLib.Broadcast(UpdateManager_Events.CheckResource, "检查资源中");
        UnityWebRequest kListRequest = UnityWebRequest.Get(AssetServerUrl + "files.txt");
        kListRequest.SetRequestHeader("referer", NetWorkConfig.Referer);
        yield return kListRequest.SendWebRequest();
        // On failure the callback is not invoked, so the launch flow waits here until something
        // else restarts it.
        if (kListRequest.result != UnityWebRequest.Result.Success)
        {
            LoggerLib.Error("获取资源列表失败:" + kListRequest.error);
            EventLib.Broadcast(UpdateManager_Events.CheckResource, "获取资源列表失败，请检查网络连接！");
            kListRequest.Dispose();
            yield break;
        }

        m_kAssetList.Clear();
        m_iTotalSize = 0;
        // Trim drops a trailing '\r' and spaces, and a line that is not exactly two parts is
        // skipped. For example, "ui.bundle 2048" gives name ui.bundle and size 2048, while a blank
        // line or "ui.bundle  2048" (two spaces, three parts) is ignored.
        foreach (string kLine in kListRequest.downloadHandler.text.Split('\n'))
        {
            string[] kParts = kLine.Trim().Split(' ');
            if (kParts.Length != 2)
            {
                continue;
            }
            AssetItem kItem = new AssetItem();
            kItem.m_kName = kParts[0];
            kItem.m_iSize = long.Parse(kParts[1]);
            m_kAssetList.Add(kItem);
            m_iTotalSize += kItem.m_iSize;
        }
        kListRequest.Dispose();

        // The loop variable is the field itself, so Update sees which entry is downloading.
        for (m_iCurrentIndex = 0; m_iCurrentIndex < m_kAssetList.Count; m_iCurrentIndex++)
        {
            AssetItem kItem = m_kAssetList[m_iCurrentIndex];
            m_kRequest = UnityWebRequest.Get(AssetServerUrl + kItem.m_kName);
            m_kRequest.SetRequestHeader("referer", NetWorkConfig.Referer);
            yield return m_kRequest.SendWebRequest();
            if (m_kRequest.result != UnityWebRequest.Result.Success)
            {
                LoggerLib.Error(string.Format("下载资源{0}失败:{1}", kItem.m_kName, m_kRequest.error));
                EventLib.Broadcast(UpdateManager_Events.CheckResource, "下载资源失败，请检查网络连接！");
                m_kRequest.Dispose();
                // Cleared before leaving, so Update stops reporting a dead request.
                m_kRequest = null;
                yield break;
            }

            Directory.CreateDirectory(BundleManager.DownloadBundlePath);
            File.WriteAllBytes(BundleManager.DownloadBundlePath + kItem.m_kName, m_kRequest.downloadHandler.data);
            m_kRequest.Dispose();
            m_kRequest = null;
            // Sends the listed size as the finished byte count, so the launch screen's sum for
            // this bundle reaches its full size.
            EventLib.Broadcast(UpdateManager_Events.DownloadProgress, kItem.m_kName, m_iCurrentIndex + 1, m_kAssetList.Count, kItem.m_iSize, m_iTotalSize);
        }

        // The scripts' revision stays as UpdateDllManager left it; only the asset version moves.
        Version kLocalVersion = new Version(UpdateVersionManager.ReadLocalVersion());
        Version kOnlineVersion = UpdateVersionManager.Instance.m_kOnlineVersion;
        UpdateVersionManager.WriteLocalVersion(new Version(kLocalVersion.Major, kLocalVersion.Minor, kOnlineVersion.Build, Math.Max(kLocalVersion.Revision, 0)));
        EventLib.Broadcast(UpdateManager_Events.DownloadFinished, "资源下载完成");
        kOnFinished();
    }

    /// <summary> 报告正在下载的资源包的进度 </summary>
    public void Update(float dt)
    {
        // isDone covers the gap before the coroutine resumes and clears m_kRequest, when the final
        // count has already been sent.
        if (m_kRequest == null || m_kRequest.isDone)
        {
            return;
        }
        AssetItem kItem = m_kAssetList[m_iCurrentIndex];
        EventLib.Broadcast(UpdateManager_Events.DownloadProgress, kItem.m_kName, m_iCurrentIndex + 1, m_kAssetList.Count,
            (long)m_kRequest.downloadedBytes, m_iTotalSize);
    }
}
