/// <summary>
/// Names of the UI prefabs.
/// </summary>
public static class UIDefine
{
    public const string UISubBuffStats = "UISubBuffStats";
    public const string UISubCommonSkillItem = "UISubCommonSkillItem";
}
