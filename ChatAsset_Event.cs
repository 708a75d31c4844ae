/// <summary>
/// Event keys of ChatAsset for EventLib.
/// </summary>
public static class ChatAsset_Event
{
    /// <summary>
    /// A chat message was stored; the parameter is the ST_CHAT_MESSAGE_ITEM.
    /// </summary>
    public static string NotifyChatMessage = "ChatAsset_Event_NotifyChatMessage";
}
