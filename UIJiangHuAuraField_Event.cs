/*
 * Holds the string names used as event keys. The last one does not share the
 * "UIJiangHuAuraField_Event_" prefix that the first four use.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public static class UIJiangHuAuraField_Event
{
    public static string PaySkill = "UIJiangHuAuraField_Event_PaySkill";
    public static string SelectSkill = "UIJiangHuAuraField_Event_SelectSkill";
    public static string UseSkillCountDirty = "UIJiangHuAuraField_Event_UseSkillCountDirty";
    public static string HeroDirty = "UIJiangHuAuraField_Event_HeroDirty";

    public static string TeamWuXingChange = "TeamWuXingChange";
}
