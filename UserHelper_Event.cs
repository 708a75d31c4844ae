/// <summary>
/// Holds the event-name strings used for role profile changes, asset item gains, losses and limit
/// warnings, and skill lottery, resolve and lock results. The fields are static but not readonly,
/// so any code can reassign them. Each value matches its field name except ChangeRoleHeadIconID,
/// which holds "ChangeRoleHeadIcon".
/// </summary>
public static class UserHelper_Event
{
    public static string ChangeRoleName = "ChangeRoleName";
    public static string ChangeRoleFrameID = "ChangeRoleFrameID";
    public static string ChangeRoleHeadIconID = "ChangeRoleHeadIcon";
    public static string ChangeRoleCharacterID = "ChangeRoleCharacterID";
    public static string RltChangeCharacterSkin = "RltChangeCharacterSkin";
    public static string ChangeAutoResolveLotterySkill = "ChangeAutoResolveLotterySkill";
    public static string AddAssetItem = "AddAssetItem";
    public static string ReduceAssetItem = "ReduceAssetItem";
    public static string WarnMaxAssetItem = "WarnMaxAssetItem";
    public static string GetSkillAssetItem = "GetSkillAssetItem";
    public static string RltLotteryDrawSkill = "RltLotteryDrawSkill";
    public static string RltResolveSkills ="RltResolveSkills";
    public static string RltLockSkill = "RltLockSkill";
    public static string RltFightDataAnalyze = "RltFightDataAnalyze";
    public static string ChangeShowAchieveID = "ChangeShowAchieveID";
    
}
