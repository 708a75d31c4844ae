/*
 * Provides the shared base for the fight tutorial steps. Creator always loads the same prefab,
 * whatever name is passed. Start collects the description texts, picture, hand-gesture drag
 * component and settings button, hooks the gesture's down, up and drag callbacks to virtual
 * methods, then calls the subclass Init. Subclasses use InitGuideInfo for text and picture,
 * SetHandPos to place the gesture, and ReqPause to ask the server to pause or resume the fight.
 * End unhooks the button and the gesture callbacks before the base close.
 */
using AutoGen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class UIGuide_FightCommon : UIBase
{
    private Text m_kText_Top_Des; // 上方说明
    private Text m_kText_Bottom_Des; // 下方说明
    private Image m_kImage_Des; // 说明图片
    protected DragComponent m_kFx_ui_zhiyin; //手势
    private RectTransform m_kImage_TopTrans; //上方图片RECTTRANSFORM
    private RectTransform m_kImage_BottomTrans; // 下方图片RECTTRANSFORM

    /// <summary>
    /// Set by Hide and never cleared here. Once set, pending and later SetHandPos calls no longer
    /// show the gesture.
    /// </summary>
    protected bool m_bHide;
    private GameObject m_kButtonSetting;
    #region BASE
    /// <summary>
    /// Called at the end of Start, after every reference field is assigned, so subclasses can use
    /// InitGuideInfo and SetHandPos inside it.
    /// </summary>
    protected abstract void Init();


    public override void Creator(string kObjectName, Transform kParentTrans, UI_LAYOUT kLayer)
    {
        // The passed object name is replaced so every subclass shares one prefab. Start later
        // renames the instance to the concrete type name.
        kObjectName = "UIGuide_FightCommon";
        m_kLayer = kLayer;

        if (m_kUIObject == null)
            m_kUIObject = ObjectPool.Instance.Fetch(kObjectName, "uiprefab");

        if (m_kUIObject == null)
            Debug.LogError("找不到目标UI" + kObjectName);

        m_kParentTrans = kParentTrans;
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();

        if (m_kParentTrans != null)
            m_kUIObject.transform.SetParent(m_kParentTrans, false);

        ResetZOrder();
    }

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);

        m_kText_Top_Des = m_kRcScript.Get("Text_Top_Des").GetComponent<Text>();
        m_kText_Bottom_Des = m_kRcScript.Get("Text_Bottom_Des").GetComponent<Text>();
        m_kImage_Des = m_kRcScript.Get("Image_Des").GetComponent<Image>();
        m_kFx_ui_zhiyin = m_kRcScript.Get("Fx_ui_zhiyin").GetComponent<DragComponent>();
        m_kImage_TopTrans = m_kRcScript.Get("Image_Top").GetComponent<RectTransform>();
        m_kImage_BottomTrans = m_kRcScript.Get("Image_Bottom").GetComponent<RectTransform>();
        m_kFx_ui_zhiyin.gameObject.SetActive(false);
        m_kImage_Des.gameObject.SetActive(true);
        m_kButtonSetting = m_kRcScript.Get("Button_Setting");
        m_kButtonSetting.GetComponent<Button>().onClick.AddListener(onClickButtonSetting);
        m_kFx_ui_zhiyin.RegisterDownCallback(onDragDown);
        m_kFx_ui_zhiyin.RegisterUpCallback(onDragUp);
        m_kFx_ui_zhiyin.RegisterDragCallback(onDraging);
        m_kUIObject.name = GetType().Name;
        Init();
    }

    private void onClickButtonSetting()
    {
        UIManager.Instance.CreateUI<UISetting>(UI_LAYOUT.Normal);
    }

    protected void InitGuideInfo(string kText_Des, string kImage_Des = null)
    {
        // Texts longer than 20 characters get the taller boxes: a 25-character line gets 292x122,
        // a 10-character one gets 292x95. The top and bottom boxes always share the same size and
        // text.
        Vector2 size = kText_Des.Length > 20 ? new Vector2(292, 122) : new Vector2(292, 95);
        m_kImage_TopTrans.sizeDelta = size;
        m_kImage_BottomTrans.sizeDelta = size;
        m_kText_Top_Des.text = kText_Des;
        m_kText_Bottom_Des.text = kText_Des;

        if (kImage_Des == null)
        {
            m_kImage_Des.gameObject.SetActive(false);
            return;
        }

        Sprite sprite = UIManager.Instance.GetImageSprite(kImage_Des, "DynUI_Common");
        var transform = m_kImage_Des.GetComponent<RectTransform>();

        // A sprite without nine-slice borders is drawn unsliced at a fixed, centered 1600x750. A
        // bordered sprite is sliced and anchored across the whole parent, with -133 passed for two
        // of its sides.
        if (sprite.border == Vector4.zero)
        {
            m_kImage_Des.type = Image.Type.Simple;
            transform.anchorMax = new Vector2(0.5f, 0.5f);
            transform.anchorMin = new Vector2(0.5f, 0.5f);
            transform.SetRectTransformSize(new Vector2(1600, 750));
        }
        else
        {
            m_kImage_Des.type = Image.Type.Sliced;
            transform.anchorMax = Vector2.one;
            transform.anchorMin = Vector2.zero;
            transform.SetRectTransformStretch(-133, 0, -133, 0);
        }

        m_kImage_Des.gameObject.SetActive(true);
        m_kImage_Des.sprite = sprite;
    }

    protected void ReqPause(bool bPause)
    {
        Client2GameServer_ReqPauseFight_Sender kSender = new Client2GameServer_ReqPauseFight_Sender();
        kSender.m_kMessage.IsPause = bPause;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    protected void SetHandPos(Vector3 m_kPos, bool bTop = true)
    {
        // Placement is deferred to the end of the frame and re-checks m_bHide at that point, so a
        // Hide called in the same frame still wins.
        UtilsLib.InvokeDelay(() =>
        {
            if (m_bHide)
                return;

            m_kFx_ui_zhiyin.gameObject.SetActive(true);
            m_kFx_ui_zhiyin.transform.position = m_kPos;
            // Keeps the x and y derived from the world position but zeroes local z, so the gesture
            // sits in the panel's plane.
            m_kFx_ui_zhiyin.transform.localPosition =
                new Vector3(m_kFx_ui_zhiyin.transform.localPosition.x, m_kFx_ui_zhiyin.transform.localPosition.y, 0);
            m_kImage_TopTrans.gameObject.SetActive(bTop);
            m_kImage_BottomTrans.gameObject.SetActive(!bTop);
        }, new WaitForEndOfFrame());
    }

    protected void Hide()
    {
        m_bHide = true;
        m_kFx_ui_zhiyin.gameObject.SetActive(false);
        m_kImage_Des.gameObject.SetActive(false);
    }

    
    protected virtual void onDraging(Vector2 pos)
    {
    }

    protected virtual void onDragUp(Vector2 pos)
    {
    }

    protected virtual void onDragDown(Vector2 pos)
    {
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButtonSetting.GetComponent<Button>().onClick.RemoveListener(onClickButtonSetting);
        m_kFx_ui_zhiyin.ClearRegisterCallback();
        base.End();
    }

    #endregion
}
