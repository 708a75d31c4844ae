/*
 * Shows the lord positions of one map point, one tier at a time, together with how many of them
 * are filled. Start reads the server's point data from p[0] and the point config from p[1], binds
 * the buttons, sets tier 0 and calls Refresh. The last and next buttons step LordLayout between 0
 * and 2. Refresh either rebuilds one challenge sub-view per position of the current tier or, for a
 * tier the point hasn't unlocked, shows a warning instead. Update forwards frame time to those
 * sub-views, and End tears them down.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using Common;
using System;
using UnityEngine.EventSystems;
using AutoGen;
using Protocol;

public class UIJiangHuPeerage : UIBase
{
    private int m_iLordLayout;
    /// <summary>
    /// The setter also updates the arrows: at 0 only Next is enabled, at 2 only Last, and at 1
    /// both. It does not clamp the value, so the disabled arrows are what keep it within 0–2.
    /// </summary>
    private int LordLayout
    {
        get { return m_iLordLayout; }
        set 
        {
            m_iLordLayout = value;
            m_kButton_Last.interactable = m_iLordLayout > 0;
            m_kButton_Next.interactable = m_iLordLayout < 2;
        }
    }
    private Config_JiangHuPoint_Object m_kObject;
    private ST_GAME_SERVER_JIANGHU_POINT m_kPointPeerageInfo;
    private List<UISubJiangHuPeerage_Challenge> m_kUiSubChanllengeList = new List<UISubJiangHuPeerage_Challenge>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p must hold the server point data first and the config second. A swapped order or a
        // shorter array throws here.
        m_kPointPeerageInfo = (ST_GAME_SERVER_JIANGHU_POINT)p[0];
        m_kObject = (Config_JiangHuPoint_Object)p[1];
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_ExplainWindow = m_kRcScript.Get("Button_ExplainWindow").GetComponent<Button>();
        m_kButton_ExplainWindow.onClick.AddListener(onClickButton_ExplainWindow);


        m_kButton_Last = m_kRcScript.Get("Button_Last").GetComponent<Button>();
        m_kButton_Last.onClick.AddListener(() => onClickChangePeerageLevel(false));
        m_kButton_Next = m_kRcScript.Get("Button_Next").GetComponent<Button>();
        m_kButton_Next.onClick.AddListener(() => onClickChangePeerageLevel(true));
        // Set only after both arrow buttons are fetched, because the setter writes to them.
        LordLayout = 0;
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        m_kText_PeerageCount = m_kRcScript.Get("Text_PeerageCount").GetComponent<Text>();
        // Both text fields must be fetched before this first Refresh, which writes to them.
        Refresh();
        EventLib.AddListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, onEventCallBack_RltGiveUpPointLord);
    }
    private void onClickButton_ExplainWindow()
    {
        UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.JIANGHU_PEERAGE);
    }
    private void onEventCallBack_RltGiveUpPointLord(MG_CG_RLT_GIVEUP_POINT_LORD kMessage)
    {
        // Replaces the given seat with an empty lord entry so that it reads as vacant. No Refresh
        // runs here, so the shown sub-views change only when Refresh next runs.
        m_kPointPeerageInfo.PointLordLayerList[kMessage.LordLayer].PointLordIndexList[kMessage.LordIndex] = new ST_GAME_SERVER_JIANGHU_POINT_LORD();
    }
    #region Event

    private void onClickButton_Return()
    {
        End();
    }
    private void onClickChangePeerageLevel(bool bNext)
    {
        LordLayout = LordLayout + (bNext ? 1 : -1);
        Refresh();
    }
    #endregion
    #region Refresh
    private void Refresh()
    {
        string strLordName = "";
        // Example: tier 1 appends the middle-tier label to the point name. Values outside 0–2
        // append nothing.
        switch (LordLayout)
        {
            case 0:
                strLordName = "低级职位";
                break;
            case 1:
                strLordName = "中级职位";
                break;
            case 2:
                strLordName = "高级职位";
                break;
            default:
                break;
        }
        m_kText_Title.text = m_kObject.kName + strLordName;
        // A tier is shown only if the point's unlocked tier from the server is at least the
        // selected one. Example: a server tier of 1 lists tiers 0 and 1, while tier 2 shows the
        // warning.
        bool bIsUnLockChange = m_kPointPeerageInfo.LordLayout >= LordLayout;
        m_kRcScript.Get("Text_Warning").SetActive(!bIsUnLockChange);
        m_kRcScript.Get("ScrollView_Record").SetActive(bIsUnLockChange);
        m_kText_PeerageCount.gameObject.SetActive(bIsUnLockChange);
        // Returning here leaves the previous sub-views alive but hidden inside the deactivated
        // scroll view.
        if (!bIsUnLockChange)
            return;

        var kList = m_kPointPeerageInfo.PointLordLayerList[LordLayout].PointLordIndexList;
        // 删除已创建
        for (int i = 0; i < m_kUiSubChanllengeList.Count; i++)
        {
            m_kUiSubChanllengeList[i].End();
        }
        m_kUiSubChanllengeList.Clear();
        int iChallengeCount = 0;
        for (int i = 0; i < kList.Count; i++)
        {
            // Only seats that have an occupying role count as filled, but every seat, empty or
            // not, gets a sub-view.
            if (kList[i].OccupyRoleItem != null)
                iChallengeCount++;
            UISubJiangHuPeerage_Challenge challenge = new UISubJiangHuPeerage_Challenge(m_kPointPeerageInfo, kList[i], m_kObject, LordLayout, i);
            challenge.Creator("UISubJiangHuPeerage_Challenge");
            challenge.Start(m_kRcScript.Get("Content"));
            m_kUiSubChanllengeList.Add(challenge);
        }
        // Example: 3 occupied seats out of 10 show as 3/10.
        m_kText_PeerageCount.text = string.Format("职位人数：{0}/{1}", iChallengeCount, kList.Count);
    }
    #endregion
    #region Override
    public override void Update(float dt)
    {
        base.Update(dt);
        for (int i = 0; i < m_kUiSubChanllengeList.Count; i++)
        {
            m_kUiSubChanllengeList[i].Update(dt);
        }
    }
    public override void End()
    {
        m_kButton_ExplainWindow.onClick.RemoveListener(onClickButton_ExplainWindow);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        // RemoveAllListeners is used because the arrow handlers are lambdas with no stored
        // reference.
        m_kButton_Last.onClick.RemoveAllListeners();
        m_kButton_Next.onClick.RemoveAllListeners();
        for (int i = 0; i < m_kUiSubChanllengeList.Count; i++)
        {
            m_kUiSubChanllengeList[i].End();
        }
        m_kUiSubChanllengeList.Clear();
        EventLib.RemoveListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, onEventCallBack_RltGiveUpPointLord);
        base.End();
    }
    #endregion
    #region Combo
    private Button m_kButton_Return;
    private Button m_kButton_Last;  // 上一个职称
    private Button m_kButton_Next; // 下一个职称
    private Text m_kText_Title; // 某地职称标题
    private Text m_kText_PeerageCount; // 职称官数量
    private Button m_kButton_ExplainWindow;
    #endregion
}
