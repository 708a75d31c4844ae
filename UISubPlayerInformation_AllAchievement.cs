/*
 * Shows a role's achievement summary inside a parent panel: total points, a count for each of five
 * medal levels, and a row of six showcased achievement icons. The constructor stores the role id
 * and detailed data. Start attaches the view under the GameObject passed as p[0], copies the
 * showcased ids and calls RefreshAll, which SetUIActive(true) runs again. RefreshAll picks the
 * point source, fills the texts and then rebuilds the icon frames, which End tears down.
 */
using Common;
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_AllAchievement : UISubBase
{
    private GameObject root;

    private GameObject m_kPanelAchieveGroup;

    private long m_iRoleID;
    private string m_kRoleName;
    private ST_ROLE_DETAILED_DATA m_kRoleDetailedData;

    private int m_iAchiPoint;
    private int[] m_kAchiMedalCount;

    /// <summary>
    /// Fixed at six slots; a slot with no showcased id stays 0 and is still rendered as an icon.
    /// </summary>
    private int[] m_kShowAchieveIDArray = new int[6];
    private List<UISubAchievementListIconFrame> m_kShowAchieveInfoList = new List<UISubAchievementListIconFrame>(6);

    public UISubPlayerInformation_AllAchievement(long iRoleID, string kRoleName, ST_ROLE_DETAILED_DATA kRoleDetailedData)
    {
        m_iRoleID = iRoleID;
        m_kRoleName = kRoleName;
        m_kRoleDetailedData = kRoleDetailedData;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        root = (GameObject)p[0];
        m_kUIObject.transform.SetParent(root.transform, false);

        m_kPanelAchieveGroup = m_kRcScript.Get("Panel_AchieveGroup");

        // Copies by index into the six-slot array, so ShowAchieveList is expected to hold at most
        // six ids.
        for (int i = 0; i < m_kRoleDetailedData.ShowAchieveList.Count; i++)
        {
            m_kShowAchieveIDArray[i] = m_kRoleDetailedData.ShowAchieveList[i];
        }

        RefreshAll();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        foreach (var iterShow in m_kShowAchieveInfoList)
        {
            iterShow.End();
        }
        m_kShowAchieveInfoList.Clear();

        base.End();
    }

    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }
        m_kUIObject.SetActive(bActive);
    }

    void RefreshShowAchievementIcon()
    {
        // Earlier frames are ended before new ones are made, so repeated refreshes do not stack
        // icons under the panel.
        foreach (var iterShow in m_kShowAchieveInfoList)
        {
            iterShow.End();
        }
        m_kShowAchieveInfoList.Clear();

        for (int i = 0; i < m_kShowAchieveIDArray.Length; ++i)
        {
            Config_Achievement_Object object_info = Config_Achievement.Instance.Get(m_kShowAchieveIDArray[i]);

            // The second argument is the slot index, 0 to 5.
            UISubAchievementListIconFrame icon = new UISubAchievementListIconFrame(null, i);
            icon.Creator("UISubAchievementListIconFrame");
            icon.Start(new object[] { m_kPanelAchieveGroup, object_info, false });
            m_kShowAchieveInfoList.Add(icon);
        }
    }

    void RefreshAll()
    {
        //成就点数有两种显示情况，自己上次登录的点数和从服务器拉取的他人的最新点数
        if (m_iRoleID == UserManager.Instance.RoleLogicID)
        {
            m_iAchiPoint = AchievementManager.Instance.m_iAchiPoint;
            m_kAchiMedalCount = AchievementManager.Instance.m_kAchiMedalCount;
        }
        else
        {
            var data = AchievementHelper.CalAchiPoint(m_kRoleDetailedData.RoleAchievementItemDict);
            m_iAchiPoint = data.Item1;
            m_kAchiMedalCount = data.Item2;
        }

        m_kRcScript.Get("Text_AchievementPoints").GetComponent<Text>().text = m_iAchiPoint.ToString();

        // Reads indexes 0 to 4, so the medal array must hold at least five counts; the labels run
        // from Text_MedalCountLV1 to Text_MedalCountLV5.
        for (int i = 0; i < 5; ++i)
        {
            m_kRcScript.Get("Text_MedalCountLV" + (i + 1).ToString()).GetComponent<Text>().text
                = m_kAchiMedalCount[i].ToString() + "枚";
        }

        RefreshShowAchievementIcon();
    }
}
