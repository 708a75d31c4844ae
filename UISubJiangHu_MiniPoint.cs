/*
 * Holds two map-drawing helpers. UISubJiangHu_Cloud is a drifting cloud image placed under a cloud
 * container: it fades in on Start and moves on every Update. It fades out when its lifetime runs
 * out or InVisible is called, and reports IsEnd once the fade-out countdown has drained too.
 * UISubJiangHu_MiniPoint draws one configured jianghu point under the map content and colors it
 * from the player's point data. It refreshes on point-dirty and start-point events, broadcasts a
 * focus change when clicked, and is created or ended on demand through Visibe, while SetScale
 * places it for the full map or the minimap.
 */
using Common;
using DG.Tweening;
using System;
using Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UISubJiangHu_Cloud : UISubBase
{
    private GameObject _content_Map_Cloud;


    private Vector2 _startPos;
    private Vector2 _movedirection;

    private bool _isLeft;

    private float _lifeTime;

    public Vector2 AnchoredPosition
    {
        get
        {
            return _rectTrans.anchoredPosition;
        }
    }


    /// <summary>
    /// True only after the fade-out phase has started and its reset lifetime has drained again, so
    /// a cloud is not reported ended while it is still fading.
    /// </summary>
    public bool IsEnd
    {
        get
        {
            return _lifeTime <= 0 && _isDestroying;
        }
    }

    public UISubJiangHu_Cloud(GameObject kContent_Map_Cloud, Vector2 startPos, Vector2 moveDir)
    {
        _content_Map_Cloud = kContent_Map_Cloud;
        _startPos = startPos;

        //1 - 3倍移动速度
        int iSpeed = UnityEngine.Random.Range(1, 4);


        // iSpeed comes from an int Range, so it is 1, 2 or 3. Lifetime shrinks as speed grows: for
        // iSpeed 2 it is drawn from 15000 to 30000, in the same units as the dt subtracted in
        // Update.
        _lifeTime = UnityEngine.Random.Range(30f / iSpeed * 1000, 60f / iSpeed * 1000);

        _movedirection = moveDir * iSpeed;
    }
    private RectTransform _rectTrans;
    private Image _imagecloud;
    /// <summary>
    /// 开始
    /// </summary>
    /// <param name="p"></param>
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kUIObject.transform.SetParent(_content_Map_Cloud.transform, false);

        _rectTrans = m_kUIObject.GetComponent<RectTransform>();

        _rectTrans.anchoredPosition = _startPos;

        _imagecloud = m_kRcScript.Get("Image_Cloud").GetComponent<Image>();

        // The int Range excludes its maximum, so the sprite name suffix is 1 to 5.
        Sprite kSpr = UIManager.Instance.GetImageSprite($"pjc_Cloud_{UnityEngine.Random.Range(1, 6)}", "DynUI_JiangHu");

        _imagecloud.sprite = kSpr;
        _imagecloud.SetNativeSize();

        // Alpha starts at zero, so the 3 second DOTween fade brings the cloud in from invisible.
        _imagecloud.color = new Color(1, 1, 1, 0);

        //FadeIn
        _imagecloud.DOFade(1, 3f);

    }

    private bool _isDestroying;

    /// <summary>
    /// Forces the lifetime to zero so the next Update begins the fade-out. Does nothing once a
    /// fade-out has started, so it cannot cut that phase short.
    /// </summary>
    public void InVisible()
    {
        if (!_isDestroying)
            _lifeTime = 0;
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="dt"></param>
    public override void Update(float dt)
    {
        base.Update(dt);

        _lifeTime -= dt;

        // Movement runs before the destroying check, so clouds keep drifting while they fade out.
        // Example: direction (1,0) times iSpeed 2 with dt 16 gives (2,0)*16/1000*10 = (0.32, 0).
        _rectTrans.anchoredPosition += (_movedirection * dt / 1000) * 10;

        //可能与点击同帧了
        if (_isDestroying) return;


        if (_lifeTime < 0)
        {
            _isDestroying = true;

            // Resetting to 3000 gives the fade-out phase its own countdown, which IsEnd waits for.
            _lifeTime = 3000;
            //FadeOut
            _imagecloud.DOFade(0, 3f);

            return;
        }

    }


    /// <summary>
    /// 结束
    /// </summary>
    public override void End()
    {
        if (m_kUIObject == null) return;

        base.End();
    }
}

public class UISubJiangHu_MiniPoint : UISubBase
{
    private GameObject m_kcontent_Map;
    public Config_JiangHuPoint_Object m_kObject;

    private Image m_kImage_State;

    private Button m_kButtonMain;
    private Image m_kImageMain;

    private RectTransform m_kRecTran;


    public UISubJiangHu_MiniPoint(GameObject content_Map, Config_JiangHuPoint_Object kObject)
    {
        m_kcontent_Map = content_Map;
        m_kObject = kObject;
    }


