using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of GameObjects made from the prefabs of the asset bundles, one queue per prefab name.
/// A recycled object is kept inactive under the pool's root until fetched again. (Common.ObjectPool
/// is the pool of the network library's Disposer objects.)
/// </summary>
public class ObjectPool
{
    private static ObjectPool m_kInstance;
    public static ObjectPool Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new ObjectPool();
            }
            return m_kInstance;
        }
    }

    private readonly Dictionary<string, Queue<GameObject>> m_kPoolDict = new Dictionary<string, Queue<GameObject>>();
    private GameObject m_kPoolRoot;

    private ObjectPool()
    {
        m_kPoolRoot = new GameObject("ObjectPool");
        m_kPoolRoot.SetActive(false);
        Object.DontDestroyOnLoad(m_kPoolRoot);
    }

    /// <summary>
    /// 取出一个对象：池中有则复用，没有则从资源包kBundleName加载预制体kName并实例化。
    /// 预制体找不到时返回null。取出的对象已激活，没有父节点。
    /// </summary>
    public GameObject Fetch(string kName, string kBundleName = "uiprefab")
    {
        Queue<GameObject> kQueue;
        if (m_kPoolDict.TryGetValue(kName, out kQueue))
        {
            while (kQueue.Count > 0)
            {
                GameObject kPooled = kQueue.Dequeue();
                // An object destroyed while pooled (e.g. with its old parent) is skipped.
                if (kPooled == null)
                {
                    continue;
                }
                kPooled.transform.SetParent(null, false);
                kPooled.SetActive(true);
                return kPooled;
            }
        }

        GameObject kPrefab = BundleManager.Instance.LoadAsset(kBundleName, kName) as GameObject;
        if (kPrefab == null)
        {
            return null;
        }
        GameObject kObject = Object.Instantiate(kPrefab);
        // The pool's queues are keyed by name, so the clone keeps the prefab's name.
        kObject.name = kName;
        kObject.SetActive(true);
        return kObject;
    }

    /// <summary> 取出并把缩放设为fScale </summary>
    public GameObject Fetch(string kName, string kBundleName, float fScale)
    {
        GameObject kObject = Fetch(kName, kBundleName);
        if (kObject != null)
        {
            kObject.transform.localScale = Vector3.one * fScale;
        }
        return kObject;
    }

    /// <summary> 回收：隐藏并挂到对象池下，等待下次Fetch同名对象 </summary>
    public void Recycle(GameObject kObject)
    {
        Queue<GameObject> kQueue;
        if (!m_kPoolDict.TryGetValue(kObject.name, out kQueue))
        {
            kQueue = new Queue<GameObject>();
            m_kPoolDict.Add(kObject.name, kQueue);
        }
        kObject.SetActive(false);
        kObject.transform.SetParent(m_kPoolRoot.transform, false);
        kQueue.Enqueue(kObject);
    }
}
