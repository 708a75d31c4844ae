using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Names the objects of a prefab that its script works with. Get returns the object registered
/// under the key, and otherwise the child of that name, which it registers: as with a prefab's
/// references, the same object is found again after the script has moved it elsewhere (e.g. the
/// fight screen's panels, which the line-up screen borrows).
/// </summary>
public class ReferenceCollector : MonoBehaviour
{
    /// <summary> 预制体中登记的引用 </summary>
    public Dictionary<string, Object> m_kReferenceDict = new Dictionary<string, Object>();

    public T Get<T>(string kKey) where T : class
    {
        Object kObject;
        if (m_kReferenceDict.TryGetValue(kKey, out kObject))
        {
            return kObject as T;
        }

        Transform kChild = transform.Find(kKey);
        if (kChild == null)
        {
            return null;
        }
        m_kReferenceDict[kKey] = kChild.gameObject;
        return kChild.gameObject as T;
    }

    public GameObject Get(string kKey)
    {
        return Get<GameObject>(kKey);
    }
}
