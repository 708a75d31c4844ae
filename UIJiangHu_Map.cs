/*
 * Drives a scrollable world map and its minimap. The main map builds one point object per
 * configured point and one line per connected pair, pans its content by setting the content's
 * anchored position, and spawns clouds near the view. The two views stay in step through the
 * shared event library. Scrolling the main map broadcasts MoveFocuse with a map-space centre,
 * which the minimap turns into a scaled focus marker. ChangeFocuse tweens the main map to a point
 * and returns the minimap to its small form. Each class registers its listeners in Start and
 * removes them in End.
 */
using DG.Tweening;
using Google.Protobuf.Collections;
using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIJIangHuMain_Map : UISubBase
{
    // 界面控件

    private ScrollRect m_kPanel_Map;
    private GameObject m_kContent_Map;

    /// <summary>
    /// Static, so the point objects and other code can reach the house and cloud layers without an
    /// instance of the map.
    /// </summary>
    public static GameObject m_kContent_Map_House;
    public static GameObject m_kContent_Map_Cloud;

    private List<UISubJiangHu_Cloud> m_kCloudList = new List<UISubJiangHu_Cloud>();
    /// <summary>
    /// Keyed by configured point id; static so GetPointItem works from anywhere, and emptied only
    /// by End.
    /// </summary>
    private static Dictionary<int, UISubJiangHu_Point> m_kPointItemDict = new Dictionary<int, UISubJiangHu_Point>();
    /// <summary>
    /// Keyed by "(a)(b)" with a smaller than b, so each connected pair has at most one entry.
    /// </summary>
    private static Dictionary<string, UISubJiangHu_PointLine> m_kLineEffectDic = new Dictionary<string, UISubJiangHu_PointLine>();
    // 私有成员
    private RectTransform m_kContent_MapTrans;

    // cloud数据
    private float _cloudCutDown;
    /// <summary>
    /// Raised only while onMapMove broadcasts MoveFocuse, so this map ignores its own echo and does
    /// not rewrite the content position mid-scroll.
    /// </summary>
    private bool m_bBroadcastingMapMove;
    /// <summary>
    /// Negates the content's anchored position, so a focus of (1000,500) places the content at
    /// (-1000,-500).
    /// </summary>
    public Vector2 CenterFocuse
    {
        get
        {
            return new Vector2(-m_kContent_MapTrans.anchoredPosition.x, -m_kContent_MapTrans.anchoredPosition.y);
        }
        set
        {
            m_kContent_MapTrans.anchoredPosition = new Vector2(-value.x, -value.y);
        }
    }
    /// <summary>
    /// Returns null for an id with no spawned point.
    /// </summary>
    public static UISubJiangHu_Point GetPointItem(int iPointId)
    {
        if (!m_kPointItemDict.ContainsKey(iPointId))
        {
            return null;
        }
        return m_kPointItemDict[iPointId];
    }
    /// <summary>
    /// Points must be spawned before lines, because each line looks up both of its endpoints in the
    /// point dictionary.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPanel_Map = m_kRcScript.Get("Panel_Map").GetComponent<ScrollRect>();
        m_kPanel_Map.GetComponent<Image>().raycastTarget = true;
        m_kPanel_Map.onValueChanged.AddListener(onMapMove);
        m_kContent_Map = m_kRcScript.Get("Content_Map");
        m_kContent_Map_House = m_kRcScript.Get("Content_Map_House");
        m_kContent_Map_Cloud = m_kRcScript.Get("Content_Map_Cloud");
        m_kContent_MapTrans = m_kContent_Map.GetComponent<RectTransform>();
        SpawnJiangHuPoint();
        SpawnJiangHuPointLine();
        Common.EventLib.AddListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
        Common.EventLib.AddListener<Vector2>(UIJIangHuMain_Map_Event.MoveFocuse, onEventCallBack_MoveFocuse);
    }
    void onEventCallBack_ChangeFocuse(int iPoint, bool bSelect)
    {
        UISubJiangHu_Point targetPointItem;
        // Unknown point ids are ignored, and no tween starts.
        if (m_kPointItemDict.TryGetValue(iPoint, out targetPointItem))
        {
            // 播放移动动画
            m_kPanel_Map.GetComponent<Image>().raycastTarget = false;
            // The target is the point's configured map-space position, which is what CenterFocuse
            // expects; the panel stops taking raycasts until the tween's callback turns them back
            // on.
            Vector2 targetPosition = new Vector2(targetPointItem.m_kObject.kPointPos[0], targetPointItem.m_kObject.kPointPos[1]);
            // 0.2秒动画
            Sequence tweener = DOTween.Sequence();
            // Tweens CenterFocuse through its getter and setter, so every frame of the 0.2-second
            // move rewrites the content's anchored position.
            tweener.Append(DOTween.To(() =>
            {
                return CenterFocuse;
            }, x =>
            {
                CenterFocuse = x;
            }, targetPosition, 0.2f));
            tweener.AppendCallback(() =>
            {
                m_kPanel_Map.GetComponent<Image>().raycastTarget = true;
                // The point's click handler runs only when the event asked for selection, and only
                // after the move has finished.
                if (bSelect)
                {
                    targetPointItem.onClickButtonMain();
                }
            });
        }
    }
    void onEventCallBack_MoveFocuse(Vector2 pos)
    {
        // External MoveFocuse broadcasts, such as the one from FocusPoint, jump the view directly;
        // those raised by this map's own scrolling are skipped.
        if (m_bBroadcastingMapMove)
        {
            return;
        }
        CenterFocuse = pos;
    }

    /// <summary>
    /// 检查江湖云生成
    /// </summary>
    /// <param name="dt"></param>
    private void CheckSpawnJianghuCloud(float dt)
    {
        Vector2 addOffset;
        // Both branches give (0,-200), so each overlap moves a new cloud 200 units down.
        if (CenterFocuse.y > 2000)
        {
            // 最上行
            addOffset = new Vector2(0, -200);
        }
        else
        {
            addOffset = new Vector2(0, -200);
        }
        // 数量不够
        if (m_kCloudList.Count < 10)
        {
            // The countdown only runs while fewer than 10 clouds exist. When it expires, it resets
            // to an integer from 3000 to 14999 in the same units as dt, and one cloud spawns.
            _cloudCutDown -= dt;
            if (_cloudCutDown <= 0)
            {
                _cloudCutDown = UnityEngine.Random.Range(3000, 15000);
                SpawnJiangHuCloud(addOffset);
            }
        }
        // 检查动效
        for (int i = 0; i < m_kCloudList.Count; )
        {
            // The index advances only when nothing is removed, because RemoveAt shifts the next
            // cloud into slot i.
            if (m_kCloudList[i].IsEnd)
            {
                m_kCloudList[i].End();
                m_kCloudList.RemoveAt(i);
            }
            else
            {
                // 先判断是否在可视范围内
                if (Vector2.Distance(m_kCloudList[i].AnchoredPosition, CenterFocuse) > 2000)
                {
                    // Clouds more than 2000 units from the centre get InVisible but are still
                    // updated.
                    m_kCloudList[i].InVisible();
                }
                m_kCloudList[i].Update(dt);
                i++;
            }
        }
    }
    private Vector2 RandomCloudSpawnOffset()
    {
        // The integer overload of Random.Range is used, so x falls in -1000..999 and y in
        // -500..499.
        float iX = UnityEngine.Random.Range(-1000, 1000);
        float iY = UnityEngine.Random.Range(-500, 500);
        return new Vector2(iX, iY);
    }
    /// <summary>
    /// Only vertical distance counts: any cloud within 100 units in y is a conflict, whatever its
    /// x.
    /// </summary>
    private bool CheckCloudPosYConflict(Vector2 pos)
    {
        foreach (UISubJiangHu_Cloud itr in m_kCloudList)
        {
            if (Math.Abs(itr.AnchoredPosition.y - pos.y) < 100)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 生成江湖云
    /// </summary>
    private void SpawnJiangHuCloud(Vector2 addOffset)
    {
        Vector2 spawnOffset = RandomCloudSpawnOffset();
        Vector2 spawnPos = CenterFocuse + spawnOffset;
        // Up to 10 conflict checks are made. For example, centre (2400,2400) and offset (-300,50)
        // give (2100,2450); a cloud at y 2480 pushes this to (2100,2250). The cloud spawns even if
        // a conflict remains.
        for (int i = 0; i < 10; i++)
        {
            if (CheckCloudPosYConflict(spawnPos))
            {
                spawnPos += addOffset;
            }
        }
        // A cloud spawned left of the centre drifts right. An offset x of zero counts as right, so
        // that cloud drifts left.
        Vector2 spawnDirection = new Vector2(spawnOffset.x < 0 ? 1 : -1, 0);
        UISubJiangHu_Cloud newCloud = new UISubJiangHu_Cloud(m_kContent_Map_Cloud, spawnPos, spawnDirection);
        // Creator runs before Start, and the cloud is tracked only after both.
        newCloud.Creator("UISubJiangHu_Cloud");
        newCloud.Start();
        m_kCloudList.Add(newCloud);
    }
    private void SpawnJiangHuPoint()
    {
        Dictionary<int, Config_JiangHuPoint_Object> pAllObject = Config_JiangHuPoint.Instance.m_kAllObject;
        foreach (var itr in pAllObject)
        {
            UISubJiangHu_Point pObject = new UISubJiangHu_Point(m_kContent_Map_House, itr.Value);
            pObject.Visibe(true);
            // Dictionary.Add throws on an id already present, so End must have cleared the static
            // dictionary before Start runs again.
            m_kPointItemDict.Add(itr.Key, pObject);
        }
    }
    private void SpawnJiangHuPointLine()
    {
        // 生成线特效
        GameObject m_kContent_Map_Line = m_kRcScript.Get("Content_Map_Line");
        // Lines persist in the static dictionary, so they are built only when it is empty.
        if (m_kLineEffectDic.Count > 0)
        {
            return;
        }
        foreach (var pPoint in m_kPointItemDict)
        {
            foreach (int pConnectPoint in pPoint.Value.m_kObject.kConnectPoint)
            {
                // The smaller-id check builds each pair once. If point 3 lists 1 and 5, only
                // (3)(5) comes from point 3, and (1)(3) is built only if point 1 lists 3. A
                // connected id with no point entry makes the indexer throw.
                if (pPoint.Key < pConnectPoint)
                {
                    UISubJiangHu_PointLine pLine = new UISubJiangHu_PointLine(m_kContent_Map_Line, m_kPointItemDict[pPoint.Key], m_kPointItemDict[pConnectPoint]);
                    pLine.Start();
                    m_kLineEffectDic.Add(string.Format("({0})({1})", pPoint.Key, pConnectPoint), pLine);
                }
            }
        }
    }
    private void onMapMove(Vector2 postion)
    {
        // Maps the ScrollRect's normalized 0..1 position to a map-space centre. With MapSize 4800
        // and a width of 1920, x 0.5 gives 0.5*2880+960 = 2400, and x 0 gives 960.
        float iCenterX = postion.x * (UIJIangHuMain_MiniMap.MapSize - CameraAdaper.RealWidth) + CameraAdaper.RealWidth / 2;
        float iCenterY = postion.y * (UIJIangHuMain_MiniMap.MapSize - CameraAdaper.RealHeight) + CameraAdaper.RealHeight / 2;
        m_bBroadcastingMapMove = true;
        // The finally block clears the guard flag even if a listener throws.
        try
        {
            Common.EventLib.Broadcast(UIJIangHuMain_Map_Event.MoveFocuse, new object[] { new Vector2(iCenterX, iCenterY) });
        }
        finally
        {
            m_bBroadcastingMapMove = false;
        }
    }
    /// <summary>
    /// A point id of zero selects the first point in the player's JiangHu data, or 1 if that data
    /// is empty. An id missing from config falls back to the first configured point. The broadcast
    /// moves this map and the minimap marker.
    /// </summary>
    public void FocusPoint(int iPoint = 0)
    {
        MapField<int, ST_ROLE_JIANGHU_POINT_ITEM> pJiangHuInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap;
        if (iPoint == 0)
        {
            iPoint = 1;
            if (pJiangHuInfo.Count > 0)
            {
                iPoint = pJiangHuInfo.First().Key;
            }
        }
        Config_JiangHuPoint_Object pPointObject = Config_JiangHuPoint.Instance.Get(iPoint);
        if (pPointObject == null)
        {
            pPointObject = Config_JiangHuPoint.Instance.m_kAllObject.First().Value;
        }
        Common.EventLib.Broadcast(UIJIangHuMain_Map_Event.MoveFocuse, new object[] { new Vector2(pPointObject.kPointPos[0], pPointObject.kPointPos[1]) });
    }
    /// <summary>
    /// Clouds are updated first, then every line and point rechecks its visibility with 0.2f.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        CheckSpawnJianghuCloud(dt);
        foreach (var itr in m_kLineEffectDic)
        {
            itr.Value.CheckVisible(0.2f);
        }
        foreach (var itr in m_kPointItemDict)
        {
            itr.Value.CheckVisible(0.2f);
        }
    }
    /// <summary>
    /// Clears the static point and line dictionaries so a later Start can rebuild them, then
    /// detaches the scroll and event listeners.
    /// </summary>
    public override void End()
    {
        foreach (var itr in m_kPointItemDict)
        {
            itr.Value.End();
        }
        m_kPointItemDict.Clear();
        foreach (var itr in m_kLineEffectDic)
        {
            itr.Value.End();
        }
        m_kLineEffectDic.Clear();
        for (int i = 0; i < m_kCloudList.Count; i++)
        {
            m_kCloudList[i].End();
        }
        m_kCloudList.Clear();
        m_kPanel_Map.onValueChanged.RemoveListener(onMapMove);
        Common.EventLib.RemoveListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
        Common.EventLib.RemoveListener<Vector2>(UIJIangHuMain_Map_Event.MoveFocuse, onEventCallBack_MoveFocuse);
    }

}



