/// <summary>
/// 江湖 Event
/// </summary>
public static class JiangHuHelper_Event
{
    /// <summary>
    /// Each value is "JiangHuHelper_Event_" followed by the field name, so every name in this class
    /// is distinct from the others here and from any name without that prefix.
    /// </summary>
    public static string JiangHuPointItemMapDirty = "JiangHuHelper_Event_JiangHuPointItemMapDirty";

    public static string RandomOccuptAdventurePoint = "JiangHuHelper_Event_RandomOccuptAdventurePoint";

    public static string RltSignInDay = "JiangHuHelper_Event_RltSignInDay";

    public static string RltChooseStartPoint = "JiangHuHelper_Event_RltChooseStartPoint";

    public static string RltChangeFightAura = "JiangHuHelper_Event_RltChangeFightAura";

    public static string RltOccupyPoint = "JiangHuHelper_Event_RltOccupyPoint";

    public static string RltLookPointLordInfo = "JiangHuHelper_Event_RltLookPointLordInfo";

    public static string RltLookSelfLordInfo = "JiangHuHelper_Event_RltLookSelfLordInfo";

    public static string RltAcceptPointLordReward = "JiangHuHelper_Event_RltAcceptPointLordReward";

    public static string RltChallengeDiffcultPoint = "JiangHuHelper_Event_RltChallengeDiffcultPoint";

    public static string RltExecuteJiangHuAdventure = "JiangHuHelper_Event_RltExecuteJiangHuAdventure";

    public static string RltAcceptAllPointLordReward = "JiangHuHelper_Event_RltAcceptAllPointLordReward";

    public static string RltGetShowSkillInfos = "JiangHuHelper_Event_RltGetShowSkillInfos";

    public static string RltChangeShowSkill = "JiangHuHelper_Event_RltChangeShowSkill";

    public static string RltChangeBorrowSkill = "JiangHuHelper_Event_RltChangeBorrowSkill";

    public static string RltAttackPointLord = "JiangHuHelper_Event_RltAttackPointLord";

    public static string RltGiveUpPointLord = "JiangHuHelper_Event_RltGiveUpPointLord";

    /// <summary>
    /// WorldTrendDataDirty and NotifyWorldTrendComplete are separate names, so a listener for one
    /// does not receive the other.
    /// </summary>
    public static string WorldTrendDataDirty = "JiangHuHelper_Event_WorldTrendDataDirty";

    public static string NotifyWorldTrendComplete = "JiangHuHelper_Event_NotifyWorldTrendComplete";

    public static string NotifyJiangHuHeroHPDirty = "JiangHuHelper_Event_NotifyJiangHuHeroHPDirty";

    public static string RltBugStrength = "JiangHuHelper_Event_RltBugStrength";

    public static string AuraLevelUp = "JiangHuHelper_Event_AuraLevelUp";
}
