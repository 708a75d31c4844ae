/*
 * Builds the skill-lottery screen and keeps it in step with the server. Start binds the widgets,
 * loads the auto-resolve toggle and dropdown from the user's settings, and subscribes to draw,
 * asset and setting events. It then requests world info and shows a spinner. When the
 * WorldTrendDataDirty event arrives, SpawnSkillPool fills the horizontal list with pool widgets.
 * Asset and draw events only raise m_bRefreshAsset, and Update turns that flag into at most one
 * RefreshAsset per frame. End tears down the spinner, the pool widgets, every listener Start added
 * and the three sub-widgets.
 */
using Common;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class UIMainLotterySkill : UIBase
{
    #region SkillPool
    /// <summary>
    /// Pool widgets in display order. SpawnSkillPool fills this list, Update ticks it, and both
    /// SpawnSkillPool and End call End on each widget before clearing it.
    /// </summary>
    public List<UIMainLotterySkill_Pool> m_kUILotterySkill_PoolList = new List<UIMainLotterySkill_Pool>();

    #endregion

    //所有奇侠池
    public GameObject m_kPanel_AllSkillPools;

    private UnityEngine.UI.Text m_kTextOwnerskill;
    private UnityEngine.UI.Button m_kButtonReturn;
    private UIMainLotterySkill_Report kUIMainLotterySkill_Report;
    private UnityEngine.UI.Dropdown m_kDropdown_AutoResolve;
    private UnityEngine.UI.Toggle m_kToggle_AutoResolve;
    public UISub_Common_SkillPieces m_kUISub_Common_SkillPieces;
    private UnityEngine.UI.Button m_kButton_Ownerskill;

    private UISub_Common_Gold m_kUISub_Common_Gold;
    private UISub_Common_Diamond m_kUISub_Common_Diamond;

    /// <summary>
    /// Dropdown index packing two settings as AutoResolveType * 5 + (AutoResolveLotterySkill - 10).
    /// It is cached so the change handlers can tell a real user change from an echo of a value the
    /// code set itself.
    /// </summary>
    private int m_iAutoResolveValue;
    private bool m_bAutoResolve;  // 是否自动分解

    /// <summary>
    /// 横向滑动条
    /// </summary>
    private ScrollRect m_kScrollView_SKillPool;
    /// <summary>
    /// Set by draw and asset events, and consumed in Update, so several events in one frame cause
    /// only one RefreshAsset.
    /// </summary>
    private bool m_bRefreshAsset = false;

    /// <summary>
    /// Spinner shown over the pool panel while world info is pending. It is ended in
    /// onEventCallback_RltWorldTrend and again in End.
    /// </summary>
    private UINetworkAwait _uiNetworkAwait;

    public override void Start(params object[] p)
    {
        base.Start(p);

        var kSetting = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting;

        m_kPanel_AllSkillPools = m_kRcScript.Get("Panel_AllSkillPools");
        // Kept hidden until SpawnSkillPool runs after the world trend data arrives.
        m_kPanel_AllSkillPools.SetActive(false);

        m_kTextOwnerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<UnityEngine.UI.Text>();
        m_kTextOwnerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Count.ToString() + "/" + SkillItemsHelper.m_iMaxSkillList.ToString();

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<UnityEngine.UI.Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_Ownerskill = m_kRcScript.Get("Button_Ownerskill").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Ownerskill.onClick.AddListener(onClick_Button_Ownerskill);

        m_kDropdown_AutoResolve = m_kRcScript.Get("Dropdown_TransformSkill").GetComponent<UnityEngine.UI.Dropdown>();
        // Example: AutoResolveType 1 and AutoResolveLotterySkill 12 give 1 * 5 + 2 = 7. The round
        // trip in ReqChangeAutoResolveSetting only recovers these values for
        // AutoResolveLotterySkill 10 to 14 and type 0 or 1.
        m_kDropdown_AutoResolve.value = kSetting.AutoResolveType * 5 + (kSetting.AutoResolveLotterySkill - 10);
        m_iAutoResolveValue = m_kDropdown_AutoResolve.value;
        // The listener is added after the initial value is set, so loading the saved setting sends
        // no change request. The toggle below follows the same order.
        m_kDropdown_AutoResolve.onValueChanged.AddListener(onValueChanged_Dropdown_AutoResolve);

        m_kToggle_AutoResolve = m_kRcScript.Get("Toggle_TransExp").GetComponent<UnityEngine.UI.Toggle>();
        m_kToggle_AutoResolve.isOn = kSetting.IsAutoResolve;
        m_bAutoResolve = m_kToggle_AutoResolve.isOn;
        m_kToggle_AutoResolve.onValueChanged.AddListener(onValueChanged_Toggle_AutoResolve);

        //添加消息监听
        EventLib.AddListener<int, System.Collections.Generic.List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);
        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.AddListener<bool, int, int>(UserHelper_Event.ChangeAutoResolveLotterySkill, onEventCallBack_ChangeAutoResolveLotterySkill);
        // This subscription must exist before the world info request below is sent, because its
        // reply is what builds the pool list.
        EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);

        //自动分解蒙板
        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces();
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);

        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        RefreshAsset();

        m_kScrollView_SKillPool = m_kRcScript.Get("ScrollView_SKillPool").GetComponent<ScrollRect>();
        // Starts the horizontal list at its left end. ScrollToEnd later moves it to 1 when the
        // last pool is selected.
        m_kScrollView_SKillPool.horizontalNormalizedPosition = 0f;

        //请求 世界形势数据，获得后生成奇侠池界面
        var kReqWorldInfo = new AutoGen.Client2GameServer_ReqJiangHuWorldInfo_Sender();
        // The reply is not handled here. It arrives later through the WorldTrendDataDirty event
        // handled by onEventCallback_RltWorldTrend.
        kReqWorldInfo.m_kMessage.IsNeedWordTrend = true;
        kReqWorldInfo.Send(NetHelper.GetGameServerSession);

        //网络转圈
        _uiNetworkAwait = new UINetworkAwait();
        _uiNetworkAwait.Creator("UINetworkAwait");
        _uiNetworkAwait.Start(m_kRcScript.Get("Panel_AllSkillPools"));
    }

    /// <summary>
    /// Handles the world info reply. It stops the spinner, records which world-trend-unlocked pools
    /// exist, then rebuilds the pool list. A repeat event rebuilds the list again.
    /// </summary>
    private void onEventCallback_RltWorldTrend(MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData)
    {
        if(_uiNetworkAwait != null)
        {
            _uiNetworkAwait.End();
        }
        LotterySkillPool.InitJiangHuUnLockSkillPool(worldTrendData.Values);
        //生成奇侠池界面
        SpawnSkillPool();
    }

    /// <summary>
    /// Applies settings confirmed by the server. The cached fields are updated before the widgets
    /// are set, so the onValueChanged calls that follow find equal values and send no request back.
    /// </summary>
    private void onEventCallBack_ChangeAutoResolveLotterySkill(bool isAutoResolve, int kAutoResolveLotterySkill, int kAutoResolveType)
    {
        m_bAutoResolve = isAutoResolve;
        m_iAutoResolveValue = kAutoResolveType * 5 + (kAutoResolveLotterySkill - 10);
        m_kDropdown_AutoResolve.value = m_iAutoResolveValue;
        m_kToggle_AutoResolve.isOn = isAutoResolve;
    }

    private void onClick_Button_Ownerskill()
    {
        UIManager.Instance.CreateUI<UIMainOwnerSkill>(UI_LAYOUT.Normal);
    }

    private void onValueChanged_Toggle_AutoResolve(bool isOn)
    {
        // Returns early on echoes from onEventCallBack_ChangeAutoResolveLotterySkill or on an
        // unchanged value, so only real user changes reach the server.
        if (m_bAutoResolve == isOn)
            return;
        m_bAutoResolve = isOn;
        ReqChangeAutoResolveSetting();
    }

    private void onValueChanged_Dropdown_AutoResolve(int kValue)
    {
        if (m_iAutoResolveValue == kValue)
            return;
        m_iAutoResolveValue = kValue;
        ReqChangeAutoResolveSetting();
    }

    /// <summary>
    /// Decodes the dropdown index back into two fields. For example, index 7 gives 7 % 5 + 10 = 12
    /// and type 1 because 7 &gt; 4, while index 3 gives 13 and type 0. The current toggle state is
    /// always sent along with it.
    /// </summary>
    private void ReqChangeAutoResolveSetting()
    {
        var kReqChangeAutoResolveLotterySkill = new AutoGen.Client2GameServer_ReqChangeAutoResolveLotterySkill_Sender();
        kReqChangeAutoResolveLotterySkill.m_kMessage.AutoResolveLotterySkill = m_iAutoResolveValue % 5 + 10;
        kReqChangeAutoResolveLotterySkill.m_kMessage.IsAutoResolve = m_bAutoResolve;
        kReqChangeAutoResolveLotterySkill.m_kMessage.AutoResolveType = m_iAutoResolveValue > 4 ? 1 : 0;
        kReqChangeAutoResolveLotterySkill.Send(NetHelper.GetGameServerSession());
    }

    private void onEventCallBack_RltLotteryDrawSkill(int iPoolConfigId, System.Collections.Generic.List<Protocol.ST_ROLE_SKILL_ITEM> kSkillList)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju1");

		// Reuses an open report window and only creates a new one when none exists or the previous
		// one has been destroyed.
		if (kUIMainLotterySkill_Report == null || kUIMainLotterySkill_Report.m_bDestory)
		{
			kUIMainLotterySkill_Report = UIManager.Instance.CreateUI<UIMainLotterySkill_Report>(UI_LAYOUT.Normal);
		}

        kUIMainLotterySkill_Report.Init(iPoolConfigId, kSkillList, this);

        // A draw changes the skill count shown in m_kTextOwnerskill, so the text is refreshed on
        // the next Update.
        m_bRefreshAsset = true;
    }

    /// <summary>
    /// Any asset decrease schedules a refresh. The item id and count are not used.
    /// </summary>
    private void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        m_bRefreshAsset = true;
    }

    /// <summary>
    /// Same as the reduce handler. Any asset increase only raises the refresh flag.
    /// </summary>
    private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        m_bRefreshAsset = true;
    }

    /// <summary>
    /// 刷新资产
    /// </summary>
    private void RefreshAsset()
    {
        //功法背包
        m_kTextOwnerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Count.ToString() + "/" + SkillItemsHelper.m_iMaxSkillList.ToString();
    }

    /// <summary>
    /// 生成奇侠池列表
    /// </summary>
    private void SpawnSkillPool()
    {
        // The rebuild first ends and discards the existing widgets, so calling this repeatedly
        // does not stack duplicates.
        m_kPanel_AllSkillPools.SetActive(true);

        //清除之前所有的卡池
        foreach (var it in m_kUILotterySkill_PoolList)
        {
            it.End();
        }
        m_kUILotterySkill_PoolList.Clear();

        //计算出满足条件的奇侠池列表
        List<Config_LotterySkillPool_Object> vlSkillPoolConfig = new List<Config_LotterySkillPool_Object>();
        //先添加江湖卡池
        foreach (var it in LotterySkillPool.m_kJiangHuUnLockSkillPool)
        {
            var config = Config_LotterySkillPool.Instance.Get(it.Key);
            // A world-trend-unlocked pool is listed if the user passes CheckLotterySkillItem for
            // it, or if its config has a RefreshMaxCountTimeList.
            if (LotterySkillPool.CheckLotterySkillItem(UserManager.Instance.m_kUserAsset, it.Key) || config.RefreshMaxCountTimeList != null)
                vlSkillPoolConfig.Add(config);
        }

        //再添加非江湖卡池
        foreach (var vDict in Config_LotterySkillPool.Instance.m_kAllObject)
        {
            // Iteration stops at the first config key above 100000. Keys that come after it in
            // enumeration order are never examined.
            if (vDict.Key > 100000)
                break;
            // Same rule as for world-trend-unlocked pools: the check passes, or a refresh time
            // list exists.
            if (LotterySkillPool.CheckLotterySkillItem(UserManager.Instance.m_kUserAsset, vDict.Key) || vDict.Value.RefreshMaxCountTimeList != null)
                vlSkillPoolConfig.Add(vDict.Value);
        }
        //根据seq 排序
        vlSkillPoolConfig.Sort((a, b) => { return a.iSort.CompareTo(b.iSort); });
        //生成卡池
        foreach (var vConfig in vlSkillPoolConfig)
        {
            // Pools missing from the unlocked map get the default value of result, which is handed
            // to the widget as is.
            LotterySkillPool.m_kJiangHuUnLockSkillPool.TryGetValue(vConfig.iID, out var result);

            // Each widget is parented under Content_SKillPool and reports clicks through
            // onActionCallBack_Select.
            UIMainLotterySkill_Pool kUILotterySkill_Pool = new UIMainLotterySkill_Pool(m_kRcScript.Get("Content_SKillPool"), vConfig, result, onActionCallBack_Select);
            kUILotterySkill_Pool.Creator("UIMainLotterySkill_Pool");
            kUILotterySkill_Pool.Start();
            m_kUILotterySkill_PoolList.Add(kUILotterySkill_Pool);
        }
    }

    /// <summary>
    /// Highlights only the clicked pool and dims the rest. If the clicked pool is the last in the
    /// list, the view also scrolls to its right end.
    /// </summary>
    void onActionCallBack_Select(UIMainLotterySkill_Pool kSelect)
    {
        if (m_kUILotterySkill_PoolList.Count > 0)
        {
            for (int i = 0; i < m_kUILotterySkill_PoolList.Count; i++)
            {
                var item = m_kUILotterySkill_PoolList[i];
                item.Select(item == kSelect);
            }

            if (kSelect == m_kUILotterySkill_PoolList[m_kUILotterySkill_PoolList.Count - 1])
            {
                // The coroutine runs on App.Instance rather than on this screen.
                App.Instance.StartCoroutine(ScrollToEnd());
            }
        }
    }

    /// <summary>
    /// Waits until the end of the frame so the scroll position is applied after the current frame's
    /// work.
    /// </summary>
    IEnumerator ScrollToEnd()
    {
        yield return new WaitForEndOfFrame();
        m_kScrollView_SKillPool.horizontalNormalizedPosition = 1;
    }

    private void onClickButtonReturn()
    {
        End();
    }

    /// <summary>
    /// Ticks every pool widget, then performs at most one asset refresh however many events raised
    /// the flag.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        foreach (var it in this.m_kUILotterySkill_PoolList)
        {
            it.Update(dt);
        }

        //刷新资产
        if (m_bRefreshAsset)
        {
            RefreshAsset();
            m_bRefreshAsset = false;
        }
    }


    /// <summary>
    /// Ends the spinner and pool widgets first, then removes exactly the listeners Start added,
    /// then ends the sub-widgets before base.End.
    /// </summary>
    public override void End()
    {
        if(_uiNetworkAwait != null)
        {
            _uiNetworkAwait.End();
        }

        foreach (var it in this.m_kUILotterySkill_PoolList)
        {
            it.End();
        }
        m_kUILotterySkill_PoolList.Clear();

        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_Ownerskill.onClick.RemoveListener(onClick_Button_Ownerskill);
        m_kDropdown_AutoResolve.onValueChanged.RemoveListener(onValueChanged_Dropdown_AutoResolve);
        m_kToggle_AutoResolve.onValueChanged.RemoveListener(onValueChanged_Toggle_AutoResolve);
        //删除消息监听
        EventLib.RemoveListener<bool, int, int>(UserHelper_Event.ChangeAutoResolveLotterySkill, onEventCallBack_ChangeAutoResolveLotterySkill);
        EventLib.RemoveListener<int, System.Collections.Generic.List<Protocol.ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);

        m_kUISub_Common_SkillPieces.End();
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();

        base.End();
    }
}
