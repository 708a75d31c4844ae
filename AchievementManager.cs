using System.Collections.Generic;
using Common;
using Protocol;

/// <summary>
/// The role's achievements as the screens show them: one item per condition of
/// Config_AchievementCondition with its progress from the role's data, the achievement points and
/// the medal count per tier (1 to 5).
/// </summary>
public class AchievementManager
{
    static AchievementManager m_kInstance;
    public static AchievementManager Instance
    {
        get { return m_kInstance ?? (m_kInstance = new AchievementManager()); }
    }

    /// <summary>
    /// The condition lists by type, which every progress step reads, are made once: a second
    /// InitTypeDict would list each condition twice, while Start runs with each login.
    /// </summary>
    AchievementManager()
    {
        AchievementHelper.InitTypeDict();
    }

    public Dictionary<int, Achievement_Child_Item> m_kAchiItemDict;
    public int m_iAchiPoint;
    public int[] m_kAchiMedalCount = new int[5];

    public void Start()
    {
        m_kAchiItemDict = null;
        EventLib.RemoveListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.UpdateAchievement, onEventCallback_UpdateAchievement);
        EventLib.AddListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.UpdateAchievement, onEventCallback_UpdateAchievement);
        EventLib.RemoveListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.GatherAchievement, onEventCallback_GatherAchievement);
        EventLib.AddListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.GatherAchievement, onEventCallback_GatherAchievement);
    }

    public void Update(float unscaledDeltaTime)
    {
    }

    /// <summary> Built from the role's data after each login (NotifyRoleAsset). </summary>
    public void InitData()
    {
        m_kAchiItemDict = new Dictionary<int, Achievement_Child_Item>();
        var kRoleDict = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict;
        foreach (Config_AchievementCondition_Object kObject in Config_AchievementCondition.Instance.m_kAllObject.Values)
        {
            Achievement_Child_Item kItem = new Achievement_Child_Item { kObject = kObject };
            if (kRoleDict.TryGetValue(kObject.iID, out ST_ROLE_ACHIEVEMENT_ITEM kRoleItem))
                SetItem(kItem, kRoleItem);
            m_kAchiItemDict.Add(kObject.iID, kItem);
        }
        (m_iAchiPoint, m_kAchiMedalCount) = AchievementHelper.CalAchiPoint(kRoleDict);
    }

    static void SetItem(Achievement_Child_Item kItem, ST_ROLE_ACHIEVEMENT_ITEM kRoleItem)
    {
        kItem.iReachCount = kRoleItem.ReachCount;
        kItem.iGatherTickTime = kRoleItem.TickTime;
        kItem.IsAcceptReward = kRoleItem.IsAcceptReward;
    }

    void onEventCallback_UpdateAchievement(ST_ROLE_ACHIEVEMENT_ITEM kRoleItem)
    {
        if (m_kAchiItemDict == null || !m_kAchiItemDict.TryGetValue(kRoleItem.ConfigID, out Achievement_Child_Item kItem))
            return;
        SetItem(kItem, kRoleItem);
        (m_iAchiPoint, m_kAchiMedalCount) = AchievementHelper.CalAchiPoint(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RoleAchievementItemDict);
    }

    /// <summary> A condition just reached is shown for a moment. </summary>
    void onEventCallback_GatherAchievement(ST_ROLE_ACHIEVEMENT_ITEM kRoleItem)
    {
        UIManager.Instance.CreateUI<UIAchievementGather>(UI_LAYOUT.Tip, kRoleItem.ConfigID);
    }

    /// <summary> The share of the conditions that are complete, 0 to 1. </summary>
    public float GetAchieProgress(List<int> kAchieveChild)
    {
        if (m_kAchiItemDict == null || kAchieveChild == null || kAchieveChild.Count == 0)
            return 0;
        int iComplete = 0;
        foreach (int iID in kAchieveChild)
        {
            if (m_kAchiItemDict.TryGetValue(iID, out Achievement_Child_Item kItem) && kItem.CheckComplete)
                iComplete++;
        }
        return (float)iComplete / kAchieveChild.Count;
    }

    /// <summary>
    /// The order of an achievement in the list: its progress in percent (0 to 100), and above 100
    /// when one of its conditions is complete with its reward not yet accepted.
    /// </summary>
    public int GetAchieOrderby(List<int> kAchieveChild)
    {
        int iOrder = (int)(GetAchieProgress(kAchieveChild) * 100);
        if (m_kAchiItemDict == null || kAchieveChild == null)
            return iOrder;
        foreach (int iID in kAchieveChild)
        {
            if (m_kAchiItemDict.TryGetValue(iID, out Achievement_Child_Item kItem) && kItem.CheckComplete && !kItem.IsAcceptReward)
                return iOrder + 1000;
        }
        return iOrder;
    }
}
