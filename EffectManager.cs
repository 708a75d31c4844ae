/*
 * Tracks temporary pooled effects and returns each to the object pool once its lifetime runs out.
 * Effects are fetched from the pool, parented and activated, then recorded in one shared list with
 * a remaining lifetime. Update counts those lifetimes down each frame, spawns a click effect on a
 * new press, and recycles and drops expired entries. The clear methods only zero lifetimes, so
 * removal always waits for the next Update call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;

public class EffectManager
{
    /// <summary>
    /// Shared by every method; each entry owns a pooled object that End or Update must hand back to
    /// the pool.
    /// </summary>
    private List<EffectInfo> m_kEffectList = new List<EffectInfo>();

    static private EffectManager _instance;
    /// <summary>
    /// Created on first access and kept for the rest of the run.
    /// </summary>
    static public EffectManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EffectManager();
            }
            return _instance;
        }
    }

    public void Start()
    {
        // Recycles anything still tracked so a restart begins with an empty list.
        End();
    }
    public void End()
    {
        //清空列表上的所有臨時特效
        for (int i = 0; i < m_kEffectList.Count; i++)
        {
            EffectInfo info = m_kEffectList[i];
            // 將集合物件返回池子
            ObjectPool.Instance.Recycle(info.m_kEffectPrefab);
        }
        m_kEffectList.Clear();
    }

    void CheckSpawnClickEffect()
    {
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0  && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            // Screen position is taken from the mouse and mapped through the UI camera with depth
            // 0.
            Vector3 pos = UIManager.m_kUICamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // Lasts 0.5 seconds and is hidden from the hierarchy so repeated clicks do not clutter
            // it.
            GameObject effect = SpawnChildEffect("Fx_ui_Click", UIManager.m_kCanvas.transform, 0.5f);
            effect.transform.position = pos;
            effect.hideFlags = HideFlags.HideInHierarchy;
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update(float dt)
    {
        CheckSpawnClickEffect();
        // dt is treated as milliseconds and lifetimes as seconds, so a 16 ms frame at time scale 1
        // removes 0.016 and a 0.5 lifetime ends after about 32 frames.
        dt *= Time.timeScale;
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count;)
        {
            info = m_kEffectList[i];
            // A lifetime of -1 marks an effect that never expires on its own.
            if (info.m_iAlicveTime == -1)
            {
                i++;
                continue;
            }
            info.m_iAlicveTime -= (dt / 1000.0f);
            if (info.m_iAlicveTime <= 0)
            {
                // 將集合物件返回池子
                ObjectPool.Instance.Recycle(info.m_kEffectPrefab);
                // The index is not advanced after removal, because the next entry has shifted into
                // slot i.
                m_kEffectList.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    public GameObject SpawnChildEffect(string name, Transform par, float dur = 2, string kTag = "")
    {
        GameObject eff = ObjectPool.Instance.Fetch(name, "effect");
        if (eff == null)
            return null;
        // Passing false keeps the prefab's local transform instead of its world placement.
        eff.transform.SetParent(par,false);

        RectTransform rect = eff.GetComponent<RectTransform>();
        if (rect != null)
            rect.anchoredPosition = Vector3.zero;

        eff.SetActive(true);

        m_kEffectList.Add(new EffectInfo(dur, eff, kTag));
        return eff;
    }

    public GameObject SpawnEffectHere(string name, Transform go, float dur = 2.0f, bool overlay = false)
    {
        if (!overlay)
        {
            EffectInfo info = null;
            for (int i = 0; i < m_kEffectList.Count; ++i)
            {
                info = m_kEffectList[i];
                // Without overlay, an effect of the same name at the same world position is reused
                // and its timer restarted instead of stacking a second copy.
                if (info.m_kName == name && info.m_kEffectPrefab.transform.position == go.transform.position)
                {
                    info.m_iAlicveTime = dur;
                    return info.m_kEffectPrefab;
                }
            }
        }
        // Spawned as a sibling of go, and copying go's local position puts it at the same spot.
        GameObject eff = SpawnChildEffect(name, go.parent, dur);
        if (eff == null)
            return null;
        eff.transform.localPosition = go.transform.localPosition;

        return eff;
    }
    public void ClearEffect(string name, Transform tran)
    {
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            info = m_kEffectList[i];
            if (info.m_kName == name && info.m_kEffectPrefab.transform.position == tran.position)
            {
                // Zero makes the next Update recycle it, even an entry that was set to -1.
                info.m_iAlicveTime = 0;
            }
        }
    }

    public void ClearEffect(GameObject go)
    {
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            info = m_kEffectList[i];
            if (info.m_kEffectPrefab == go)
            {
                info.m_iAlicveTime = 0;
            }
        }
    }

    public void ClearEffect(string name)
    {
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            info = m_kEffectList[i];
            if (info.m_kName == name)
            {
                info.m_iAlicveTime = 0;
            }
        }
    }

    public void ClearEffect()
    {
        for (int i = 0; i < m_kEffectList.Count; ++i) m_kEffectList[i].m_iAlicveTime = 0;
    }

    public void ClearEffect(Dictionary<GameObject, int> kEffectCacheDic)
    {
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            info = m_kEffectList[i];
            // Only the dictionary's keys are checked; its values are ignored.
            if (kEffectCacheDic.ContainsKey(info.m_kEffectPrefab))
            {
                info.m_iAlicveTime = 0;
            }
        }
    }

    public void ClearEffectByTag(string kTag)
    {
        EffectInfo info = null;
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            info = m_kEffectList[i];
            // Matches by suffix, so an empty kTag clears every entry.
            if (info.m_kTag.EndsWith(kTag))
            {
                info.m_iAlicveTime = 0;
            }
        }
    }
}
