/*
 * Caches loaded Unity asset bundles in a dictionary and hands out assets from them. Bundles enter
 * the cache through LoadOneBundle or LoadOneBundleAsync, both of which resolve the file with
 * GetBundlePath. LoadAsset only reads from the cache, so a bundle must be loaded before any of its
 * assets are requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AssetBundles;
using Common;
using UnityEngine;

/// <summary>
/// Keeps the loaded asset bundles by name and loads assets out of them. A bundle downloaded by
/// UpdateAssetManager into the persistent data folder is used before the one shipped in the
/// streaming assets.
/// </summary>
public class BundleManager
{
    private static BundleManager m_kInstance;
    public static BundleManager Instance
    {
        get
        {
            // Created on first access and never reset or replaced afterwards.
            if (m_kInstance == null)
            {
                m_kInstance = new BundleManager();
            }
            return m_kInstance;
        }
    }

    /// <summary> 所有资源包的依赖清单，启动时从"StreamingAssets"包中读出 </summary>
    public static AssetBundleManifest AssetBundleManifestObject;

    /// <summary>
    /// Keys are case-insensitive, so after "ui" is loaded, a request for "UI" counts as already
    /// loaded.
    /// </summary>
    private readonly Dictionary<string, AssetBundle> m_kBundleDict = new Dictionary<string, AssetBundle>(StringComparer.OrdinalIgnoreCase);

    /// <summary> 下载的资源包所在目录 </summary>
    public static string DownloadBundlePath
    {
        get { return Application.persistentDataPath + "/AssetBundles/"; }
    }

    public static string GetBundlePath(string kBundleName)
    {
        // Example: for "ui" this tries persistentDataPath + "/AssetBundles/ui" and, if that file
        // is absent, returns streamingAssetsPath + "/ui" without checking that it exists.
        string kPath = DownloadBundlePath + kBundleName;
        if (File.Exists(kPath))
        {
            return kPath;
        }
        return Application.streamingAssetsPath + "/" + kBundleName;
    }

    /// <summary> 同步加载一个资源包，已加载的不重复加载 </summary>
    public void LoadOneBundle(string kBundleName)
    {
        if (m_kBundleDict.ContainsKey(kBundleName))
        {
            return;
        }
        AssetBundle kBundle = AssetBundle.LoadFromFile(GetBundlePath(kBundleName));
        if (kBundle == null)
        {
            LoggerLib.Error("加载资源包失败:" + kBundleName);
            // A failed load is not cached, so a later call tries the file again.
            return;
        }
        m_kBundleDict.Add(kBundleName, kBundle);
    }

    /// <summary>
    /// 异步加载一个资源包；返回的Task在AssetsBundleLoaderAsyncManager.Update中加载完成时结束
    /// </summary>
    public Task LoadOneBundleAsync(string kBundleName)
    {
        // Only finished loads are in the dictionary, so two calls made before the first load
        // completes each start a load.
        if (m_kBundleDict.ContainsKey(kBundleName))
        {
            return Task.CompletedTask;
        }
        return AssetsBundleLoaderAsyncManager.Instance.LoadBundleAsync(GetBundlePath(kBundleName), (AssetBundle kBundle) =>
        {
            if (kBundle == null)
            {
                LoggerLib.Error("加载资源包失败:" + kBundleName);
                return;
            }
            // Indexer assignment overwrites an existing entry, whereas Add in LoadOneBundle throws
            // on a duplicate key.
            m_kBundleDict[kBundleName] = kBundle;
        });
    }

    /// <summary> 从已加载的资源包中取资源，包未加载或资源不存在时返回null </summary>
    public UnityEngine.Object LoadAsset(string kBundleName, string kAssetName)
    {
        AssetBundle kBundle;
        // Bundles are never loaded on demand here; the caller must have run one of the load
        // methods first.
        if (!m_kBundleDict.TryGetValue(kBundleName, out kBundle))
        {
            LoggerLib.Error(string.Format("资源包未加载:{0} ({1})", kBundleName, kAssetName));
            return null;
        }
        return kBundle.LoadAsset(kAssetName);
    }

    /// <summary> 按类型取资源，同一名字下有多种资源时（如图集中的图与精灵）用它 </summary>
    public T LoadAsset<T>(string kBundleName, string kAssetName) where T : UnityEngine.Object
    {
        AssetBundle kBundle;
        if (!m_kBundleDict.TryGetValue(kBundleName, out kBundle))
        {
            LoggerLib.Error(string.Format("资源包未加载:{0} ({1})", kBundleName, kAssetName));
            return null;
        }
        return kBundle.LoadAsset<T>(kAssetName);
    }
}
