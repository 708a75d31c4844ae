/// <summary>
/// Button option passed to UICommon_MessageBox.SetBaseInfo.
/// </summary>
public static class HintUI_Option
{
    /// <summary>
    /// Only the confirm button.
    /// </summary>
    public const int OK = 1;
}
