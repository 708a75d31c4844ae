/*
 * Queues asset bundle loads from file and finishes them by polling. LoadBundleAsync starts the
 * load and returns a task. Each later Update call hands every finished bundle to its callback and
 * then to the task. A task stays pending until some Update call finds its request done.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// Drives the asynchronous asset bundle loads: each frame's Update finishes the loads that are
    /// done, calls their callbacks and completes their tasks, on the main thread.
    /// </summary>
    public class AssetsBundleLoaderAsyncManager
    {
        private class LoadingItem
        {
            public AssetBundleCreateRequest m_kRequest;
            public Action<AssetBundle> m_kCallback;
            public TaskCompletionSource<AssetBundle> m_kTaskSource;
        }

        private static AssetsBundleLoaderAsyncManager m_kInstance;
        public static AssetsBundleLoaderAsyncManager Instance
        {
            get
            {
                if (m_kInstance == null)
                {
                    m_kInstance = new AssetsBundleLoaderAsyncManager();
                }
                return m_kInstance;
            }
        }

        /// <summary>
        /// Pending loads in the order they were started; Update removes each one once its request
        /// is done.
        /// </summary>
        private readonly List<LoadingItem> m_kLoadingList = new List<LoadingItem>();

        public Task<AssetBundle> LoadBundleAsync(string kPath, Action<AssetBundle> kCallback)
        {
            LoadingItem kItem = new LoadingItem();
            kItem.m_kRequest = AssetBundle.LoadFromFileAsync(kPath);
            kItem.m_kCallback = kCallback;
            kItem.m_kTaskSource = new TaskCompletionSource<AssetBundle>();
            m_kLoadingList.Add(kItem);
            return kItem.m_kTaskSource.Task;
        }

        public void Update()
        {
            // The index moves only past unfinished loads, because RemoveAt shifts the next item
            // into slot i.
            for (int i = 0; i < m_kLoadingList.Count;)
            {
                LoadingItem kItem = m_kLoadingList[i];
                if (!kItem.m_kRequest.isDone)
                {
                    i++;
                    continue;
                }
                m_kLoadingList.RemoveAt(i);
                // The callback runs first and must be non-null. It and the task get the same
                // bundle, which Unity leaves null when the file can't be loaded.
                kItem.m_kCallback(kItem.m_kRequest.assetBundle);
                kItem.m_kTaskSource.SetResult(kItem.m_kRequest.assetBundle);
            }
        }
    }
}
