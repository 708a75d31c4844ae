/*
 * Shows the season pass reward track: the player's level and progress, a horizontal strip of
 * per-level reward items, and a panel that highlights one big reward. Start looks up the widgets
 * and subscribes to purchase and claim results. It then builds the detail item and the strip, and
 * calls RefreshAll. Each purchase result and each receive-all result calls RefreshAll again.
 * Scrolling the strip moves the highlight to the next big reward ahead. Clicking any reward icon
 * fills the panel through onclickCallBack, and scrolling stops overwriting it until the strip is
 * rebuilt. End removes the subscriptions and ends every child item.
 */
using Protocol;
using Common;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using UnityEngine.Events;
using Debug = UnityEngine.Debug;
using System.Collections.Generic;
using AutoGen;

class UISubJiangHuHaoXia_Award : UISubBase
{
    Button m_kButton_BuyLevel;
    Text m_kText_TimeDescribe;
    Text m_kText_XiaYiLevel;
    Text m_kText_XiaYiExp;
    Image m_kImage_XiaYiExpBar;
    Image m_kImage_BigAwardItem;
    SkeletonGraphic m_kSpine_Charator;
    ScrollRect m_kScrollView;
    ST_SEASON_PASSPERMIT_INFO m_kSeasonPassPermitInfo;
    /// <summary>
    /// Reward configs for the current season, keyed by config id; Start takes their count as the
    /// maximum level.
    /// </summary>
    Dictionary<int, Config_TaskSeasonPassPermitReward_Object> m_kConfig_Rewarddic;



