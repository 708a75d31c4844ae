/*
 * Holds achievement-condition rows keyed by ID and looks one up by ID, returning null instead of
 * throwing when the ID is absent.
 */
using System;
using System.Collections.Generic;

public partial class Config_AchievementCondition
{
    // ID
    public readonly Dictionary<Int32, Config_AchievementCondition_Object> m_kAllObject  = new Dictionary<Int32, Config_AchievementCondition_Object>();

    public Config_AchievementCondition_Object Get(Int32 kID)
    {
        Config_AchievementCondition_Object kOject = null;
        if (!m_kAllObject.TryGetValue(kID, out kOject))
            return null;
 
        return kOject;
    }
}
