/*
 * Lets the player pick which achievement to display at the show position given as p[0]. Start
 * collects the achievements with non-zero progress and builds one UISubAchievementListIconFrame
 * for each, and every frame reports its achievement ID on click. Button_NotShow reports 0 instead.
 * A pick is applied only if UserHelper allows the change; it is then forwarded to an open
 * UIMainAchievement, and this screen ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_SelectShow : UIBase
{
    private Dictionary<int, Config_Achievement_Object> m_kAchieInfoList = new Dictionary<int, Config_Achievement_Object>();
    private List<UISubAchievementListIconFrame> m_kShowAchieveInfoList = new List<UISubAchievementListIconFrame>();

    private int m_iShowPos;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_iShowPos = (int)p[0];
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButtonClose);

        // The lambda cannot be removed by reference, so End clears this button with
        // RemoveAllListeners.
        m_kRcScript.Get("Button_NotShow").GetComponent<Button>().onClick.AddListener(() => { OnClickShowAchievementIcon(0); });

        foreach (var item in Config_Achievement.Instance.m_kAllObject)
        {
            var id = item.Key;

            // Only achievements with some progress, even partial, are offered.
            if (AchievementManager.Instance.GetAchieProgress(item.Value.kAchieveChild) == 0)
            {
                continue;
            }

            m_kAchieInfoList.Add(id, Config_Achievement.Instance.Get(id));
        }

        RefreshShowAchievementIcon();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButtonClose);
        m_kRcScript.Get("Button_NotShow").GetComponent<Button>().onClick.RemoveAllListeners();

        foreach (var item in m_kShowAchieveInfoList)
        {
            item.End();
        }

        m_kShowAchieveInfoList.Clear();

        base.End();
    }

    private void onClickButtonClose()
    {
        End();
    }

    private void RefreshShowAchievementIcon()
    {

        foreach (var item in m_kShowAchieveInfoList)
        {
            item.End();
        }

        m_kShowAchieveInfoList.Clear();

        foreach (var item in m_kAchieInfoList)
        {
            UISubAchievementListIconFrame frame = new UISubAchievementListIconFrame(OnClickShowAchievementIcon, item.Key);
            frame.Creator("UISubAchievementListIconFrame");
            frame.Start(m_kRcScript.Get("Content"), item.Value, false);

            m_kShowAchieveInfoList.Add(frame);
        }
    }

    private void OnClickShowAchievementIcon(int iID)
    {
        // When the check refuses, the screen stays open and nothing changes.
        if (!UserHelper.CheckChangeShowAchieveID(UserManager.Instance.m_kUserAsset, m_iShowPos, iID))
        {
            return;
        }

        // If no UIMainAchievement is open, the change is not forwarded, but the screen still
        // closes.
        var ui = UIManager.Instance.GetSingleUI<UIMainAchievement>();
        if (ui != null)
        {
            ui.SetShowAchievementID(m_iShowPos, iID);
        }
        End();
    }
}
