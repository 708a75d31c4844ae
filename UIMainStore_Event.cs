/*
 * Names the EventLib events the store screens use for unlock and change results; each value equals
 * its field name.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Publishers and subscribers match only when they use the same field, since the string value is
/// the event key.
/// </summary>
public class UIMainStore_Event
{
    public static string RltUnLockCharacterHeadIconID = "RltUnLockCharacterHeadIconID";
    public static string RltUnLockCharacterFrameID = "RltUnLockCharacterFrameID";
    public static string RltUnLockCharacter = "RltUnLockCharacter";
    public static string RltUnLockCharacterSkin = "RltUnLockCharacterSkin";
    public static string RltUnLockBattleFieldSkin = "RltUnLockBattleFieldSkin";
    public static string RltChangeBattleFieldSkin = "RltChangeBattleFieldSkin";
    public static string RltUnLockMainSceneSkin = "RltUnLockMainSceneSkin";
    public static string RltChangeMainSceneSkin = "RltChangeMainSceneSkin";
}