    /// <summary>
    /// 开始
    /// </summary>
    /// <param name="p"></param>
    public override void Start(params object[] p)
    {
        base.Start(p);

        // Unlike the cloud, the point creates its own UI object here, after base.Start, so every
        // lookup below depends on this call.
        Creator("UISubJiangHu_MiniPoint");


        m_kUIObject.transform.SetParent(m_kcontent_Map.transform, false);

        m_kRecTran = m_kUIObject.GetComponent<UnityEngine.RectTransform>();
        m_kImage_State = m_kRcScript.Get("Image_State").GetComponent<UnityEngine.UI.Image>();

        m_kButtonMain = m_kUIObject.GetComponent<UnityEngine.UI.Button>();
        m_kImageMain = m_kUIObject.GetComponent<UnityEngine.UI.Image>();


        m_kButtonMain.onClick.AddListener(onClickButtonMain);

        EventLib.AddListener<int>(JiangHuHelper_Event.JiangHuPointItemMapDirty, onEventCallBack_JiangHuPointItemMapDirty);
        EventLib.AddListener<Protocol.MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);

        SetPointState();

    }

    public void SetScale(float kScale, bool bMiniMap)
    {
        // Size depends only on bMiniMap, and kScale only affects position. Minimap points also
        // stop catching raycasts, so they cannot be clicked.
        m_kUIObject.transform.localScale = Vector3.one * (bMiniMap ? 0.18f : 1.0f);
        m_kImageMain.raycastTarget = !bMiniMap;


        if (bMiniMap == true)
        {
            m_kImage_State.sprite = null;
        }
        else
        {
            m_kImage_State.sprite = UIManager.Instance.GetImageSprite("pic_MiniIcon_lv" + m_kObject.iPointLevel, "DynUI_JiangHu");
        }

        // kPointPos needs at least two elements. Example: kPointPos (100, 200) with kScale 0.5
        // places the point at (50, 100).
        m_kRecTran.anchoredPosition = new Vector2(m_kObject.kPointPos[0] * kScale, m_kObject.kPointPos[1] * kScale);
    }

    private void onEventCallBack_JiangHuPointItemMapDirty(int iPointID)
    {
        if (m_kObject.iID == iPointID)
        {
            SetPointState();
        }
    }

    private bool CheckCanBorn()
    {
        // A point shows as a birth choice only while the player holds no points at all and its
        // config sets bIsBorn.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.Count != 0)
        {
            return false;
        }

        return m_kObject.bIsBorn;
    }

    private void onEventCallBack_RltChooseStartPoint(MG_CG_RLT_CHOOSE_START_POINT kMessage)
    {
        // Only refreshes birth-candidate points other than the chosen ConfigID. The chosen point
        // is skipped by this handler.
        if (m_kObject.iID != kMessage.ConfigID)
        {
            if (m_kObject.bIsBorn)
            {
                SetPointState();
            }
        }
    }

    /// <summary>
    /// 设置据点颜色：
    ///1.可选出生点，黑色；
    ///2.自己占领，0级据点翠绿(69FFCB)，其他绿色；
    ///3.有数据未占领，0级据点黄色(FDBD00)，其他亮黄色；
    ///4.无数据，0级据点浅土黄(FFEFB8)，其他白色。
    /// </summary>
    private void SetPointState()
    {
        // The birth check runs first and overrides any point data.
        if (CheckCanBorn() == true)
        {
            m_kImage_State.color = Color.black;
            return;
        }

        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap
                                .TryGetValue(m_kObject.iID, out var kData))
        {

            //被占领
            if (kData.IsOccupy)
            {
                m_kImage_State.color = m_kObject.iPointLevel == 0 ? "69FFCB".HexToColor() : Color.green;
            }
            else
            {
                m_kImage_State.color = m_kObject.iPointLevel == 0 ? "FDBD00".HexToColor() : Color.yellow;
            }
        }
        else
        {
            m_kImage_State.color = m_kObject.iPointLevel == 0 ? "FFEFB8".HexToColor() : Color.white;
        }
    }

    private void onClickButtonMain()
    {
        // Sends the point ID and true to listeners of the map focus event.
        EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, m_kObject.iID, true);
    }

    /// <summary>
    /// 界面卸载
    /// </summary>
    public override void End()
    {
        if (m_kUIObject == null) return;

        EventLib.RemoveListener<int>(JiangHuHelper_Event.JiangHuPointItemMapDirty, onEventCallBack_JiangHuPointItemMapDirty);
        EventLib.RemoveListener<Protocol.MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);

        m_kButtonMain.onClick.RemoveListener(onClickButtonMain);

        base.End();
    }

    public void Visibe(bool bVisibe)
    {
        // Start runs only when no UI object exists, so showing an already visible point does
        // nothing. Hiding calls End, which also drops its event subscriptions and click listener.
        if (bVisibe)
        {
            if (this.m_kUIObject == null)
            {
                Start();
            }
        }
        else
        {
            if (this.m_kUIObject != null)
                End();

        }
    }
}