/// <summary>
/// Shows the map at a small or a middle scale and moves a focus marker that tracks the main map's
/// centre.
/// </summary>
public class UIJIangHuMain_MiniMap : UISubBase
{
    // 界面控件
    public const float MapSize = 4800f;
    /// <summary>
    /// With MapSize 4800 the scale is 182/4800, about 0.038, for the small map, and 600/4800 =
    /// 0.125 for the middle map.
    /// </summary>
    private const float MiniMapSize = 182f;
    private const float MiddleMapSize = 600f;

    private RectTransform m_Image_Focus;
    private GameObject m_kRoot_Small;
    private GameObject m_kRoot_Big;

    private Button m_kButton_CloseBig;

    private Dictionary<int, UISubJiangHu_MiniPoint> m_kMiniPointItemDict = new Dictionary<int, UISubJiangHu_MiniPoint>();
    private GameObject m_kImage_Map;

    float m_kCurrentScale;
    /// <summary>
    /// Cached so that switching views can re-place the marker at the new scale without waiting for
    /// the next broadcast.
    /// </summary>
    Vector2 m_kCurrentFocusPos;

    private Button m_kButton_MiniMap;
    /// <summary>
    /// The player's toggle for the small panel. It stays apart from the small or middle mode and is
    /// kept across switches.
    /// </summary>
    private bool m_bOpenSmallMap;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_Image_Focus = m_kRcScript.Get("Image_Focus").GetComponent<RectTransform>();
        m_kRoot_Small = m_kRcScript.Get("Root_Small");
        m_kRoot_Small.GetComponent<Button>().onClick.AddListener(onClickOpenMiddleMap);
        m_kRoot_Big = m_kRcScript.Get("Root_Big");
        m_kButton_CloseBig = m_kRcScript.Get("Button_CloseBig").GetComponent<Button>();
        m_kButton_CloseBig.onClick.AddListener(onClickCloseMiddleMap);
        m_kButton_MiniMap = m_kRcScript.Get("Button_MiniMap").GetComponent<Button>();
        m_kButton_MiniMap.onClick.AddListener(onClickButton_MiniMap);
        m_kImage_Map = m_kRcScript.Get("Image_Map");

