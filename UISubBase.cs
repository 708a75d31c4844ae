/*
 * Serves as the base for pooled sub-widgets. Creator either fetches an object from the pool by
 * prefab name or adopts a given GameObject, and caches its ReferenceCollector. End marks the
 * widget destroyed and returns its object to the pool. Most members that touch m_kUIObject need
 * Creator to have run first, and ShowOrHide, UpdateTransfromPos and SetParentAndInit return early
 * when there is no object.
 */
using UnityEngine;

public class UISubBase
{
    public UIBase m_kParUi;
    protected GameObject m_kUIObject;
    protected ReferenceCollector m_kRcScript;
    protected bool m_bCreator = false;

    public bool m_bDestroy = false;
    // 开始
    public virtual void Start(params object[] p)
    {
    }
    // 更新
    public virtual void Update(float dt)
    {
    }
    public GameObject GetObject()
    {
        return m_kUIObject;
    }
    /// <summary>
    /// Viewport coordinates run from 0 to 1 across the screen, and the offset widens that window.
    /// With 0.2, x and y are accepted from -0.2 to 1.2. If the widget's own position fails the
    /// test, the position of its first child is tested before the widget is left inactive.
    /// </summary>
    public virtual void CheckVisible(float offset = 0.2f)
    {
        Vector3 screenPos = UIManager.m_kUICamera.WorldToViewportPoint(GetPostion());
        if (screenPos.x >= -offset && screenPos.x <= 1+ offset && screenPos.y >= -offset && screenPos.y <= (1+ offset))
        {
            m_kUIObject.SetActive(true);
            return;
        }
        
        m_kUIObject.SetActive(false);
        screenPos = UIManager.m_kUICamera.WorldToViewportPoint(m_kUIObject.transform.GetChild(0).position);
        if (screenPos.x >= -offset && screenPos.x <= 1 + offset && screenPos.y >= -offset && screenPos.y <= (1 + offset))
        {
            m_kUIObject.SetActive(true);
            return;
        }
        m_kUIObject.SetActive(false);
    }

    public virtual void End()
    {
        // The null check and reset mean that calling End again does not recycle the same object
        // twice.
        m_bDestroy = true;
        m_kRcScript = null;
        if (m_kUIObject != null)
        {
            ObjectPool.Instance.Recycle(m_kUIObject);
            m_kUIObject = null;
        }
    }
    public Vector2 GetPostion()
    {
        return m_kUIObject.transform.position;
    }
    public void Creator(string objectName)
    {
        // An object that is already present is kept, so calling Creator again only refreshes the
        // cached ReferenceCollector.
        if(m_kUIObject == null)
        {
            m_kUIObject = ObjectPool.Instance.Fetch(objectName, "uiprefab");
            m_kUIObject.SetActive(true);
        }
        if(m_kUIObject == null)
        {
            Debug.LogError("找不到制定UI"+ objectName);
            return;
        }
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        m_bCreator = true;
    }
    public void Creator(GameObject go)
    {
        if (go == null)
        {
            Debug.LogError("找不到UI" + go);
            return;
        }
        m_kUIObject = go;
        m_kUIObject.SetActive(true);
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        m_bCreator = true;
    }
    // 更新位置
    public virtual void UpdateTransfromPos(Vector2 pos)
    {
        if (m_kUIObject == null) return;

        m_kUIObject.transform.localPosition = pos;
    }

    public Vector2 GetLocalPosition()
    {
        return m_kUIObject.transform.localPosition;
    }

    // 设置队友UI 父节点 并且初始化物体属性
    public virtual void SetParentAndInit(UIBase kPar, Transform root)
    {
        if (m_kUIObject == null || root == null) return;

        m_kParUi = kPar;
        // 设置父控件
        m_kUIObject.transform.SetParent(root, false);
        // 设置相对坐标 为0
        m_kUIObject.transform.localPosition = Vector3.zero;
    }

    public void ShowOrHide(bool bShowOrHide)
    {
        if(m_kUIObject == null)
        {
            return;
        }

        // Returns early when the active state already matches, so SetActive is not called again.
        if(m_kUIObject.activeSelf == bShowOrHide)
        {
            return;
        }
        m_kUIObject.SetActive(bShowOrHide);
    }
}
