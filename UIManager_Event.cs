/// <summary>
/// Supplies string keys for UI events such as touch down and up, opening and closing UI and tips,
/// and character selection; each value begins "UIManager_Event_", and the fields are mutable
/// statics, not constants.
/// </summary>
public static class UIManager_Event
{
    public static string TouchInput_Down = "UIManager_Event_TouchInput_Down";
    public static string TouchInput_Up = "UIManager_Event_TouchInput_Up";

    public static string Creator_UI = "UIManager_Event_Creator_UI";
    public static string Close_UI = "UIManager_Event_Close_UI";

    public static string Creator_OneTipsUI = "UIManager_Event_Creator_TipsUI";
    public static string Close_OneTipsUI = "UIManager_Event_Close_TipsUI";

    public static string UIOperation_SelectCharacter = "UIManager_Event_UIOperation_SelectCharacter";
}
