/*
 * Holds the achievement rows in a dictionary keyed by ID. The table is built once by the lazily
 * created Instance and read through Get, which returns null for an unknown ID.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 成就: each achievement groups the conditions of Config_AchievementCondition it is made of.
/// Columns: ID, name, condition IDs, style type, background image, icon image.
/// </summary>
public class Config_Achievement
{
    static Config_Achievement m_kInstance;
    public static Config_Achievement Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_Achievement()); }
    }

    public readonly Dictionary<int, Config_Achievement_Object> m_kAllObject = new Dictionary<int, Config_Achievement_Object>();

    public Config_Achievement()
    {
        // Achievement 1 groups conditions 1001, 1002 and 1003 with style type 1; Add throws on a
        // repeated ID, so each row needs its own key.
        m_kAllObject.Add(1, new Config_Achievement_Object(1, "江湖常客", new List<int>() { 1001, 1002, 1003 }, 1, "pic_achievement_bk1", "pic_achievement_icon1"));
        m_kAllObject.Add(2, new Config_Achievement_Object(2, "声名鹊起", new List<int>() { 2001, 2002, 5001 }, 1, "pic_achievement_bk2", "pic_achievement_icon2"));
        m_kAllObject.Add(3, new Config_Achievement_Object(3, "百战之身", new List<int>() { 3001, 3002, 3003 }, 2, "pic_achievement_bk3", "pic_achievement_icon3"));
        m_kAllObject.Add(4, new Config_Achievement_Object(4, "富甲一方", new List<int>() { 4001 }, 2, "pic_achievement_bk4", "pic_achievement_icon4"));
        // Condition 100001 is above 100000, so this achievement is made of a JiangHu condition.
        m_kAllObject.Add(5, new Config_Achievement_Object(5, "江湖行", new List<int>() { 100001 }, 3, "pic_achievement_bk5", "pic_achievement_icon5"));
    }

    public Config_Achievement_Object Get(Int32 kID)
    {
        Config_Achievement_Object kObject = null;
        // TryGetValue leaves kObject null on a miss, so the explicit return of null gives the same
        // result.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;
        return kObject;
    }
}
