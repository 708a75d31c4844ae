using System;
using System.Collections.Generic;
using Common;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Opens, updates and closes the screens. Each UI_LAYOUT has its own parent under the launch
/// scene's canvas, "Root_" and the layout's number (Root_0 holds the launch screen); a screen is
/// put under the parent of its layout, so later screens of a layout lie over the earlier ones.
/// </summary>
public class UIManager
{
    private static UIManager m_kInstance;
    public static UIManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new UIManager();
            }
            return m_kInstance;
        }
    }

    public static GameObject m_kCanvas;
    public static Camera m_kUICamera;

    /// <summary> 所有打开的界面，按打开顺序编号 </summary>
    public Dictionary<int, UIBase> UIDict = new Dictionary<int, UIBase>();

    private int m_iUIIndex = 0;
    private readonly Dictionary<UI_LAYOUT, Transform> m_kLayoutRootDict = new Dictionary<UI_LAYOUT, Transform>();

    /// <summary> 找到启动场景中的画布、界面相机与每一层的父节点 </summary>
    public void Start()
    {
        m_kCanvas = GameObject.Find("App/Canvas");
        m_kUICamera = GameObject.Find("App/UICamera").GetComponent<Camera>();

        m_kLayoutRootDict.Clear();
        foreach (UI_LAYOUT kLayout in Enum.GetValues(typeof(UI_LAYOUT)))
        {
            m_kLayoutRootDict.Add(kLayout, m_kCanvas.transform.Find("Root_" + (int)kLayout));
        }
    }

    /// <summary> kLayout层界面的父节点 </summary>
    public Transform GetLayoutRoot(UI_LAYOUT kLayout)
    {
        return m_kLayoutRootDict[kLayout];
    }

    /// <summary> 更新所有界面，已经关闭的界面从列表中移除；手指按下与抬起时广播手指下的物体名 </summary>
    public void Update(float dt)
    {
        if (Input.GetMouseButtonDown(0))
            EventLib.Broadcast(UIManager_Event.TouchInput_Down, GetTouchNames());
        if (Input.GetMouseButtonUp(0))
            EventLib.Broadcast(UIManager_Event.TouchInput_Up, GetTouchNames());
        foreach (var kPair in new List<KeyValuePair<int, UIBase>>(UIDict))
        {
            if (kPair.Value.m_bDestory)
            {
                UIDict.Remove(kPair.Key);
                continue;
            }
            kPair.Value.Update(dt);
        }
    }

    /// <summary> 手指下的界面物体名，最上面的在前 </summary>
    List<string> GetTouchNames()
    {
        List<RaycastResult> kResults = new List<RaycastResult>();
        EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = Input.mousePosition }, kResults);
        List<string> kNames = new List<string>();
        foreach (RaycastResult kResult in kResults)
            kNames.Add(kResult.gameObject.name);
        return kNames;
    }

    /// <summary>
    /// 打开一个界面：从对象池取出与类名同名的预制体，挂到kLayout层下，以p调用Start
    /// </summary>
    public T CreateUI<T>(UI_LAYOUT kLayout = UI_LAYOUT.Normal, params object[] p) where T : UIBase, new()
    {
        T kUI = new T();
        Transform kParentTrans = GetLayoutRoot(kLayout);
        kUI.Creator(typeof(T).Name, kParentTrans, kLayout);
        UIDict.Add(++m_iUIIndex, kUI);
        kUI.Start(p);

        // Screens under the same parent recount which of them is on top.
        EventLib.Broadcast(UIManager_Event.Creator_UI, kParentTrans, kUI, kLayout);
        return kUI;
    }

    /// <summary> 打开一个只能有一份的界面：已打开的同类界面先关闭 </summary>
    public T CreateSingleUI<T>(UI_LAYOUT kLayout = UI_LAYOUT.Normal, params object[] p) where T : UIBase, new()
    {
        T kOld = GetSingleUI<T>();
        while (kOld != null)
        {
            kOld.End();
            kOld = GetSingleUI<T>();
        }
        return CreateUI<T>(kLayout, p);
    }

    /// <summary> 取一个打开着的T界面，没有时返回null </summary>
    public T GetSingleUI<T>() where T : UIBase
    {
        foreach (var kPair in UIDict)
        {
            T kUI = kPair.Value as T;
            if (kUI != null && !kUI.m_bDestory)
            {
                return kUI;
            }
        }
        return null;
    }

    /// <summary>
    /// 关闭所有界面，类名在kKeepNames中的除外
    /// </summary>
    public void TryClear(params string[] kKeepNames)
    {
        foreach (var kPair in new List<KeyValuePair<int, UIBase>>(UIDict))
        {
            UIBase kUI = kPair.Value;
            if (kKeepNames != null && Array.IndexOf(kKeepNames, kUI.GetType().Name) >= 0)
            {
                continue;
            }
            if (!kUI.m_bDestory)
            {
                kUI.End();
            }
            UIDict.Remove(kPair.Key);
        }
    }

    /// <summary> 把kParent的子物体回收到对象池，保留前iKeepCount个 </summary>
    public static void ClearChildren(GameObject kParent, int iKeepCount = 0)
    {
        // Recycle takes the child off its parent, so the last child is taken each time.
        while (kParent.transform.childCount > iKeepCount)
        {
            ObjectPool.Instance.Recycle(kParent.transform.GetChild(kParent.transform.childCount - 1).gameObject);
        }
    }

    /// <summary> 同ClearChildren，先清掉子物体上按钮的监听，免得复用时带着旧的回调 </summary>
    public static void ClearButtonChildren(GameObject kParent, int iKeepCount = 0)
    {
        while (kParent.transform.childCount > iKeepCount)
        {
            GameObject kChild = kParent.transform.GetChild(kParent.transform.childCount - 1).gameObject;
            foreach (Button kButton in kChild.GetComponentsInChildren<Button>(true))
            {
                kButton.onClick.RemoveAllListeners();
            }
            ObjectPool.Instance.Recycle(kChild);
        }
    }

    public Sprite GetImageSprite(string kSpriteName, string kAtlasName)
    {
        return BundleManager.Instance.LoadAsset<Sprite>(kAtlasName, kSpriteName);
    }

    public SkeletonDataAsset GetSkeletonDataAsset(string kSkeletonDataName, string kBundleName)
    {
        return BundleManager.Instance.LoadAsset<SkeletonDataAsset>(kBundleName, kSkeletonDataName);
    }
}
