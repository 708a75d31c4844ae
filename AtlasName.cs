/// <summary>
/// Names of the sprite atlases read by UIManager.GetImageSprite.
/// </summary>
public static class AtlasName
{
    public const string DynUI_PlayerPic = "DynUI_PlayerPic";
    public const string DynUI_Utility = "DynUI_Utility";
}
