/*
 * One reward column of the season pass track, or the detail item for the highlighted big reward
 * when built with the two-argument constructor. RefreshAll(level) redraws the level label, the
 * base and VIP reward icons, the claim button and the shades. It draws them from the season pass
 * info and the level it is given. RefreshCurrent switches which config is shown. Claim buttons
 * send accept requests to the game server, and the matching result event makes the item refresh
 * itself. The owning panel calls CheckVisible every frame to hide the content while the item is
 * off screen.
 */
using Protocol;
using Common;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using System;

class UISubJiangHuHaoXia_Award_ITem : UISubBase
{
    public int m_iConfigID;
    public Config_TaskSeasonPassPermitReward_Object m_kConfigInfo;
    ST_SEASON_PASSPERMIT_INFO m_kSeasonPassPermitInfo;
    Text m_kText_AwardLevel;
    Button m_kButton_ReceiveAward_Base;
    int m_iCurrentLevel;
    Button m_kButton_ReceiveAward_VIP;

    /// <summary>
    /// First child of the item object. CheckVisible toggles this child, never the item object
    /// itself.
    /// </summary>
    Transform _Root;
    Action<int, int, bool, int> m_konClickAction;
    /// <summary>
    /// True only for the detail item. It hides shades and the claim button, and stops End from
    /// calling base.End.
    /// </summary>
    bool m_bDontDestory;

    /// <summary>
    /// Strip item for one fixed config id.
    /// </summary>
    public UISubJiangHuHaoXia_Award_ITem(int key, Config_TaskSeasonPassPermitReward_Object value, ST_SEASON_PASSPERMIT_INFO kSeasonPassPermitInfo, Action<int, int, bool, int> action)
    {
        m_iConfigID = key;
        m_kConfigInfo = value;
        m_kSeasonPassPermitInfo = kSeasonPassPermitInfo;
        m_konClickAction = action;
        m_bDontDestory = false;
    }
    /// <summary>
    /// Detail item; its config is set later through RefreshCurrent.
    /// </summary>
    public UISubJiangHuHaoXia_Award_ITem(ST_SEASON_PASSPERMIT_INFO kSeasonPassPermitInfo, Action<int, int, bool, int> action)
    {
        m_kSeasonPassPermitInfo = kSeasonPassPermitInfo;
        m_konClickAction = action;
        m_bDontDestory = true;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // Without a parent argument, the object stays where Creator placed it.
        if (p.Length!=0)
        {
            GameObject kParent = p[0] as GameObject;
            m_kUIObject.transform.SetParent(kParent.transform, false);
        }
        _Root = m_kUIObject.transform.GetChild(0);
        m_kText_AwardLevel = m_kRcScript.Get("Text_AwardLevel").GetComponent<Text>();
        m_kButton_ReceiveAward_Base = m_kRcScript.Get("Button_ReceiveAward_Base").GetComponent<Button>();
        m_kButton_ReceiveAward_Base.onClick.AddListener(onclickButton_ReceiveAward_Base);
        m_kButton_ReceiveAward_VIP = m_kRcScript.Get("Button_ReceiveAward_VIP").GetComponent<Button>();
        m_kButton_ReceiveAward_VIP.onClick.AddListener(onclickButton_ReceiveAward_VIP);
        m_kButton_ReceiveAward = m_kRcScript.Get("Button_ReceiveAward").GetComponent<Button>();
        m_kButton_ReceiveAward.onClick.AddListener(onclickButton_ReceiveAward);
        

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onclickButton_Base);

        EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitScoreReward, EventCallBack_RltAcceptSeasonPassPermitScoreReward);
        EventLib.AddListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, onEventCallBack_RltBuySeasonPassPermitVIP);

        // Run once at start, so an off-screen item begins hidden.
        CheckVisible();
    }

    private void onEventCallBack_RltBuySeasonPassPermitVIP(int iType)
    {
        // After a VIP purchase, the VIP shade stays only on levels above the last refreshed level.
        m_kRcScript.Get("Image_Shade_VIP").SetActive(m_bDontDestory == false && m_iConfigID % 10000 > m_iCurrentLevel);
    }

    private void onclickButton_ReceiveAward()
    {
        // Sends the base request, then a second request when the player is VIP.
        onclickButton_ReceiveAward_Base();
        if (m_kSeasonPassPermitInfo.IsVip)
        {
            onclickButton_ReceiveAward_VIP();
        }
    }

    private void onclickButton_Base()
    {


    }

    private void EventCallBack_RltAcceptSeasonPassPermitScoreReward(MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD kMessage)
    {
        // Only the result for this item's own config id triggers a redraw, which uses the last
        // known level.
        if (kMessage.ConfigID == m_iConfigID)
        {
            RefreshAll(m_iCurrentLevel);
        }
    }



 
    private void onclickButton_ReceiveAward_Base()
    {
        // The request is sent only when the helper allows claiming this config id.
        if (SeasonPassPermitHelper.CheckAcceptSeasonPassPermitScoreReward( UserManager.Instance.m_kUserAsset, m_iConfigID, true))
        {
            Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender sender = new Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender();
            sender.m_kMessage.ConfigID = m_iConfigID;
            sender.Send(NetHelper.GetGameServerSession());
        }
    }
    private void onclickButton_ReceiveAward_VIP()
    {
        if (SeasonPassPermitHelper.CheckAcceptSeasonPassPermitScoreReward(UserManager.Instance.m_kUserAsset, m_iConfigID, true))
        {
            Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender sender = new Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender();
            sender.m_kMessage.ConfigID = m_iConfigID;
            sender.Send(NetHelper.GetGameServerSession());
        }
    }

    public override void End()
    {
        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitScoreReward, EventCallBack_RltAcceptSeasonPassPermitScoreReward);
        EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, onEventCallBack_RltBuySeasonPassPermitVIP);
        m_kButton_ReceiveAward_Base.onClick.RemoveListener(onclickButton_ReceiveAward_Base);
        m_kButton_ReceiveAward_VIP.onClick.RemoveListener(onclickButton_ReceiveAward_VIP);
        m_kButton_ReceiveAward.onClick.RemoveListener(onclickButton_ReceiveAward);
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onclickButton_Base);
        // The detail item keeps its object alive across the panel's End.
        if (m_bDontDestory)
        {
            return;
        }
        base.End();
    }
    public void RefreshCurrent(int iConfigID)
    {
        m_iConfigID = iConfigID;
        m_kConfigInfo = Config_TaskSeasonPassPermitReward.Instance.Get(iConfigID);
        // The level passed in is the config's own level, so the detail item shows its rewards as
        // reached.
        RefreshAll(iConfigID % 10000);
    }

 

    Button m_kButton_ReceiveAward;
    public bool CheckCanAccept()
    {
        // Config ids already claimed on the base and the VIP track.
        bool IsReceived = m_kSeasonPassPermitInfo.AccpetRewardList.Contains(m_iConfigID);
        bool IsReceivedByVip = m_kSeasonPassPermitInfo.AccpetVIPRewardList.Contains(m_iConfigID);
        // Claimable when the level is reached and this is not the detail item. The base reward
        // must be unclaimed, or the player is VIP with the VIP reward unclaimed. Also, the player
        // is VIP or the base reward list is non-empty. Example: level 12, config level 10, not
        // VIP, base unclaimed with rewards gives true.
        if (m_iConfigID % 10000 <= m_iCurrentLevel && m_bDontDestory == false)
        {
            if (IsReceived == false || (m_kSeasonPassPermitInfo.IsVip && IsReceivedByVip == false))
            {
                if (m_kSeasonPassPermitInfo.IsVip == true || (m_kConfigInfo.kReward != null && m_kConfigInfo.kReward.Count > 0))
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// True once the current level reaches this item's level, whether or not its rewards are
    /// claimed.
    /// </summary>
    public bool CheckEXPFull()
    {
        return m_iConfigID % 10000 <= m_iCurrentLevel;
    }
    internal void RefreshAll(int iCurrentLevel)
    {
        // The stored level is also used by CheckCanAccept, CheckEXPFull and the event handlers.
        m_iCurrentLevel = iCurrentLevel;

        m_kText_AwardLevel.text = (m_iConfigID % 10000).ToString();



        bool IsReceived = m_kSeasonPassPermitInfo.AccpetRewardList.Contains(m_iConfigID);
        bool IsReceivedByVip = m_kSeasonPassPermitInfo.AccpetVIPRewardList.Contains(m_iConfigID);
        // The base row is built first, then the VIP row, each with its own claimed flag.
        CreateAwardItem(iCurrentLevel, IsReceived, false);
        CreateAwardItem(iCurrentLevel, IsReceivedByVip, true);
        m_kButton_ReceiveAward.gameObject.SetActive(CheckCanAccept());

        m_kRcScript.Get("Image_Shade").SetActive(m_bDontDestory == false&&m_iConfigID % 10000 > iCurrentLevel);
        // The VIP shade covers non-VIP players at every level, and VIP players above the current
        // level.
        m_kRcScript.Get("Image_Shade_VIP").SetActive(m_bDontDestory == false && (!m_kSeasonPassPermitInfo.IsVip || m_iConfigID % 10000 > m_iCurrentLevel));
    }


    public override void CheckVisible(float offset = 0)
    {
        var viewPos = UIManager.m_kUICamera.WorldToViewportPoint(GetPostion());
        // Visible when the viewport point lies inside [−offset, 1 + offset] on both axes. With the
        // default offset of 0, that is exactly the camera view.
        if (viewPos.x >= -offset && viewPos.x <= 1 + offset && viewPos.y >= -offset && viewPos.y <= 1 + offset)
        {
            _Root.gameObject.SetActive(true);
        }
        else
        {
            _Root.gameObject.SetActive(false);
        }
    }

    private void CreateAwardItem(int iCurrentLevel,bool isReceived,bool isVipRoot)
    {
        GameObject kRootGameObject;
        kRootGameObject = isVipRoot? m_kRcScript.Get("Root_AwardItem_Orange"): m_kRcScript.Get("Root_AwardItem_Blue");
        // The row is emptied before refilling, so repeated refreshes do not stack icons.
        UIManager.ClearChildren(kRootGameObject);

        var v1 = (isVipRoot) ? m_kConfigInfo.kVIPReward : m_kConfigInfo.kReward;
        // A null reward list leaves the row empty.
        if (v1 == null)
        {
            return;
        }
        foreach (var item in v1)
        {


            GameObject kNewObject = ObjectPool.Instance.Fetch("UISubJiangHuHaoXia_Award_AssetITem", "UIPrefab");
            kNewObject.transform.SetParent(kRootGameObject.transform, false);
            var kReferenceCollector = kNewObject.GetComponent<ReferenceCollector>();
            kReferenceCollector.Get("Image_Orange").SetActive(isVipRoot);
            kReferenceCollector.Get("Image_Blue").SetActive(!isVipRoot);

            // The first child of the coloured frame marks a claimable reward. It appears when the
            // reward is unclaimed and the level is reached, and, in the VIP row, only for VIP
            // players.
            kReferenceCollector.Get((isVipRoot ? "Image_Orange" : "Image_Blue")).transform.GetChild(0).gameObject.SetActive(isReceived == false && m_iConfigID % 10000 <= iCurrentLevel && (isVipRoot ? m_kSeasonPassPermitInfo.IsVip : true));
            kReferenceCollector.Get("Image_Received").SetActive(isReceived);


            UILib.SetAssetItemIcon(kReferenceCollector.Get("Image_AwardItem").GetComponent<Image>(), item.Key);
            kReferenceCollector.Get("Text_AwardItemDesc").GetComponent<Text>().text = item.Value.ToString();

            Button kButton = kNewObject.GetComponent<Button>();
            // Any listener already on the fetched object is cleared, so one click fires exactly
            // one callback.
            kButton.onClick.RemoveAllListeners();
            kButton.onClick.AddListener(() =>
            {
                // The lambda captures this entry and row, and reports the level as config id %
                // 10000.
                m_konClickAction?.Invoke(item.Key, item.Value, isVipRoot, m_iConfigID%10000);
            });
        }
    }

}
