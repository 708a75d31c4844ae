/*
 * Base for a screen whose GameObject comes from ObjectPool and goes back to it, with a lifecycle
 * of Creator, then Start, then End. Creator fetches the prefab, parents it and sets its depth;
 * Start shows it, plays the open sound and subscribes to the UI create and close events; End
 * unsubscribes, recycles the object and broadcasts Close_UI. On those events, each open
 * Normal-layer UI under the same parent enables its GraphicRaycaster only if it is the last child,
 * so only the topmost one takes clicks.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIBase
{
    public GameObject m_kUIObject = null;
    /// <summary>
    /// Set by Creator and kept after End, which reads it from the object before recycling, so the
    /// Close_UI broadcast can still name the parent.
    /// </summary>
    protected Transform m_kParentTrans = null;

    /// <summary> UI层级 </summary>
    public UI_LAYOUT m_kLayer = UI_LAYOUT.Normal;

    /// <summary> UI屏蔽组件 </summary>
    protected GraphicRaycaster m_kGraphicRaycaster = null;
    public GraphicRaycaster _kGraphicRaycaster { get { return m_kGraphicRaycaster; } }

    protected ReferenceCollector m_kRcScript = null;
    public ReferenceCollector RC { get { return m_kRcScript; } }

    /// <summary> 是否已经完成Destory流程，不等于m_kUIObject是否被删除 </summary>
    public bool m_bDestory = false;

    //Star End Update

    /// <summary> 界面开启时触发，响应事件等 </summary>
    public virtual void Start(params object[] p)
    {
        m_bDestory = false;

        // Start relies on Creator having already set m_kUIObject.
        m_kUIObject.SetActive(true);

        AudioManager.Instance.PlayAudioEffect(m_kOpenAudioName);

        // Read here rather than in Creator, so CheckEnableGraphicRaycaster and
        // DelayToEnableRaycast see null until Start has run.
        m_kGraphicRaycaster = m_kUIObject.GetComponent<GraphicRaycaster>();

        Common.EventLib.AddListener<Transform, UIBase, UI_LAYOUT>(UIManager_Event.Creator_UI, onEventCallback_Creator_UI); //监听创建UI事件，当有弹窗弹出时，屏蔽下面的UI
        Common.EventLib.AddListener<Transform, UI_LAYOUT>(UIManager_Event.Close_UI, onEventCallback_Close_UI);         //监听关闭UI事件，当有弹窗关闭时，屏蔽关闭的UI的下面第一级UI

        // Runs once for this UI itself, so a newly opened screen gets its raycaster state at once
        // instead of waiting for another UI's event.
        CheckEnableGraphicRaycaster(m_kParentTrans, m_kLayer);
    }

    /// <summary> 每帧更新，需要用到帧更新的界面使用 </summary>
    public virtual void Update(float dt)
    {
    }

    /// <summary> UI销毁时触发 </summary>
    public virtual void End()
    {
        if (string.IsNullOrEmpty(m_kOpenAudioName))
        {
            m_kCloseAudioName = m_kOpenAudioName;
        }

        AudioManager.Instance.PlayAudioEffect(m_kCloseAudioName);

        Common.EventLib.RemoveListener<Transform, UIBase, UI_LAYOUT>(UIManager_Event.Creator_UI, onEventCallback_Creator_UI);
        Common.EventLib.RemoveListener<Transform, UI_LAYOUT>(UIManager_Event.Close_UI, onEventCallback_Close_UI);

        // The null check lets End run a second time without recycling the same object again.
        if (m_kUIObject != null)
        {
            // Captured before the object is recycled and the field is nulled, because afterwards
            // there is no object left to read the parent from.
            m_kParentTrans = m_kUIObject.transform.parent;
            ObjectPool.Instance.Recycle(m_kUIObject);
            m_kUIObject = null;
        }

        m_bDestory = true;

        // Sent after the listeners are removed, so this UI does not react to its own close, while
        // the remaining UIs under the same parent recheck which one is topmost.
        Common.EventLib.Broadcast(UIManager_Event.Close_UI, m_kParentTrans, m_kLayer);

        if (m_kGraphicRaycaster != null)//很重要，不然close流程捋不出来，会导致界面不播放DOTween动画
        {
            m_kGraphicRaycaster.enabled = true;
        }
    }

    /// <summary> 检查改变UI屏蔽的方法 </summary>
    private void CheckEnableGraphicRaycaster(Transform kParentTrans, UI_LAYOUT kLayer)
    {
        // Acts only when the event layer and this UI's layer are both Normal, and only for the
        // same non-null parent.
        if (kLayer != m_kLayer || kLayer != UI_LAYOUT.Normal)
        {
            return;
        }

        if (kParentTrans != m_kParentTrans || m_kParentTrans == null)
        {
            return;
        }

        if (m_kGraphicRaycaster == null)
        {
            Debug.LogError(string.Format("找不到目标UI{0} GraphicRaycaster", m_kUIObject));
            return;
        }

        // Topmost means last sibling. With three children, index 2 enables raycasts, while indexes
        // 0 and 1 disable them.
        bool bEnable = m_kUIObject.transform.GetSiblingIndex() == (m_kParentTrans.childCount - 1);
        m_kGraphicRaycaster.enabled = bEnable;

        ResetZOrder();
    }

    /// <summary>
    /// UI创建或关闭时候会触发这两个函数
    /// </summary>
    protected virtual void onEventCallback_Creator_UI(Transform kParentTrans, UIBase kUi, UI_LAYOUT kLayer)
    {
        CheckEnableGraphicRaycaster(kParentTrans, kLayer);
    }
    protected virtual void onEventCallback_Close_UI(Transform kParentTrans, UI_LAYOUT kLayer)
    {
        CheckEnableGraphicRaycaster(kParentTrans, kLayer);
    }

    /// <summary> 创建UI物体，加载预制体 </summary>
    /// <param name="kParentTrans">父节点，用于挂接</param>
    /// <param name="kLayer">UI层级</param>
    public virtual void Creator(string kObjectName, Transform kParentTrans, UI_LAYOUT kLayer)
    {
        m_kLayer = kLayer;

        if (m_kUIObject == null)
        {
            m_kUIObject = ObjectPool.Instance.Fetch(kObjectName, "uiprefab");
        }

        if (m_kUIObject == null)
        {
            Debug.LogError("找不到目标UI" + kObjectName);
        }

        m_kParentTrans = kParentTrans;

        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();

        if (m_kParentTrans != null)
        {
            m_kUIObject.transform.SetParent(m_kParentTrans, false);
        }

        ResetZOrder();
    }

    protected void ResetZOrder()
    {
        if (m_kLayer == UI_LAYOUT.UiModule)
        {
            return;
        }

        if (m_kParentTrans != null)
        {
            // Each sibling step lowers local z by 300, so index 2 gives z = -600. The UiModule
            // layer returns early above and keeps its z.
            int iSibling = m_kUIObject.transform.GetSiblingIndex();
            m_kUIObject.transform.localPosition = new Vector3(
                m_kUIObject.transform.localPosition.x,
                m_kUIObject.transform.localPosition.y,
                -iSibling * 300);
        }
    }

    /// <summary>
    /// 延迟启用GraphicRaycaster，无效果则检查当前界面是否最顶层的界面
    /// </summary>
    protected void DelayToEnableRaycast(float kTime = 1)//延迟时间不能太小
    {
        m_kGraphicRaycaster.enabled = false;
        // Raycasts stay off for kTime seconds. The recheck is skipped if End has since nulled
        // m_kUIObject, and it passes Normal, so only a Normal-layer UI can turn raycasts back on.
        UtilsLib.InvokeDelay(() => { if (m_kUIObject != null) CheckEnableGraphicRaycaster(m_kParentTrans, UI_LAYOUT.Normal); }, new UnityEngine.WaitForSeconds(kTime));
    }

    protected string m_kOpenAudioName = "Yinxiao_ui02";
    protected string m_kCloseAudioName = "Yinxiao_ui04";
}
