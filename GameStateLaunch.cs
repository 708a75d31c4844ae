/*
 * Drives app launch: it checks the app version, updates assets if needed, then loads a fixed set
 * of asset bundles while reporting progress through broadcast events. Update ticks the asset,
 * bundle and scene loaders and the timer so those async steps advance. End closes the launch UI,
 * and Login follows.
 */
using AssetBundles;
using Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
/// <summary>
/// APP启动状态
/// </summary>
public class GameStateLaunch : GameStateBase
{
    private UILaunch m_kUILaunch;
    /// <summary>
    /// Bundles loaded at launch, in request order; empty names are skipped.
    /// </summary>
    List<String> m_kBundleList;
    public GameStateLaunch()
    {
        var kBundleList = new List<string>();
        kBundleList.Add("spineassets");
        kBundleList.Add("audio");
        kBundleList.Add("effect");
        kBundleList.Add("uiprefab");
        kBundleList.Add("DynUI_Achievement");
        kBundleList.Add("DynUI_ChatEmoji");
        kBundleList.Add("DynUI_Common");
        kBundleList.Add("DynUI_LotterySkillPool");
        kBundleList.Add("DynUI_PlayerPic");
        kBundleList.Add("DynUI_Utility");
        kBundleList.Add("DynUI_JiangHu");
        m_kBundleList = kBundleList;
        m_kCurrentState = GAME_STATE.Launch;
        m_kNextState = GAME_STATE.Login;
    }

    public override void Start()
    {
        TimerManager.Instance.Start();

        m_kUILaunch = new UILaunch();
        m_kUILaunch.Start();

        CheckUpdate();
        
    }

    /// <summary>
    /// A version needing a manual update stops here with a notice. Otherwise bundles load, after
    /// the asset check when assets need updating.
    /// </summary>
    void CheckUpdate()
    {
        UpdateVersionManager.Instance.CheckVersion((bool bNeedManualUpdate, bool bNeedUpdateAsset) =>
        {
            if (bNeedManualUpdate)
            {
                EventLib.Broadcast("CheckVersion", "需手动更新版本");
                return;
            }

            if (bNeedUpdateAsset)
            {
                UpdateAssetManager.Instance.CheckAsset(() =>
                {
                    LoadBundle();
                });
                return;
            }

            LoadBundle();
        });
    }

    public override void Update(float deltaTime, float unscaledDeltaTime)
    {
        UpdateAssetManager.Instance.Update(unscaledDeltaTime);
        if (m_kUILaunch != null)
        {
            m_kUILaunch.Update(unscaledDeltaTime);
        }
        AssetsBundleLoaderAsyncManager.Instance.Update();
        SceneLoaderAsyncManager.Instance.Update();
        TimerManager.Instance.Update(unscaledDeltaTime);
    }
    public override void End()
    {
        if (m_kUILaunch != null)
        {
            m_kUILaunch.End();
            m_kUILaunch = null;
        }
    }

    /// <summary>
    /// Started without being awaited, from the version callback. The manifest bundle and its
    /// AssetBundleManifest are loaded first and synchronously, then the listed bundles load
    /// asynchronously.
    /// </summary>
    private async Task LoadBundle()
    {
        if (m_kUILaunch != null)
        {
            m_kUILaunch.UpdateVersion();
        }
        EventLib.Broadcast("CheckVersion", "加载资源中");
        // 加载AssetBundleManifest文件
        BundleManager.Instance.LoadOneBundle("StreamingAssets");
        BundleManager.AssetBundleManifestObject = (AssetBundleManifest)BundleManager.Instance.LoadAsset("StreamingAssets", "AssetBundleManifest");

        // 等待所有包加载完毕
        List<Task> taskList = new List<Task>();
        foreach (var item in m_kBundleList)
        {
            if (!string.IsNullOrEmpty(item))
            {
                Task task = BundleManager.Instance.LoadOneBundleAsync(item);
                taskList.Add(task);
            }
        }

        // Polls every 100 ms and broadcasts the done and total counts, such as 7 of 11, until
        // every task completes. A faulted task also counts as complete.
        while (true)
        {
            bool bIsFinished = true;
            int progressCount = 0;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (!taskList[i].IsCompleted)
                {
                    bIsFinished = false;
                }
                else
                {
                    ++progressCount;
                }
            }

            EventLib.Broadcast("LoadBundle", "", progressCount, taskList.Count);
            if (bIsFinished)
            {
                break;
            }
            await Task.Delay(100);
        }
        EventLib.Broadcast("LoadBundleFinished", "资源加载完成...");
        LoggerLib.Info("资源加载完成...");
    }
}
