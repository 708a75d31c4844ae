/*
 * Shows the current and maximum of the strength asset and a countdown for the next recovery.
 * Update calls RefreshInfo every frame, so both texts are kept current on their own, and the asset
 * add and reduce events only trigger extra refreshes. The countdown text starts hidden. Tapping
 * the strength text shows it, and any touch-down event reported by UIManager hides it again. The
 * buy button opens the Common_JiangHu_Strength_Detail UI. End removes every listener that Start
 * registered.
 */
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Protocol;
using Common;
using System;
using System.Collections.Generic;

// 江湖副本 体力通用界面
public class Common_JiangHu_Strength : UISubBase
{
    ST_ROLE_JIANGHU_INFO    m_kRoleJiangHuInfo;
    Text        m_kText_Strength;
    Text        m_kText_CutDown;
    Button      m_kButtonText_Strength;
    Button      m_kButton_BuyStrength;

    float           m_kCutDown;
    Button          m_kButton_Tips;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // This info is read once at Start; RefreshInfo then reads PreStrengthRecoverTime from this
        // field every frame.
        m_kRoleJiangHuInfo          = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
        m_kText_Strength            = m_kRcScript.Get("Text_Strength").GetComponent<Text>();
        // The same "Text_Strength" object carries both the Text and the Button, so tapping the
        // number reveals the countdown.
        m_kButtonText_Strength      = m_kRcScript.Get("Text_Strength").GetComponent<Button>();
        m_kButtonText_Strength.onClick.AddListener(onClickButtonText_Strength);
        m_kButton_Tips              = m_kRcScript.Get("Button_Tips").GetComponent<Button>();
        m_kButton_Tips.onClick.AddListener(onClickButton_Tips);
        m_kText_CutDown             = m_kRcScript.Get("Text_CutDown").GetComponent<Text>();
        // The countdown is hidden at start, so it appears only after the strength text has been
        // tapped.
        m_kText_CutDown.gameObject.SetActive(false);
        m_kButton_BuyStrength       = m_kRcScript.Get("Button_BuyStrength").GetComponent<Button>();
        m_kButton_BuyStrength.onClick.AddListener(onClickButton_BuyStrength);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down  ,onEventCallback_TouchInput_Down);
        EventLib.AddListener<int,long>(UserHelper_Event.AddAssetItem        ,onEventCallBack_AddAssetItem);
        EventLib.AddListener<int,long>(UserHelper_Event.ReduceAssetItem     ,onEventCallBack_ReduceAssetItem);
    }
    void onClickButton_Tips()
    {
        LogTipsManager.Instance.AddTipsContent("体力：每小时回复10点\n 用于江湖侠客战斗消耗");
    }
    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        m_kText_CutDown.gameObject.SetActive(false);
    }

    void onClickButtonText_Strength()
    {
        m_kText_CutDown.gameObject.SetActive(true);
    }

    void onClickButton_BuyStrength()
    {
        UIManager.Instance.CreateUI<Common_JiangHu_Strength_Detail>(UI_LAYOUT.Normal);
    }

    void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        RefreshInfo();
    }

    void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshInfo();
    }

    void RefreshInfo()
    {
        long iCurrentPow  = AssetItemsHelper.GetAssetItemCount(UserManager.Instance.m_kUserAsset  , AssetItemsHelper.m_iStrength);
        long iMaxPow      = AssetItemsHelper.GetAssetItemMaxCount(AssetItemsHelper.m_iStrength);
        // 更新体力
        m_kText_Strength.text = $"{iCurrentPow}/{iMaxPow}";
        // Only exact equality shows "00:00" here; any other count, including one above the
        // maximum, goes through the timer branch below.
        if(iCurrentPow == iMaxPow)
        {
            m_kText_CutDown.text = "00:00";
        }
        else
        {
            // This is the time elapsed since the last recovery tick, measured from the timer
            // manager's current tick.
            TimeSpan kDuration          = TimerManager.TickDeltaToTimeSpan(TimerManager.Instance.Tick, m_kRoleJiangHuInfo.PreStrengthRecoverTime);
            // The recovery interval is fixed at 6 minutes (6 × 60 × 1000 ms).
            TimeSpan kMaxConstDuration  = TimeSpan.FromMilliseconds(6 * 60 * 1000);
            // For example, 2 min 15 s elapsed leaves 3 min 45 s, which is shown as "03:45".
            TimeSpan kResult            = kMaxConstDuration.Subtract(kDuration);
            // Once more than 6 minutes have elapsed, the remaining time goes negative and is shown
            // as "00:00" instead.
            if(kResult.TotalSeconds < 0)
            {
                m_kText_CutDown.text        = "00:00";
            }
            else
			{
                // Only the Minutes and Seconds components are formatted; this is enough because
                // the remaining time never exceeds 6 minutes.
                m_kText_CutDown.text        = $"{kResult.Minutes,2:D2}:{kResult.Seconds,2:D2}";
            }
        }
    }
    
    public override void Update(float dt)
    {
        base.Update(dt);
        RefreshInfo();
    }

    public override void End()
    {
        EventLib.RemoveListener<int,long>(UserHelper_Event.AddAssetItem        ,onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int,long>(UserHelper_Event.ReduceAssetItem     ,onEventCallBack_ReduceAssetItem);
        m_kButton_BuyStrength.onClick.RemoveListener(onClickButton_BuyStrength);
        m_kButtonText_Strength.onClick.RemoveListener(onClickButtonText_Strength);
        m_kButton_Tips.onClick.RemoveListener(onClickButton_Tips);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down  ,onEventCallback_TouchInput_Down);
    }
}
