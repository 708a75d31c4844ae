/*
 * Shows world-trend progress as a column of point items beside a scrolling column of detail
 * entries, kept in step by a shared index. Start wires the return button, the explanation
 * sub-panel and a scroll listener, subscribes to the world-trend data event, sends the request and
 * shows a waiting overlay. The first data event hides the overlay and builds one point item and
 * one detail entry per configured trend, in config order, each with its progress state. Clicking a
 * point scrolls the details to it, and scrolling the details marks the matching point. End removes
 * the subscriptions and ends every sub-item.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuWorldTrend : UIBase
{
    private Button m_kButton_Return;

    /// <summary>
    /// Selected position, shared by the scroll listener, the click callback and the builder; after
    /// building it holds the last configured trend that the reply shows as started.
    /// </summary>
    private int m_iIndex;//已经进行到的个数

    private List<UISubJiangHuWorldTrend_PointItem> m_kUISubJiangHuWorldTrend_PointItemList = new List<UISubJiangHuWorldTrend_PointItem>();
    private List<UISubJiangHuWorldTrend_BigThing> m_kUISubJiangHuWorldTrend_BigThingList = new List<UISubJiangHuWorldTrend_BigThing>();
    /// <summary>
    /// Static, so it is shared by every instance of this panel; End ends it and sets it to null.
    /// </summary>
    public static UISubJiangHuWorldTrend_Explain m_kUISubJiangHuWorldTrend_Explain;
    private GameObject m_kRoot_PointItem;
    private RectTransform m_kRoot_BigThingRect;
    private ScrollRect m_kScrollRect;
    /// <summary>
    /// Set by the first data event, so later WorldTrendDataDirty events do not rebuild the lists.
    /// </summary>
    private bool bInit = false;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        m_kUISubJiangHuWorldTrend_Explain = new UISubJiangHuWorldTrend_Explain();
        m_kUISubJiangHuWorldTrend_Explain.Creator(m_kRcScript.Get("UISubJiangHuWorldTrend_Explain"));
        m_kUISubJiangHuWorldTrend_Explain.Start();
        m_kRoot_PointItem = m_kRcScript.Get("Panel_Points");
        m_kRoot_BigThingRect = m_kRcScript.Get("Content_Detail").GetComponent<RectTransform>();
        m_kScrollRect = m_kRcScript.Get("Scroll View").GetComponent<ScrollRect>();
        m_kScrollRect.onValueChanged.AddListener((v) =>
        {
            // Maps scroll position to an index, with one step per 310 units of content height
            // above 680. Example: height 2230 gives (2230-680)/310 = 5 steps, each 0.2 wide; v.y =
            // 0.6 gives 0.4/0.2 = 2. The 0.001 keeps exact boundaries from truncating down.
            int iIndex = (int)(0.001f + (1f - v.y) / (1f / (((m_kRoot_BigThingRect.sizeDelta.y - 680f) / 310f))));
            if (m_kUISubJiangHuWorldTrend_PointItemList.Count == 0)
                return;
            // Clamping keeps the index valid when content height and item count disagree or the
            // view overscrolls.
            iIndex = Mathf.Clamp(iIndex, 0, m_kUISubJiangHuWorldTrend_PointItemList.Count - 1);

            if (iIndex != m_iIndex)
            {
                m_iIndex = iIndex;
                // The list is filled only after the server reply, so scrolling before then is
                // ignored above.
                m_kUISubJiangHuWorldTrend_PointItemList[m_iIndex].SetSelectBG();
            }
        }
        );
        // Subscribing before the request is sent means a reply that arrives at once still reaches
        // the handler.
        EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);
        new Client2GameServer_ReqJiangHuWorldInfo_Sender() { m_kMessage = { IsNeedWordTrend = true } }.Send(NetHelper.GetGameServerSession);
        // The overlay stays up until the data handler turns it off.
        NetManager.Instance._UINetworkOutage.Enable(true);//等待
    }
    private void onEventCallback_RltWorldTrend(MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData)
    {
        if (bInit)
            return;
        bInit = true;
        NetManager.Instance._UINetworkOutage.Enable(false);//等待
        MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> m_kMessage = worldTrendData;
        int i;
        // Ends and drops any earlier items before building new ones.
        for (i = 0; i < m_kUISubJiangHuWorldTrend_PointItemList.Count; i++)
        {
            m_kUISubJiangHuWorldTrend_PointItemList[i].End();
        }
        m_kUISubJiangHuWorldTrend_PointItemList.Clear();

        for (i = 0; i < m_kUISubJiangHuWorldTrend_BigThingList.Count; i++)
        {
            m_kUISubJiangHuWorldTrend_BigThingList[i].End();
        }
        m_kUISubJiangHuWorldTrend_BigThingList.Clear();

        m_iIndex = 0;

        i = 0;
        foreach (var item in Config_JiangHuWorldTrend.Instance.m_kAllObject)
        {
            // i is raised before the check, so i - 1 is the zero-based position. Example: trends 1
            // and 2 started and trend 3 unopened leave m_iIndex at 1.
            i++;
            WorldTrendProgressType worldTrendProgressType = WorldTrendProgressType.Unopened;
            // A trend missing from the reply stays Unopened; a started trend with no completion
            // time is InProgress, and one with both times is Done.
            if (m_kMessage.TryGetValue(item.Key, out var value))
            {
                if (value.StartTime <= 0)
                {
                    worldTrendProgressType = WorldTrendProgressType.Unopened;
                }
                else if (value.StartTime > 0 && value.CompleteTime <= 0)
                {
                    m_iIndex = i - 1;
                    worldTrendProgressType = WorldTrendProgressType.InProgress;
                }
                else
                {
                    m_iIndex = i - 1;
                    worldTrendProgressType = WorldTrendProgressType.Done;
                }
            }

            // The list count before Add equals this item's position, which comes back as igoIndex
            // in onClickCallBack.
            UISubJiangHuWorldTrend_PointItem point = new UISubJiangHuWorldTrend_PointItem(item.Value, onClickCallBack, m_kUISubJiangHuWorldTrend_PointItemList.Count,worldTrendProgressType);
            point.Creator("UISubJiangHuWorldTrend_PointItem");
            point.Start(m_kRoot_PointItem);
            m_kUISubJiangHuWorldTrend_PointItemList.Add(point);

            UISubJiangHuWorldTrend_BigThing bigThing = new UISubJiangHuWorldTrend_BigThing(item.Value, value, worldTrendProgressType);
            bigThing.Creator("UISubJiangHuWorldTrend_BigThing");
            bigThing.Start(m_kRoot_BigThingRect.gameObject);
            m_kUISubJiangHuWorldTrend_BigThingList.Add(bigThing);
        }
        // Needs at least one configured trend, or the list is empty and the index is out of range.
        m_kUISubJiangHuWorldTrend_PointItemList[m_iIndex].FirstSelect();
    }
    /// <summary>
    /// Inverts the scroll mapping: with 5 steps, index 2 gives 1 - 0.2 * 2 = 0.6. With animation,
    /// the tween runs after a delay and stops if the panel has ended in the meantime; without it,
    /// the position is set at once.
    /// </summary>
    private void onClickCallBack(int igoIndex,bool playAnim)
    {
        m_iIndex = igoIndex;
        if (playAnim)
        {
            UtilsLib.InvokeDelay(() =>
            {
                if (m_bDestory ==true)
                {
                    return;
                }

                float v = (float)(1 - (1d / ((m_kRoot_BigThingRect.sizeDelta.y - 680f) / 310f)) * igoIndex);
                // Stops any running tween so quick clicks do not fight each other.
                m_kScrollRect.DOKill();
                m_kScrollRect.DOVerticalNormalizedPos(v, 0.2f);
            });
            return;
        }
        float v2 = (float)(1 - (1d / ((m_kRoot_BigThingRect.sizeDelta.y - 680f) / 310f)) * igoIndex);
        m_kScrollRect.verticalNormalizedPosition = v2;
    }
    private void onClickButton_Return()
    {
        End();
    }
    /// <summary>
    /// Forwards the frame time only to the detail entries; point items get no Update.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        foreach (var item in m_kUISubJiangHuWorldTrend_BigThingList)
        {
            item.Update(dt);
        }
    }
    public override void End()
    {
        // Makes repeated End calls harmless.
        if (m_bDestory)
            return;

        EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        // Removes the inline lambda, which cannot be removed by reference.
        m_kScrollRect.onValueChanged.RemoveAllListeners();
        m_kUISubJiangHuWorldTrend_Explain.End();
        m_kUISubJiangHuWorldTrend_Explain = null;

        for (int i = 0; i < m_kUISubJiangHuWorldTrend_PointItemList.Count; i++)
        {
            m_kUISubJiangHuWorldTrend_PointItemList[i].End();
        }
        m_kUISubJiangHuWorldTrend_PointItemList.Clear();

        for (int i = 0; i < m_kUISubJiangHuWorldTrend_BigThingList.Count; i++)
        {
            m_kUISubJiangHuWorldTrend_BigThingList[i].End();
        }
        m_kUISubJiangHuWorldTrend_BigThingList.Clear();
        base.End();
    }

}