    int m_iMaxLevel;
    UISubJiangHuHaoXia_Award_ITem m_kCurrentSelect_Item;
    Button m_kButton_BuyHaoXia;
    int m_iCurrentLevel;
    /// <summary>
    /// Config ids of the big-reward entries, in the order the config dictionary yields them.
    /// </summary>
    List<int> m_kBigAwardPosList = new List<int>();
    /// <summary>
    /// Normalized scroll position of each entry in m_kBigAwardPosList, at the same index.
    /// </summary>
    List<float> m_kBigAwardPosList2 = new List<float>();
    /// <summary>
    /// One strip item per reward config, kept so they can be refreshed, checked for visibility each
    /// frame and ended.
    /// </summary>
    List<UISubJiangHuHaoXia_Award_ITem> m_kUISubBases = new List<UISubJiangHuHaoXia_Award_ITem>();
    public UISubJiangHuHaoXia_Award()
    {
    }
    
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be the GameObject this panel is attached under.
        GameObject kParent= p[0] as GameObject;
        m_kUIObject.transform.SetParent(kParent.transform, false);
        EventLib.AddListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitEXP, OnEventCallBack_RltBuySeasonPassPermitEXP);
        EventLib.AddListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, OnEventCallBack_RltBuySeasonPassPermitEXP);
        EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitScoreReward, EventCallBack_RltAcceptSeasonPassPermitScoreReward);

        m_kButton_BuyLevel = m_kRcScript.Get("Button_BuyLevel").GetComponent<Button>();
        m_kButton_BuyLevel.onClick.AddListener(onClickButton_BuyLevel);
        m_kButton_BuyHaoXia = m_kRcScript.Get("Button_BuyHaoXia").GetComponent<Button>();
        m_kButton_BuyHaoXia.onClick.AddListener(onClickButton_BuyHaoXia);
        m_kButton_BuyHaoXia2 = m_kRcScript.Get("Button_BuyHaoXia2").GetComponent<Button>();
        m_kButton_BuyHaoXia2.onClick.AddListener(onClickButton_BuyHaoXia);
        m_kButton_ReceivAllAward = m_kRcScript.Get("Button_ReceivAllAward").GetComponent<Button>();
        m_kButton_ReceivAllAward.onClick.AddListener(onClickButton_ReceivAllAward);

        m_kText_AwardItemName = m_kRcScript.Get("Text_AwardItemName").GetComponent<Text>();
        m_kText_AwardNeedLevel = m_kRcScript.Get("Text_AwardNeedLevel").GetComponent<Text>();

        m_kText_TimeDescribe = m_kRcScript.Get("Text_TimeDescribe").GetComponent<Text>();
        m_kText_XiaYiLevel = m_kRcScript.Get("Text_XiaYiLevel").GetComponent<Text>();
        m_kText_XiaYiExp = m_kRcScript.Get("Text_XiaYiExp").GetComponent<Text>();
        m_kImage_XiaYiExpBar = m_kRcScript.Get("Image_XiaYiExpBar").GetComponent<Image>();
        m_kImage_BigAwardItem = m_kRcScript.Get("Image_BigAwardItem").GetComponent<Image>();
        m_kSpine_Charator = m_kRcScript.Get("Spine_Charator").GetComponent<SkeletonGraphic>();
        m_kScrollView = m_kRcScript.Get("ScrollView").GetComponent<ScrollRect>();
        m_kScrollView.onValueChanged.AddListener(onValueChangedCallBack);


        var kContent_AwardObject = m_kRcScript.Get("Content_Award");
        var kCurrentSelect_ItemObject = m_kRcScript.Get("CurrentSelect_Item");

        m_kSeasonPassPermitInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo;
        m_kConfig_Rewarddic = CSVHelper.GetAllObject(Config_TaskSeasonPassPermitReward.Instance, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        m_iMaxLevel = m_kConfig_Rewarddic.Count;
        // The detail item uses the two-argument constructor, so its End keeps its object alive and
        // it never shows shades or a claim button.
        m_kCurrentSelect_Item = new UISubJiangHuHaoXia_Award_ITem(m_kSeasonPassPermitInfo, onclickCallBack);
        m_kCurrentSelect_Item.Creator(kCurrentSelect_ItemObject);
        m_kCurrentSelect_Item.Start();
        // The strip must exist before RefreshAll, which walks m_kUISubBases to refresh the items
        // and pick a scroll position.
        CreateAwardItem();
        RefreshAll();
    }

    private void EventCallBack_RltAcceptSeasonPassPermitScoreReward(MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD kMessage)
    {
        // ConfigID 0 is what onClickButton_ReceivAllAward sends, so this reacts only to
        // receive-all results; single claims are handled by the item whose ConfigID matches.
        if (kMessage.ConfigID==0)
        {
            RefreshAll();
        }

    }

    private void onValueChangedCallBack(Vector2 arg0)
    {
        // Selects the first big reward whose stored position lies beyond the horizontal scroll
        // value. For example, with positions 0.13 and 0.55 and a scroll of 0.3, the second one is
        // chosen. It is skipped when it is already selected, and nothing changes once the scroll
        // passes the last position.
        for (int i = 0; i < m_kBigAwardPosList2.Count; i++)
        {
            float v = m_kBigAwardPosList2[i];
            if (arg0.x<v)
            {
                if (m_kBigAwardPosList[i]==m_kCurrentSelect_Item.m_iConfigID)
                {
                    break;
                }
                else
                {
                    SetCurrentItem(m_kBigAwardPosList[i]);
                }
                break;
            }
        }
    }

    private void onClickButton_ReceivAllAward()
    {
        // The helper decides whether anything can be claimed; when nothing can, no request is
        // sent.
        if (!SeasonPassPermitHelper.CheckAcceptAllSeasonPassPermitScoreReward(UserManager.Instance.m_kUserAsset))
        {
            return;
        }

        Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender sender = new Client2GameServer_ReqAcceptSeasonPassPermitScoreReward_Sender();
        // ConfigID 0 asks the server for every claimable reward at once.
        sender.m_kMessage.ConfigID = 0;
        sender.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Used for both the EXP and the VIP purchase results, because either one can change the level,
    /// the progress or the VIP state.
    /// </summary>
    private void OnEventCallBack_RltBuySeasonPassPermitEXP(int obj)
    {
        RefreshAll();
    }

    private void onClickButton_BuyHaoXia()
    {
        UIManager.Instance.CreateUI<UISubJiangHuHaoXia_BuyVip>(UI_LAYOUT.Normal);
    }

    private void onClickButton_BuyLevel()
    {
        // The current level is handed to the buy screen as its argument.
        UIManager.Instance.CreateUI<UISubJiangHuHaoXia_BuyExp>(UI_LAYOUT.Normal, m_iCurrentLevel);
    }

    int _iCurrentLevelConfigID
    {
        get
        {
            int serverIndex = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex;
            // From season 2 on, config ids carry the season in the ten-thousands. Season 3, level
            // 7 gives 30007, while season 1 gives 7; the code elsewhere recovers the level with %
            // 10000.
            return m_iCurrentLevel + ((serverIndex > 1) ? serverIndex * 10000 : 0);
        }
    }

    public void RefreshAll()
    {
        RefreshPlayerSpine();

        // The helper returns the level reached by TotalScore and the total score needed for the
        // next level.
        int iNextLevelScroe;
        (m_iCurrentLevel, iNextLevelScroe) = SeasonPassPermitHelper.GetSeasonPassPermitLevelByScore(m_kSeasonPassPermitInfo.TotalScore, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
        Config_TaskSeasonPassPermitReward_Object kCurrentConfig = Config_TaskSeasonPassPermitReward.Instance.Get(_iCurrentLevelConfigID);

        m_kText_XiaYiLevel.text = m_iCurrentLevel.ToString() + "级";

        if (m_iCurrentLevel < m_iMaxLevel)
        {
            // Progress is measured inside the current level. With TotalScore 1250, a current-level
            // iScore of 1000 and a next threshold of 1500, the text is "250/500". A missing config
            // counts as a threshold of 0.
            m_kText_XiaYiExp.text = string.Format("{0}/<color=#7ec3e6>{1}</color>", (m_kSeasonPassPermitInfo.TotalScore - (kCurrentConfig == null ? 0 : kCurrentConfig.iScore)), (iNextLevelScroe - (kCurrentConfig == null ? 0 : kCurrentConfig.iScore)));

        }
        else
        {
            m_kText_XiaYiExp.text = "MAX";

        }


        m_kButton_BuyHaoXia.gameObject.SetActive(!m_kSeasonPassPermitInfo.IsVip);
        m_kButton_BuyHaoXia2.gameObject.SetActive(!m_kSeasonPassPermitInfo.IsVip);

        m_kText_TimeDescribe.text = "";

        // Same ratio as the text above: 250/500 gives a half-filled bar.
        m_kImage_XiaYiExpBar.fillAmount = (float)(m_kSeasonPassPermitInfo.TotalScore - (kCurrentConfig == null ? 0 : kCurrentConfig.iScore)) / (float)(iNextLevelScroe - (kCurrentConfig == null ? 0 : kCurrentConfig.iScore));
        int _positionIndex = -1;
        // Every item is refreshed first, so CheckCanAccept and CheckEXPFull see the new level. The
        // scroll target is the earliest item that either has something to claim or has a level not
        // yet reached.
        for (int i = 0; i < m_kUISubBases.Count; i++)
        {
            m_kUISubBases[i].RefreshAll(m_iCurrentLevel);
            if (_positionIndex == -1 && m_kUISubBases[i].CheckCanAccept())
            {
                _positionIndex = i;
            }
            if (_positionIndex == -1 && m_kUISubBases[i].CheckEXPFull() == false)
            {
                _positionIndex = i;
            }

        }
        _positionIndex = _positionIndex == -1 ? 0 : _positionIndex;
        // Indices 0 and 1 keep the strip at its start. Otherwise the position is index/Count;
        // index 10 of 50 items gives 0.2.
        m_kScrollView.horizontalNormalizedPosition = _positionIndex <=1?0: ((float)1 / (float)m_kUISubBases.Count) * (_positionIndex);
        m_kButton_ReceivAllAward.gameObject.SetActive(SeasonPassPermitHelper.CheckAcceptAllSeasonPassPermitScoreReward(UserManager.Instance.m_kUserAsset));
    }

    public void RefreshPlayerSpine()
    {
        int iUseSkinID = UserHelper.GetUseSkinID(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData);
        Config_PlayerCharacterSkin_Object kConfig_PlayerCharacterSkin = Config_PlayerCharacterSkin.Instance.Get(iUseSkinID);

        // The skin config's model name picks the Spine data asset; the graphic is reinitialized
        // after the asset is swapped.
        m_kSpine_Charator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(kConfig_PlayerCharacterSkin.kModel, "spineassets");
        m_kSpine_Charator.Initialize(true);
        m_kSpine_Charator.initialSkinName = "default";
    }

    private void CreateAwardItem()
    {
        // Rebuilding the strip re-enables scroll-driven highlighting, even after an earlier icon
        // click disabled it.
        m_bNotSelcet = true;
        // Old items are ended before the lists are cleared, so no stale item keeps its objects or
        // event listeners.
        foreach (var kUI in m_kUISubBases)
        {
            kUI.End();
        }
        m_kUISubBases.Clear();
        m_kBigAwardPosList.Clear();
        m_kBigAwardPosList2.Clear();

        Dictionary<int,Config_TaskSeasonPassPermitReward_Object> kConfigRewardDic = CSVHelper.GetAllObject(Config_TaskSeasonPassPermitReward.Instance,UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);

        // With no configs for this season, the strip stays empty and no highlight is set.
        if (kConfigRewardDic.Count==0)
        {
            return;
        }

        foreach (var v in kConfigRewardDic)
        {
            UISubJiangHuHaoXia_Award_ITem kAwardUI = new UISubJiangHuHaoXia_Award_ITem(v.Key,v.Value, m_kSeasonPassPermitInfo, onclickCallBack);
            kAwardUI.Creator("UISubJiangHuHaoXia_Award_ITem");
            // Each item is parented under Content_Award, in dictionary order.
            kAwardUI.Start(m_kRcScript.Get("Content_Award"));
            m_kUISubBases.Add(kAwardUI);

            if (v.Value.bBigReward)
            {
                m_kBigAwardPosList.Add(v.Key);
            }
        }
        // The first big reward becomes the initial highlight.
        SetCurrentItem(m_kBigAwardPosList[0]);
        // Total strip length in the units used below. For 50 items: 50*132 + 49*5 + 20 - 568 =
        // 6297.
        float fTotalWidth = m_kUISubBases.Count * 132 + (m_kUISubBases.Count - 1) * 5 + 20 - (1004 - 436);
        for (int i = 0; i < m_kBigAwardPosList.Count; i++)
        {
            int iLevel = m_kBigAwardPosList[i] % 10000;
            // Level 10 gives 10*132 + 9*5 + 10 - 568 = 807, which is stored as 807/6297 ≈ 0.128
            // and compared with the scroll value in onValueChangedCallBack.
            float iPos = iLevel * 132 + (iLevel - 1) * 5 + 10 - (1004 - 436);
            iPos /= fTotalWidth;
            m_kBigAwardPosList2.Add(iPos);
        }

    }

    /// <summary>
    /// True while scrolling may rewrite the highlight panel. An icon click sets it false, and
    /// CreateAwardItem sets it true again.
    /// </summary>
    bool m_bNotSelcet;
    Text m_kText_AwardItemName;
    Text m_kText_AwardNeedLevel;
    Button m_kButton_ReceivAllAward;

    private void SetCurrentItem(int iConfigID)
    {



        // The detail item always follows the selected config, even while the panel text is frozen
        // by an icon click.
        m_kCurrentSelect_Item.RefreshCurrent(iConfigID);

        if (m_bNotSelcet)
        {
            // Each base reward entry overwrites the panel, so the last one enumerated is what
            // stays shown.
            foreach (var v in m_kCurrentSelect_Item.m_kConfigInfo.kReward)
            {
                Config_AssetItem_Object kAssetItem = Config_AssetItem.Instance.Get(v.Key);

                UILib.SetAssetItemIcon(m_kImage_BigAwardItem, v.Key);
                m_kText_AwardItemName.text = kAssetItem.kName + "x" + v.Value;

                m_kText_AwardNeedLevel.text = string.Format("侠客令 {0} 级", iConfigID % 10000);
            }
        }
    }

    /// <summary>
    /// Called by any item's reward icon with the item id, count, whether the icon is in the VIP
    /// row, and the level. It fills the panel and stops scrolling from overwriting it.
    /// </summary>
    private void onclickCallBack(int ikRewardID, int iRewardCount, bool isVip, int iLevel)
    {
        m_bNotSelcet = false;
        UILib.SetAssetItemIcon(m_kImage_BigAwardItem, ikRewardID);
        Config_AssetItem_Object kAssetItem = Config_AssetItem.Instance.Get(ikRewardID);
        m_kText_AwardItemName.text = kAssetItem.kName + "x" + iRewardCount;
        m_kText_AwardNeedLevel.text = string.Format("{0}令 {1} 级", isVip?"豪侠":"侠客", iLevel);
    }

    Button m_kButton_BuyHaoXia2;

    /// <summary>
    /// Items hide their content every frame while they are outside the camera viewport.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        foreach (var v in m_kUISubBases)
        {
            v.CheckVisible();
        }
    }
    public override void End()
    {
        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitScoreReward, EventCallBack_RltAcceptSeasonPassPermitScoreReward);
        EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitEXP, OnEventCallBack_RltBuySeasonPassPermitEXP);
        EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, OnEventCallBack_RltBuySeasonPassPermitEXP);

        m_kButton_BuyLevel.onClick.RemoveListener(onClickButton_BuyLevel);
        m_kButton_BuyHaoXia.onClick.RemoveListener(onClickButton_BuyHaoXia);
        m_kButton_BuyHaoXia2.onClick.RemoveListener(onClickButton_BuyHaoXia);
        m_kButton_ReceivAllAward.onClick.RemoveListener(onClickButton_ReceivAllAward);
        m_kScrollView.onValueChanged.RemoveListener(onValueChangedCallBack);
       
        // The detail item's End skips base.End, so only its listeners are removed here.
        m_kCurrentSelect_Item.End();


        for (int i = 0; i < m_kUISubBases.Count; i++)
        {
            m_kUISubBases[i].End();
        }
        m_kUISubBases.Clear();
        base.End();
    }
}
