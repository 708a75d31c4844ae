/*
 * Shows the JiangHu ranking window with two boards: lord score (type 1) and occupy score (type 2).
 * Both are filled from server replies that arrive as events. Start registers the handlers, sends
 * both rank requests and a world info request, and shows a network-wait overlay that the world
 * trend reply closes. Each reply caches its list, and Refresh rebuilds the virtual list for the
 * active type. OnActiveItem binds each activated row to a UISubJiangHuRankList_Item cached by role
 * ID. The self-rank button scrolls to the player's row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System.Linq;
using Protocol;
using Google.Protobuf.Collections;
using AutoGen;
using Common;
public class UIJiangHuRankList : UIBase
{  
    /// <summary>
    /// Latest lists received; each stays null until its reply arrives, and Refresh and OnActiveItem
    /// stop early while the active list is null.
    /// </summary>
    private RepeatedField<ST_RANK_ROLE_INFO> m_kOccupyScoreRankList;
    private RepeatedField<ST_RANK_ROLE_INFO> m_kLordScoreRankList;
    private GameObject m_kScroll_View;
    private SkeletonGraphic m_kSpine_Charator;
    /// <summary>
    /// Row controllers keyed by role ID; ended and cleared at the start of each Refresh.
    /// </summary>
    private Dictionary<long, UISubJiangHuRankList_Item> m_kUISubItemDic = new Dictionary<long, UISubJiangHuRankList_Item>();
    /// <summary>
    /// Pending row activations drained one per frame in Update; cleared in Refresh.
    /// </summary>
    private Dictionary<GameObject, int> m_kActiveCacheDic = new Dictionary<GameObject, int>();
    private GameObject m_kViewContent;
    private VirtualList m_kVirtualList;
    /// <summary>
    /// 1 is the lord board, 2 the occupy board; 0 until the first selection, which RefreshSelfinfo
    /// renders as empty text.
    /// </summary>
    private int m_iRankType;
    private GameObject m_kButton_SelfRank;
    /// <summary>
    /// 1-based position of the player in the active list, -1 when not listed, 0 before any Refresh
    /// has run.
    /// </summary>
    private int m_iMyRanking;
    public Button m_kButtonClose;
    private Button m_kButton_LordScoreList;//争霸排行榜
    private Button m_kButton_PointScoreList;//宗师排行榜
    private UINetworkAwait _uiNetworkAwait;

    public override void Start(params object[] p)
    {
        base.Start(p);
        EventLib.AddListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltJiangHuLordScoreRank, onEventRltJiangHuLordScoreRank);
        EventLib.AddListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltJiangHuOccupyScoreRank, onEventRltJiangHuOccupyScoreRank);
        EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);

        m_kButtonClose = m_kRcScript.Get<GameObject>("Button_Close").GetComponent<Button>();
        m_kButtonClose.onClick.AddListener(onClickButtonReturn);

        m_kButton_SelfRank = m_kRcScript.Get<GameObject>("Button_SelfRank");
        // Stays hidden until the delayed callback after the lord-score reply shows it.
        m_kButton_SelfRank.SetActive(false);
        m_kButton_SelfRank.GetComponent<Button>().onClick.AddListener(onClickButton_SelfRank);

        //列表
        m_kViewContent = m_kRcScript.Get<GameObject>("ViewContent");
        m_kVirtualList = m_kViewContent.GetComponent<VirtualList>();
        // The virtual list reports each row it activates with the row object and its data index.
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);
        m_kScroll_View = m_kRcScript.Get<GameObject>("Scroll View");
        //动画
        m_kSpine_Charator = m_kRcScript.Get<GameObject>("Spine_Charator").GetComponent<SkeletonGraphic>();
        m_kRcScript.Get<GameObject>("Spine_Charator").SetActive(false);
        // The character spine and the list stay hidden until rank data arrives.
        m_kViewContent.SetActive(false);

        m_kButton_LordScoreList = m_kRcScript.Get<GameObject>("Button_LordScoreList").GetComponent<Button>();
        m_kButton_LordScoreList.onClick.AddListener(() => 
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
            // Both tabs play the same sound and then switch type; picking the current type does
            // nothing.
            onToggleValueChange_Menu(1);
        });

        m_kButton_PointScoreList = m_kRcScript.Get<GameObject>("Button_PointScoreList").GetComponent<Button>();
        m_kButton_PointScoreList.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
            onToggleValueChange_Menu(2);
        });

        // 排行请求
        ReqScoreRaceRank();
        // Its world trend reply closes the wait overlay and refreshes the self info.
        new Client2GameServer_ReqJiangHuWorldInfo_Sender
        {
            m_kMessage = { IsNeedWordTrend = true },
        }.Send(NetHelper.GetGameServerSession);
        _uiNetworkAwait = new UINetworkAwait();
        _uiNetworkAwait.Creator("UINetworkAwait");
        _uiNetworkAwait.Start(new object[] { m_kRcScript.Get<GameObject>("Panel_Content") });
    }

    private void onEventCallback_RltWorldTrend(MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> obj)
    {
        // The overlay is closed by this reply only, not by the rank replies.
        _uiNetworkAwait?.End();
        RefreshSelfinfo();
    }

    void RefreshSelfinfo()
    {
        string title, score;
        // Type 1 shows the lord score, computed from the point dictionary, role data and role ID;
        // type 2 shows the current occupy points score; any other type blanks both texts.
        switch(m_iRankType)
        {
            case 1:
                title = "职位：";
                score = JiangHuHelper.CalUserLordScore(UserManager.Instance.m_kPointDict, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData, UserManager.Instance.RoleLogicID).ToString();
                break;
            case 2:
                title = "占领：";
                score = JiangHuHelper.GetCurrentJiangHuPointsScore(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData).ToString();
                break;
            default: 
                title = "";
                score = "";
                break;
        }
        m_kRcScript.Get<GameObject>("Text_RankLabel").GetComponent<Text>().text = title;
        m_kRcScript.Get<GameObject>("Image_RankIcon").gameObject.SetActive(false);
        m_kRcScript.Get<GameObject>("Text_RankScore").GetComponent<Text>().text = score;
    }

    private void onClickButton_SelfRank()
    {
        // Covers both -1 (not listed) and 0 (no list shown yet).
        if (m_iMyRanking <= 0) return;

        RectTransform tran = m_kViewContent.GetComponent<RectTransform>();
        float height = m_kScroll_View.GetComponent<RectTransform>().sizeDelta.y;
        if (tran.sizeDelta.y > height)
        {
            // The offset is (rank − 1) × 62.5, capped at content height minus viewport height.
            // With content 1000 and viewport 400, rank 10 gives 562.5 and rank 12 gives 687.5,
            // capped to 600. Nothing scrolls when the content fits.
            float position = (((float)m_iMyRanking - 1) * 62.5f);
            position = position > tran.sizeDelta.y - height ? tran.sizeDelta.y - height : position;
            tran.localPosition = new Vector3(0, position);
        }
        UISubJiangHuRankList_Item tempUI = null;
        // The player's row has a controller only once it has been activated; when present, it
        // refreshes the character spine.
        m_kUISubItemDic.TryGetValue(UserManager.Instance.RoleLogicID, out tempUI);
        if (tempUI != null)
        {
            tempUI.onClickButtonRefreshSpine();
        }

    }


    void ReqScoreRaceRank()
    {
        new Client2GameServer_ReqJiangHuLordScoreRank_Sender().Send(NetHelper.GetGameServerSession());
        new Client2GameServer_ReqJiangHuOccupyScoreRank_Sender().Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// 返回占领排行榜
    /// </summary>
    /// <param name="kOccupyScoreRankList"></param>
    void onEventRltJiangHuOccupyScoreRank(RepeatedField<ST_RANK_ROLE_INFO> kOccupyScoreRankList)
    {
        m_kOccupyScoreRankList = kOccupyScoreRankList;
        // The list is stored either way, but it is redrawn here only when the occupy board is
        // already current.
        if (m_iRankType != 2)
            return;
        Refresh(2);

        m_kRcScript.Get<GameObject>("Spine_Charator").SetActive(true);
        m_kRcScript.Get<GameObject>("ViewContent").SetActive(true);
    }

    /// <summary>
    /// 返回争霸排行榜
    /// </summary>
    /// <param name="kLordScoreRankList"></param>
    void onEventRltJiangHuLordScoreRank(RepeatedField<ST_RANK_ROLE_INFO> kLordScoreRankList)
    {
        m_kLordScoreRankList = kLordScoreRankList;
        // On the first reply m_iRankType is still 0, so the menu switch runs, which also sets the
        // tab highlights; later replies only refresh.
        if (m_iRankType == 1)
            Refresh(1);
        else
            onToggleValueChange_Menu(1);
        // The spine, the list and the self-rank button are revealed through UtilsLib.InvokeDelay
        // rather than immediately.
        UtilsLib.InvokeDelay(() =>
        {
            m_kRcScript.Get<GameObject>("Spine_Charator").SetActive(true);
            m_kRcScript.Get<GameObject>("ViewContent").SetActive(true);
            m_kButton_SelfRank.SetActive(true);
        });
    }

    void onToggleValueChange_Menu(int itype)
    {
        if (m_iRankType == itype)
            return;
        
        // Child 0 of each tab button is its highlight, visible only on the selected tab.
        m_kButton_LordScoreList.transform.GetChild(0).gameObject.SetActive(itype == 1);
        m_kButton_PointScoreList.transform.GetChild(0).gameObject.SetActive(itype == 2);
        
        Refresh(itype);
    }
    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="itype"></param>
    void Refresh(int itype)
    {
        // The type is set before the null checks, so a tab picked before its data arrives is still
        // drawn when the reply handler calls Refresh.
        m_iRankType = itype;
        //清除之前的数据
        foreach (var item in m_kUISubItemDic)
        {
            item.Value.End();
        }
        m_kUISubItemDic.Clear();
        RepeatedField<ST_RANK_ROLE_INFO> list = null;
        switch (m_iRankType)
        {
            case 1:
                list = m_kLordScoreRankList;
                if (list == null) return;
                break;
            case 2:
                list = m_kOccupyScoreRankList;
                if (list == null) return;
                break;
        }
        
        if (list == null)
            return;
        m_kActiveCacheDic.Clear();
        m_kVirtualList.InitData(list);
        // The spine is shown only if rows were already created during InitData, using the first
        // controller in the dictionary.
        if (m_kUISubItemDic.Count == 0)
        {
            m_kSpine_Charator.gameObject.SetActive(false);
        }
        else
        {
            m_kSpine_Charator.gameObject.SetActive(true);
            m_kUISubItemDic.First().Value.onClickButtonRefreshSpine();
        }
        // A result of -1 shows the not-listed text instead of a number.
        m_iMyRanking = InTheRankingList(list);
        m_kRcScript.Get<GameObject>("Text_SelfRank").GetComponent<Text>().text = "我的排名：" + (m_iMyRanking == -1 ? "未上榜" : m_iMyRanking.ToString());
        RefreshSelfinfo();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // At most one queued activation is handled per frame.
        if (m_kActiveCacheDic.Count > 0)
        {
            KeyValuePair<GameObject, int> item = m_kActiveCacheDic.First();
            OnActiveItem(item.Key, item.Value);
            m_kActiveCacheDic.Remove(item.Key);
        }
    }

    /// <summary>
    /// Linear scan for the player's role ID, returning its 1-based position (first entry gives 1)
    /// or -1.
    /// </summary>
    int InTheRankingList(RepeatedField<ST_RANK_ROLE_INFO> list)
    {
        if (list == null)
            return -1;

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].BaseInfo.RoleID == UserManager.Instance.RoleLogicID)
            {
                return i + 1;
            }
        }
        return -1;
    }

    public override void End()
    {
        _uiNetworkAwait?.End();
        // The tab handlers are lambdas, so they are cleared with RemoveAllListeners.
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        m_kButton_LordScoreList.onClick.RemoveAllListeners();
        m_kButton_PointScoreList.onClick.RemoveAllListeners();
        
        m_kButtonClose.onClick.RemoveListener(onClickButtonReturn);

        m_kButton_SelfRank.GetComponent<Button>().onClick.RemoveListener(onClickButton_SelfRank);

        EventLib.RemoveListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltJiangHuLordScoreRank,onEventRltJiangHuLordScoreRank);
        EventLib.RemoveListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltJiangHuOccupyScoreRank,onEventRltJiangHuOccupyScoreRank);
        EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);

        base.End();
    }

    void onClickButtonReturn()
    {
        // Closing runs the full End cleanup.
        End();
    }
    void OnActiveItem(GameObject go, int index)
    {
        go.SetActive(true);
        RepeatedField<ST_RANK_ROLE_INFO> list = null;
        switch (m_iRankType)
        {
            case 1:
                list = m_kLordScoreRankList;
            break;
            case 2:
                list = m_kOccupyScoreRankList;
            break;
        }
        if (list == null)
            return;
        // The index is a position in the active list.
        ST_RANK_ROLE_INFO item = list[index];
        UISubJiangHuRankList_Item uiItem = null;
        // A controller already known for this role is reused and rebound; otherwise a new one is
        // created on this row object and registered.
        if (!m_kUISubItemDic.TryGetValue(item.BaseInfo.RoleID, out uiItem))
        {
            uiItem = new UISubJiangHuRankList_Item();
            uiItem.Creator(go);
            uiItem.Start(this);
            m_kUISubItemDic.Add(item.BaseInfo.RoleID, uiItem);
        }
        // Rebinding passes the rank type, so the same controller redraws correctly after a tab
        // switch.
        uiItem.SetBaseInfo(item, index, m_iRankType);
    }

    /// <summary>
    /// 修改人物的动画
    /// </summary>
    /// <param name="iCharSkinID"></param>
    public void ChangePlayerSpine(int iCharSkinID)
    {
        Config_PlayerCharacterSkin_Object config = Config_PlayerCharacterSkin.Instance.Get(iCharSkinID);
        // The skeleton for the skin's model is loaded, then the graphic is reinitialised with
        // overwrite.
        m_kSpine_Charator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(config.kModel, AssetBundleTags.SpineAssets);
        m_kSpine_Charator.Initialize(true);
        m_kSpine_Charator.initialSkinName = "default";
    }
}