        // Must be set before SwitchMap, which reads it to decide whether the small root is shown.
        m_bOpenSmallMap = true;
        SwitchMap(true);
        Common.EventLib.AddListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
        Common.EventLib.AddListener<Vector2>(UIJIangHuMain_Map_Event.MoveFocuse, onEventCallBack_MoveFocuse);
    }
    private void onClickButton_MiniMap()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui02", 0);
        m_bOpenSmallMap = !m_bOpenSmallMap;
        m_kRoot_Small.SetActive(m_bOpenSmallMap);
        // The button is mirrored horizontally while the small panel is collapsed.
        m_kButton_MiniMap.transform.localScale = new Vector3(m_bOpenSmallMap ? 1 : -1, 1, 1);
    }
    void onEventCallBack_MoveFocuse(Vector2 pos)
    {
        m_kCurrentFocusPos = pos;
        // A focus of (2400,2400) puts the marker near (91,91) on the small map and at (300,300) on
        // the middle map.
        m_Image_Focus.anchoredPosition = m_kCurrentFocusPos * m_kCurrentScale;
    }
    void onEventCallBack_ChangeFocuse(int iPoint, bool bSelect)
    {
        // Any focus change returns to the small map, whatever point or selection flag it carries.
        SwitchMap(true);
    }
    private void onClickCloseMiddleMap()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04", 0);
        SwitchMap(true);
    }
    private void onClickOpenMiddleMap()
    {
        SwitchMap(false);
    }
    private void SwitchMap(bool bMiniMap)
    {
        m_kCurrentScale = bMiniMap ? (float)MiniMapSize / MapSize : (float)MiddleMapSize / MapSize;
        m_kRoot_Big.SetActive(!bMiniMap);
        // The small root shows only in small mode and only if the player has not collapsed it.
        m_kRoot_Small.SetActive(bMiniMap && m_bOpenSmallMap);
        m_kButton_MiniMap.gameObject.SetActive(bMiniMap);
        if (bMiniMap)
        {
            // 将Map放在small root中
            m_kImage_Map.transform.SetParent(m_kRoot_Small.transform, false);
            // The one map image is reparented into the active root without keeping its world
            // position, then resized to that root's size.
            UILib.SetRectTransformSize(m_kImage_Map.GetComponent<RectTransform>(), new Vector2(MiniMapSize, MiniMapSize));
            m_kImage_Map.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            // 将Map放在big root中
            m_kImage_Map.transform.SetParent(m_kRoot_Big.transform, false);
            UILib.SetRectTransformSize(m_kImage_Map.GetComponent<RectTransform>(), new Vector2(MiddleMapSize, MiddleMapSize));
            m_kImage_Map.transform.localPosition = new Vector3(0, -19f, 0);
        }
        // 重置位置
        SpawnJiangHuMiniPoint(m_kCurrentScale, bMiniMap);
    }
    /// <summary>
    /// Mini points are created once, on the first switch; later switches only rescale them. The
    /// marker is then re-placed, drawn twice as large on the middle map, and moved to the last
    /// sibling so it renders above the points.
    /// </summary>
    private void SpawnJiangHuMiniPoint(float kCurrentScale, bool bMiniMap)
    {
        if (m_kMiniPointItemDict.Count == 0)
        {
            foreach (var itr in Config_JiangHuPoint.Instance.m_kAllObject)
            {
                UISubJiangHu_MiniPoint pObject = new UISubJiangHu_MiniPoint(m_kImage_Map, itr.Value);
                pObject.Visibe(true);
                pObject.SetScale(kCurrentScale, bMiniMap);
                m_kMiniPointItemDict.Add(itr.Key, pObject);
            }
        }
        else
        {
            foreach (UISubJiangHu_MiniPoint itr in m_kMiniPointItemDict.Values)
            {
                itr.SetScale(kCurrentScale, bMiniMap);
            }
        }
        m_Image_Focus.anchoredPosition = m_kCurrentFocusPos * kCurrentScale;
        m_Image_Focus.localScale = Vector3.one * (bMiniMap ? 1 : 2);
        m_Image_Focus.SetAsLastSibling();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }
    public override void End()
    {
        // Detaches the button and event listeners added in Start, then ends and drops every mini
        // point.
        m_kRoot_Small.GetComponent<Button>().onClick.RemoveListener(onClickOpenMiddleMap);
        m_kButton_CloseBig.onClick.RemoveListener(onClickCloseMiddleMap);
        m_kButton_MiniMap.onClick.RemoveListener(onClickButton_MiniMap);
        Common.EventLib.RemoveListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
        Common.EventLib.RemoveListener<Vector2>(UIJIangHuMain_Map_Event.MoveFocuse, onEventCallBack_MoveFocuse);
        foreach (var itr in m_kMiniPointItemDict)
        {
            itr.Value.End();
        }
        m_kMiniPointItemDict.Clear();
    }

}
