/*
* @file UIMainAchievement 
* @brief UIMainAchievement的逻辑处理
*/

using AutoGen;
using Common;
using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Achievement screen with three tabs. Two category tabs list configured achievements within an ID
/// range, and the "my achievement" tab shows points, medal counts and six showcase slots.
/// </summary>
public class UIMainAchievement : UIBase
{
    private GameObject m_kButtonReturn;
    private ScrollRect m_kScrollRect;
    private Toggle m_kToggle_JiangHuAchievement;
    private Toggle m_kToggle_NormalAchievement;
    private Toggle m_kToggleMyAchievement;
    private GameObject m_kPanelAchieveGroup;

    /// <summary>
    /// Icon frames currently built inside the scroll view for the active category tab. Every frame
    /// is ended and the list is cleared before a rebuild, and again in End.
    /// </summary>
    private List<UISubAchievementListIconFrame> m_kAchieveInfoList = new List<UISubAchievementListIconFrame>();


    /// <summary>
    /// One frame per showcase slot, always rebuilt as a whole by RefreshShowAchievementIcon.
    /// </summary>
    private List<UISubAchievementListIconFrame> m_kShowAchieveInfoList = new List<UISubAchievementListIconFrame>(6);
    /// <summary>
    /// Achievement config IDs for the six showcase slots; the array index is the slot position sent
    /// to the server. Slots not filled from the role data keep 0, and SetShowAchievementID sets a
    /// slot to -1 when its ID moves to another slot.
    /// </summary>
    private int[] m_kShowAchieveIDArray = new int[6];

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kPanelAchieveGroup = m_kRcScript.Get("Panel_AchieveGroup");
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        // The return button simply calls End; End removes this listener again.
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kToggle_NormalAchievement = m_kRcScript.Get("Toggle_NormalAchievement").GetComponent<Toggle>();
        // The tab label is the toggle's second child (index 1). Its colour switches between white
        // and the unselected tint as the toggle changes.
        Text _kTextNormalAchievement = m_kToggle_NormalAchievement.transform.GetChild(1).GetComponent<Text>();
        // Registers this toggle with AssetDirtyManager through a callback reporting false plus the
        // manager's m_iNeedAcceptReward_Normal value; End unregisters it.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kToggle_NormalAchievement.gameObject, () => (false, AssetDirtyManager.Instance.m_iNeedAcceptReward_Normal));
        m_kToggle_NormalAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            _kTextNormalAchievement.color = bIson ? Color.white : UILib.HexToColor("cef8ff");
            // Both category toggles drive the same Panel_FightAchieve, so when switching between
            // them the panel's final visibility follows whichever event arrives last.
            m_kRcScript.Get("Panel_FightAchieve").SetActive(bIson);
            if (bIson)
            {
                // The range check in RefreshAchievementIcon includes both ends, so ID 100000
                // belongs to this tab and 100001 to the other.
                RefreshAchievementIcon(0, 100000);
            }
        });

        m_kToggle_JiangHuAchievement = m_kRcScript.Get("Toggle_JiangHuAchievement").GetComponent<Toggle>();
        Text _kTextFightAchievement = m_kToggle_JiangHuAchievement.transform.GetChild(1).GetComponent<Text>();
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kToggle_JiangHuAchievement.gameObject, () => (false, AssetDirtyManager.Instance.m_iNeedAcceptReward_JiangHu));
        m_kToggle_JiangHuAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            _kTextFightAchievement.color = bIson ? Color.white : UILib.HexToColor("cef8ff");
            m_kRcScript.Get("Panel_FightAchieve").SetActive(bIson);
            if (bIson)
            {
                RefreshAchievementIcon(100001, 200000);
            }
        });

        m_kToggleMyAchievement = m_kRcScript.Get("Toggle_MyAchievement").GetComponent<Toggle>();
        // isOn is set before the listener below is added, so no callback runs here. Start shows
        // the panels and calls RefreshMyAchievement directly further down instead.
        m_kToggleMyAchievement.isOn = true;
        Text _kTextMyAchievement = m_kToggleMyAchievement.transform.GetChild(1).GetComponent<Text>();
        m_kToggleMyAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            _kTextMyAchievement.color = bIson ? Color.white : UILib.HexToColor("cef8ff");
            m_kRcScript.Get("Panel_MyAchieve").SetActive(bIson);

            if (bIson)
            {
                // Goes through the wrapper so switching to this tab also plays the tab sound.
                onValueChanged_RefreshMyAchievement();
            }
        });

        m_kScrollRect = m_kRcScript.Get("Scroll View").GetComponent<ScrollRect>();

        // Copies the server's showcase list into the slots. Entries past the end of the list keep
        // 0.
        for (int i = 0; i < UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count; ++i)
        {
            m_kShowAchieveIDArray[i] = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ShowAchieveList[i];
        }
        
        // Claimed-reward results arrive through this event after OnClickAchievementIcon sends its
        // request.
        EventLib.AddListener<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(AchievementHelper_Event.RltAcceptAchieveReward, onEventCallBack_RltAcceptAchieveReward);

        // 默认显示我的成就
        m_kRcScript.Get("Panel_MyAchieve").SetActive(true);
        m_kRcScript.Get("Panel_FightAchieve").SetActive(false);

        // Builds the showcase frames for the initial tab.
        RefreshMyAchievement();
    }

    /// <summary>
    /// 切换页签
    /// </summary>
    private void onValueChanged_RefreshMyAchievement()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        RefreshMyAchievement();
    }

    /// <summary>
    /// Returns false and changes nothing when iIndex is outside 0..5. Example: slots [5,7,0,0,0,0]
    /// and call (2,5): slot 0 becomes -1 with request (0,-1), then slot 2 becomes 5 with request
    /// (2,5). If the target slot already holds the ID, it is first cleared and then set again, so
    /// two requests go out for it.
    /// </summary>
    public bool SetShowAchievementID(int iIndex, int iID)
    {
        if (iIndex < 0 || iIndex >= m_kShowAchieveIDArray.Length)
        {
            return false;
        }
        for (int i = 0; i < m_kShowAchieveIDArray.Length; i++)
        {
            if (m_kShowAchieveIDArray[i] == iID)
            {
                // 防止同时展示两个相同的成就
                m_kShowAchieveIDArray[i] = -1;
                ReqChangeShowAchieve(i, -1);
            }
        }
        m_kShowAchieveIDArray[iIndex] = iID;
        ReqChangeShowAchieve(iIndex, iID);
        RefreshShowAchievementIcon();
        return true;
    }

    /// <summary>
    /// Sends one request per slot change; ConfigID -1 clears the slot. The local array is updated
    /// by the caller without waiting for a reply.
    /// </summary>
    private static void ReqChangeShowAchieve(int iIndex, int iID)
    {
        var session = NetHelper.GetGameServerSession();
        Client2GameServer_ReqChangeShowAchieveID_Sender sender = new Client2GameServer_ReqChangeShowAchieveID_Sender();
        sender.m_kMessage.Index = iIndex;
        sender.m_kMessage.ConfigID = iID;
        sender.Send(session);
    }

    public void RefreshMyAchievement()
    {
        // Points and medal counts come straight from AchievementManager, so this must be called
        // again whenever they change.
        m_kRcScript.Get("Text_AchievementPoints").GetComponent<Text>().text = AchievementManager.Instance.m_iAchiPoint.ToString();
        for (int i = 0; i < 5; i++)
        {
            // The label numbers start at 1: i = 0 writes m_kAchiMedalCount[0] into
            // Text_MedalCountLV1.
            m_kRcScript.Get("Text_MedalCountLV" + (i + 1).ToString()).GetComponent<Text>().text = AchievementManager.Instance.m_kAchiMedalCount[i].ToString() + "枚";
        }
        RefreshShowAchievementIcon();
    }

    /// <summary>
    /// All old frames are ended, then one frame per slot is built under Panel_AchieveGroup. Empty
    /// slots (0 or -1) also get a frame, with whatever Config_Achievement.Get returns for that ID.
    /// </summary>
    private void RefreshShowAchievementIcon()
    {
        foreach (var item in m_kShowAchieveInfoList)
        {
            item.End();
        }

        m_kShowAchieveInfoList.Clear();
        for (int i = 0; i < m_kShowAchieveIDArray.Length; i++)
        {
            int iIndex = i;
            var kAchievementInfo = Config_Achievement.Instance.Get(m_kShowAchieveIDArray[iIndex]);
            // The slot index is handed to the frame as its callback argument, so a click tells
            // OnClickShowAchievementIcon which position to fill.
            var c = new UISubAchievementListIconFrame(OnClickShowAchievementIcon, iIndex);
            c.Creator("UISubAchievementListIconFrame");
            c.Start(m_kPanelAchieveGroup, kAchievementInfo, false);
            m_kShowAchieveInfoList.Add(c);
        }
    }

    private void OnClickShowAchievementIcon(int iShowPos)
    {
        UIManager.Instance.CreateUI<UISubAchievement_SelectShow>(UI_LAYOUT.Normal, iShowPos);
    }

    private void RefreshAchievementIcon(int IdMin, int IdMax)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        foreach (var item in m_kAchieveInfoList)
        {
            item.End();
        }
        m_kAchieveInfoList.Clear();
        // Walks every configured achievement in descending order of
        // AchievementManager.GetAchieOrderby over its children. Only entries with IdMin <= iID <=
        // IdMax are kept.
        foreach (var it in Config_Achievement.Instance.m_kAllObject.OrderByDescending((KeyValuePair<int, Config_Achievement_Object> p) => AchievementManager.Instance.GetAchieOrderby(p.Value.kAchieveChild)).ToDictionary(p => p.Key, o => o.Value))
        {
            if (it.Value.iID >= IdMin && it.Value.iID <= IdMax)
            {
                // The frame's own index argument is ignored. The lambda captures this iteration's
                // config entry, which is passed on to OnClickAchievementIcon.
                var c = new UISubAchievementListIconFrame((i) => OnClickAchievementIcon(it.Value), 0);
                c.Creator("UISubAchievementListIconFrame");
                c.Start(m_kScrollRect.content.gameObject, it.Value, true);
                // The frame is marked dirty when the order value is above 100: 101 marks it, 100
                // does not.
                c.CheckDirty((AchievementManager.Instance.GetAchieOrderby(it.Value.kAchieveChild) > 100));
                m_kAchieveInfoList.Add(c);
            }
        }
        // (0, 1) scrolls to the top, so the list opens at its highest-ordered entry.
        m_kScrollRect.normalizedPosition = new Vector2(0, 1);
    }

    /// <summary>
    /// Opens one reward popup per condition ID in the reply.
    /// </summary>
    private void onEventCallBack_RltAcceptAchieveReward(MG_CG_RLT_ACCEPT_ACHIEVEREWARD kMessage)
    {
        foreach (var key in kMessage.AchieveList)
        {
            var rewardInfo = Config_AchievementCondition.Instance.Get(key);
            Dictionary<int, long> rewardDict = new Dictionary<int, long>();
            // kReachReward is read as flat key/value pairs: [1001, 50, 1002, 3] becomes {1001: 50,
            // 1002: 3}.
            for (int i = 0; i < rewardInfo.kReachReward.Count; i += 2)
            {
                rewardDict.Add(rewardInfo.kReachReward[i], rewardInfo.kReachReward[i + 1]);
            }
            var ui = UIManager.Instance.CreateUI<UICommon_ReceiveAward>(UI_LAYOUT.Tip);
            ui.Init(rewardDict, rewardInfo.kName);
        }
    }

    /// <summary>
    /// 领取成就奖励，无可领取奖励时显示成就详情
    /// </summary>
    /// <param name="kAchievementInfo"></param>
    private void OnClickAchievementIcon(Config_Achievement_Object kAchievementInfo)
    {
        Client2GameServer_ReqAcceptAchieveReward_Sender sender = new Client2GameServer_ReqAcceptAchieveReward_Sender();
        // Child keys missing from m_kAchiItemDict are skipped. The request carries each item's
        // kObject.iID, not the key itself.
        foreach (var itemKey in kAchievementInfo.kAchieveChild)
        {
            if (!AchievementManager.Instance.m_kAchiItemDict.TryGetValue(itemKey, out Achievement_Child_Item achieItem))
            {
                continue;
            }
            if (achieItem.CheckComplete && !achieItem.IsAcceptReward)
            {
                sender.m_kMessage.AchieveList.Add(achieItem.kObject.iID);
            }
        }

        if (sender.m_kMessage.AchieveList.Count > 0)
        {
            // The details view is not opened when a claim is sent; the result comes back through
            // onEventCallBack_RltAcceptAchieveReward.
            sender.Send(NetHelper.GetGameServerSession());
            return;
        }

        UIManager.Instance.CreateUI<UISubAchievement_Details>(UI_LAYOUT.Normal, kAchievementInfo);
    }




    public override void Update(float dt)
    {
        base.Update(dt);
    }	

	public override void End()
	{
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kToggle_JiangHuAchievement.gameObject);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kToggle_NormalAchievement.gameObject);

        // RemoveAllListeners is needed because the lambdas added in Start cannot be removed by
        // reference.
        m_kToggle_JiangHuAchievement.onValueChanged.RemoveAllListeners();
        m_kToggle_NormalAchievement.onValueChanged.RemoveAllListeners();
        m_kToggleMyAchievement.onValueChanged.RemoveAllListeners();

        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(AchievementHelper_Event.RltAcceptAchieveReward, onEventCallBack_RltAcceptAchieveReward);
        // Both frame lists are ended before base.End so no child frame outlives the screen.
        foreach (var item in m_kAchieveInfoList)
        {
            item.End();
        }
        m_kAchieveInfoList.Clear();
        foreach (var item in m_kShowAchieveInfoList)
        {
            item.End();
        }
        m_kShowAchieveInfoList.Clear();

        base.End();
    }

    private void onClickButtonReturn()
    {
        End();
    }
}
