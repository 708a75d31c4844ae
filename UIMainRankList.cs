/*
 * Shows a leaderboard panel with three tabs, chosen by rank type 1, 2 or 3. Each tab is backed by
 * a list of ST_RANK_ROLE_INFO that arrives through an EventLib callback and is cached in its own
 * field. Refresh takes the cached list for the active tab; if that list is still null, it sends a
 * request and waits for the matching callback to call Refresh again. The VirtualList reports each
 * row it shows to OnActiveItem, which binds a UISubRankList_Item per role ID. Those rows call back
 * into ChangePlayerSpine to show the selected player's character, while UINetworkAwait spins until
 * the score-race list arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protocol;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AutoGen;

public class UIMainRankList : UIBase
{
    /// <summary>
    /// Cached server lists, one per tab. Null means the list has not been received yet, which makes
    /// Refresh send a request instead of binding rows.
    /// </summary>
    RepeatedField<ST_RANK_ROLE_INFO> m_kScoreRaceRankList = null;
    RepeatedField<ST_RANK_ROLE_INFO> m_kWinFirstRankList = null;
    RepeatedField<ST_RANK_ROLE_INFO> m_kWinningStreakRankList = null;
    private GameObject m_kScroll_View;
    private Spine.Unity.SkeletonGraphic     m_kSpine_Charator;
    private GameObject m_kToggle_RankScoreList;
    private GameObject m_kToggle_ChampionList;
    private GameObject m_kToggle_WinningList;
    private GameObject m_kViewContent;
    private VirtualList m_kVirtualList;
    /// <summary>
    /// The active tab: 1 score race, 2 win-first, 3 winning streak. OnActiveItem also reads it to
    /// decide which cached list a row index refers to.
    /// </summary>
    private int m_iRankType;
    private GameObject m_kButton_SelfRank;
    /// <summary>
    /// The local player's one-based position in the active list, or -1 when the player is absent.
    /// The self-rank button ignores any value below 1.
    /// </summary>
    private int m_iMyRanking = 0;

    public GameObject m_kButtonClose;
    
    //------------UI Define--------------
    UINetworkAwait                        _uiNetworkAwait;
    /// <summary>
    /// Row controllers keyed by role ID, filled by OnActiveItem and ended and cleared on every
    /// Refresh. The self-rank button looks up the local player here.
    /// </summary>
    private Dictionary<long,UISubRankList_Item> m_kUISubItemDic = new Dictionary<long, UISubRankList_Item>();
    /// <summary>
    /// Pending row activations, drained one per frame by Update. Refresh clears it before rebinding
    /// the list.
    /// </summary>
    private Dictionary<GameObject, int> m_kActiveCacheDic = new Dictionary<GameObject, int>();
    
    #region LifeCircle
    
    public override void        Start(params object[] p)
    {
        base.Start(p);
        
        //事件相关
        Common.EventLib.AddListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltScoreRaceRank,onEventScoreRaceRankCallback);
        Common.EventLib.AddListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltWinningStreakRank,onEventWinningStreakRankCallback);
        Common.EventLib.AddListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltWinFirstRank,onEventWinFirstRankCallback);
        
        // Button
        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kButton_SelfRank = m_kRcScript.Get("Button_SelfRank");
        m_kButton_SelfRank.SetActive(false);
        m_kButton_SelfRank.GetComponent<Button>().onClick.AddListener(onClickButton_SelfRank);
        
        // ScrollView
        m_kViewContent = m_kRcScript.Get("ViewContent");
        m_kVirtualList = m_kViewContent.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);
        m_kScroll_View = m_kRcScript.Get("Scroll View");

        // Spine
        m_kSpine_Charator = m_kRcScript.Get("Spine_Charator").GetComponent<Spine.Unity.SkeletonGraphic>();
        m_kRcScript.Get("Spine_Charator").SetActive(false);
        
        m_kViewContent.SetActive(false);
        
        // Toggle
        m_kToggle_RankScoreList = m_kRcScript.Get("Toggle_RankScoreList");
        m_kToggle_ChampionList = m_kRcScript.Get("Toggle_ChampionList");
        m_kToggle_WinningList = m_kRcScript.Get("Toggle_WinningList");

        // Each toggle passes its fixed tab number, and the handler ignores the off event of the
        // toggle being left.
        m_kToggle_RankScoreList.GetComponent<Toggle>().onValueChanged.AddListener((bIsOn) => onToggleValueChange_Menu(bIsOn,1));
        m_kToggle_ChampionList.GetComponent<Toggle>().onValueChanged.AddListener((bIsOn) => onToggleValueChange_Menu(bIsOn,2));
        m_kToggle_WinningList.GetComponent<Toggle>().onValueChanged.AddListener((bIsOn) => onToggleValueChange_Menu(bIsOn, 3));

        // If the first toggle already starts on, no change event will fire, so the tab is set
        // directly. Otherwise, turning it on fires the handler, which refreshes tab 1 before the
        // call below.
        if(m_kToggle_RankScoreList.GetComponent<Toggle>().isOn)            m_iRankType = 1;
        else m_kToggle_RankScoreList.GetComponent<Toggle>().isOn = true;

        Refresh(m_iRankType);
        
        // The spinner is parented under Panel_Content and is stopped by the score-race reply.
        _uiNetworkAwait = new UINetworkAwait();
        _uiNetworkAwait.Creator("UINetworkAwait");
        _uiNetworkAwait.Start(m_kRcScript.Get("Panel_Content"));
    }

    private void onClickButton_SelfRank()
    {
        // The player is not ranked (-1) or no ranking has been computed yet, so there is nothing
        // to scroll to.
        if (m_iMyRanking <= 0) return;
        RectTransform rect = m_kViewContent.GetComponent<RectTransform>();
        float realHeight = m_kScroll_View.GetComponent<RectTransform>().sizeDelta.y;
        // Scrolling only happens when the content is taller than the viewport. The offset is the
        // row index times a 62.5 row height, capped at content minus viewport height. Example:
        // rank 10 gives 562.5; with 3125 content and a 500 viewport the cap is 2625, so 562.5 is
        // used, while rank 50 gives 3062.5 and is capped to 2625.
        if (rect.sizeDelta.y > realHeight)
        {
            float y = (float) (m_iMyRanking - 1) * 62.5f;
            y = y > (rect.sizeDelta.y - realHeight) ? rect.sizeDelta.y - realHeight : y;
            rect.localPosition = new Vector3(0, y);
        }

        // The player's own row is selected only if the VirtualList has already bound it, because
        // controllers exist only for activated rows.
        UISubRankList_Item item;
        m_kUISubItemDic.TryGetValue(UserManager.Instance.RoleLogicID,out item);
        if (item != null)
        {
            item.onClickButtonRefreshSpine();
        }
    }

    /// <summary>
    /// Requests all three lists at once; each reply arrives on its own event.
    /// </summary>
    void ReqScoreRaceRank()
    {
        Client2GameServer_ReqScoreRaceRank_Sender sender = new Client2GameServer_ReqScoreRaceRank_Sender();
        sender.Send(NetHelper.GetGameServerSession());
        Client2GameServer_ReqWinningStreakRank_Sender sender1 = new Client2GameServer_ReqWinningStreakRank_Sender();
        sender1.Send(NetHelper.GetGameServerSession());
        Client2GameServer_ReqWinFirstRank_Sender sender2 = new Client2GameServer_ReqWinFirstRank_Sender();
        sender2.Send(NetHelper.GetGameServerSession());
    }


    /// <summary>
    /// Score-race reply: stops the spinner and caches the list even when another tab is showing,
    /// but redraws only if tab 1 is active. The content, the character and the self-rank button are
    /// then shown through UtilsLib.InvokeDelay.
    /// </summary>
    private void onEventScoreRaceRankCallback(RepeatedField<ST_RANK_ROLE_INFO> kScoreRaceRankList)
    {
        _uiNetworkAwait.End();
        
        Debug.Log(string.Format("天梯排行榜 {0}",kScoreRaceRankList.Count));
        m_kScoreRaceRankList = kScoreRaceRankList;
        if (m_iRankType != 1) return;
        Refresh(1);
        
        UtilsLib.InvokeDelay(() =>
        {
            m_kRcScript.Get("Spine_Charator").SetActive(true);
            m_kRcScript.Get("ViewContent").SetActive(true);
            m_kButton_SelfRank.SetActive(true);
        }, null);
    }

    /// <summary>
    /// Win-first reply: caches the list and redraws only when tab 2 is active. Unlike the
    /// score-race reply, it leaves the spinner and the self-rank button as they are.
    /// </summary>
    private void onEventWinFirstRankCallback(RepeatedField<ST_RANK_ROLE_INFO> kScoreRaceRankList)
    {
        
        Debug.Log(string.Format("夺冠排行榜 {0}",kScoreRaceRankList.Count));
        m_kWinFirstRankList = kScoreRaceRankList;
        if (m_iRankType != 2) return;
        Refresh(2);
        m_kRcScript.Get("Spine_Charator").SetActive(true);
        m_kRcScript.Get("ViewContent").SetActive(true);

    }

    /// <summary>
    /// Winning-streak reply, following the same pattern for tab 3.
    /// </summary>
    private void onEventWinningStreakRankCallback(RepeatedField<ST_RANK_ROLE_INFO> kScoreRaceRankList)
    {
        Debug.Log(string.Format("连胜排行榜 {0}",kScoreRaceRankList.Count));
        m_kWinningStreakRankList = kScoreRaceRankList;
        if (m_iRankType != 3) return;

        Refresh(3);
        m_kRcScript.Get("Spine_Charator").SetActive(true);
        m_kRcScript.Get("ViewContent").SetActive(true);
    }

    /// <summary>
    /// Toggles fire for both on and off, and only the newly selected one refreshes, so a tab switch
    /// redraws once.
    /// </summary>
    void onToggleValueChange_Menu(bool bRefresh,int itype)
    {
        if (!bRefresh) return;
        Refresh(itype);
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
    }

    /// <summary>
    /// Rebuilds the panel for a tab. It ends and forgets all row controllers, then takes the cached
    /// list and the local player's own score text for that tab. It then rebinds the VirtualList,
    /// selects a row, updates the header texts and scrolls to the top.
    /// </summary>
    void Refresh(int itype)
    {
        m_iRankType = itype;
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        RepeatedField<ST_RANK_ROLE_INFO> kItemList = null;
        string kLabel = "";
        string kRankScore = "";
        foreach (var VARIABLE in m_kUISubItemDic)
        {
            VARIABLE.Value.End();
        }
        m_kUISubItemDic.Clear();
        switch (m_iRankType)
        {
            case 1:
                kLabel = "段位：";
                kItemList =m_kScoreRaceRankList;  
                // If the list is missing, it is requested and the switch exits. The reply callback
                // calls Refresh again if this tab is still active.
                if(kItemList == null)
                {
                    Client2GameServer_ReqScoreRaceRank_Sender kSender = new Client2GameServer_ReqScoreRaceRank_Sender();
                    kSender.Send(NetHelper.GetGameServerSession());
                    break;
                } 
                // The header icon and text use the local player's own score-race rank, looked up
                // in its config row.
                var rankRow = Config_ScoreRaceRank.Instance.Get(UserManager.Instance.m_kUserAsset.ScoreRaceRank);
                var rankSprite = UIManager.Instance.GetImageSprite(rankRow.kSmallIcon, "DynUI_Common");
                m_kRcScript.Get("Image_RankIcon").GetComponent<Image>().sprite = rankSprite;
                kRankScore = rankRow.kSmallName;
                break;
            case 2:
                kLabel = "夺冠：";
                kItemList = m_kWinFirstRankList;
                if (kItemList == null)
                {
                    Client2GameServer_ReqWinFirstRank_Sender kSender = new Client2GameServer_ReqWinFirstRank_Sender();
                    kSender.Send(NetHelper.GetGameServerSession());
                    break;
                }
                kRankScore = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinFirstCount.ToString();
                break;
            case 3:
                kLabel = "连胜：";
                kItemList = m_kWinningStreakRankList;
                if (kItemList == null)
                {
                    Client2GameServer_ReqWinningStreakRank_Sender kSender = new Client2GameServer_ReqWinningStreakRank_Sender();
                    kSender.Send(NetHelper.GetGameServerSession());
                    break;
                }
                kRankScore = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount.ToString();
                break;
        }
        
        // While a list is pending, the VirtualList, selection and header texts are left as they
        // were.
        if (kItemList == null)
        {
            return;
        }
        m_kActiveCacheDic.Clear();
        m_kVirtualList.InitData(kItemList);
        
        // Rows already bound by the VirtualList are in the dictionary here. If any exist, the
        // first enumerated one is selected to load its character; otherwise the character view is
        // hidden.
        if (m_kUISubItemDic.Count > 0)
        {
            m_kSpine_Charator.gameObject.SetActive(true);
            m_kUISubItemDic.First().Value.onClickButtonRefreshSpine();
        }
        else
        {
            m_kSpine_Charator.gameObject.SetActive(false);
        }
        
        // One-based position or -1. The text below shows the position, or the not-ranked wording
        // for -1.
        m_iMyRanking = InTheRankingList(kItemList);
        m_kRcScript.Get("Text_RankLabel").GetComponent<Text>().text = kLabel;
        m_kRcScript.Get("Image_RankIcon").gameObject.SetActive(m_iRankType == 1);
        m_kRcScript.Get("Text_SelfRank").GetComponent<Text>().text = "我的排名：" + (m_iMyRanking == -1 ? "未上榜" : m_iMyRanking.ToString());
        
        m_kRcScript.Get("Text_RankScore").GetComponent<Text>().text = kRankScore;
        // 1 is the top of a vertical ScrollRect, so every redraw starts from the first rank.
        m_kScroll_View.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }

    /// <summary>
    /// Besides spinning the wait icon, handles at most one cached row activation per frame and then
    /// removes it.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        _uiNetworkAwait.Update(dt);
        if (m_kActiveCacheDic.Count > 0)
        {
            var kValue = m_kActiveCacheDic.First();
            OnActiveItem(kValue.Key, kValue.Value);
            m_kActiveCacheDic.Remove(kValue.Key);
        }
    }

    /// <summary>
    /// A linear search for the local player's role ID. It returns the one-based position (index 0
    /// gives 1), or -1 when the list is null or does not contain the player.
    /// </summary>
    int InTheRankingList(RepeatedField<ST_RANK_ROLE_INFO> list)
    {
        if (list == null) return -1;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].BaseInfo.RoleID == UserManager.Instance.RoleLogicID)
            {
                return i + 1;
            }
        }

        return -1;
    }
    
    /// <summary>
    /// Detaches every listener added in Start. The spinner is null-checked because Start creates it
    /// last.
    /// </summary>
    public override void        End()
    {
        _uiNetworkAwait?.End();
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        m_kToggle_RankScoreList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggle_ChampionList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggle_WinningList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kButtonClose.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButton_SelfRank.GetComponent<Button>().onClick.RemoveListener(onClickButton_SelfRank);
        Common.EventLib.RemoveListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltScoreRaceRank,onEventScoreRaceRankCallback);
        Common.EventLib.RemoveListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltWinningStreakRank,onEventWinningStreakRankCallback);
        Common.EventLib.RemoveListener<RepeatedField<ST_RANK_ROLE_INFO>>(UIMainRankList_Event.RltWinFirstRank,onEventWinFirstRankCallback);
        
        base.End();
    }
    
    #endregion
    
    #region  ============ UI事件 ============

    /// <summary>
    /// 点击返回按钮
    /// </summary>
    void        onClickButtonReturn()
    {
        End();
    }

    #endregion

    /// <summary>
    /// VirtualList callback for a row GameObject shown at a list index. The index is read from the
    /// current tab's list, so it must be below that list's count. Controllers are keyed by role ID,
    /// so a role seen again reuses its controller and only its data is rebound.
    /// </summary>
    private void OnActiveItem(GameObject go, int index)
    {
        go.SetActive(true);
        RepeatedField<ST_RANK_ROLE_INFO> kItemList = null;
        
        
        switch (m_iRankType)
        {
            case 1:
                kItemList =m_kScoreRaceRankList;
                break;
            case 2:
                kItemList = m_kWinFirstRankList;
                break;
            case 3:
                kItemList = m_kWinningStreakRankList;
                break;
        }
        
        if (kItemList == null)
        {
           return;
        }

        ST_RANK_ROLE_INFO kRoleInfo = kItemList[index];
        
        UISubRankList_Item item = null;
        if (!m_kUISubItemDic.TryGetValue(kRoleInfo.BaseInfo.RoleID, out item))
        {
            item = new UISubRankList_Item();
            item.Creator(go);
            item.Start(this);
            m_kUISubItemDic.Add(kRoleInfo.BaseInfo.RoleID,item);
        }
        
        item.SetBaseInfo(kRoleInfo,index,m_iRankType);
    }
    

    /// <summary>
    /// Called by a selected row. It loads the skeleton of the given character skin from the
    /// spineassets bundle and reinitializes the SkeletonGraphic.
    /// </summary>
    public void ChangePlayerSpine(int iCharSkinID)
    {
        Config_PlayerCharacterSkin_Object kData = Config_PlayerCharacterSkin.Instance.Get(iCharSkinID);
        m_kSpine_Charator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(kData.kModel, "spineassets");
        m_kSpine_Charator.Initialize(true);
        m_kSpine_Charator.initialSkinName = "default";
    }

}

/// <summary>
/// A spinning wait indicator placed inside another panel.
/// </summary>
class UINetworkAwait:UISubBase
{
    private RectTransform _Icon;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be the parent GameObject. Passing false for worldPositionStays keeps the
        // prefab's local layout under the new parent.
        GameObject parent = p[0] as GameObject;
        m_kUIObject.transform.SetParent(parent.transform,false);
        _Icon = m_kRcScript.Get("Icon").GetComponent<RectTransform>();
    }

    public override void        Update(float dt)
    {
        base.Update(dt);
        // Turns about z by -dt/4 degrees each frame, for example -0.004 at a dt of 0.016.
        _Icon.Rotate(new Vector3(0,0,0 - dt/4));
    }
    

    public void Enable(bool enable)
    {
        m_kUIObject.SetActive(enable);
    }

    public override void End()
    {
        base.End();
    }
}
