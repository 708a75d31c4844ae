// Stand-in for the TalkingData analytics SDK's session and event calls: keeps the session and the
// events in memory, sends nothing.
using System.Collections.Generic;

public static class TalkingDataGA
{
    public static string AppId { get; private set; }
    public static string ChannelId { get; private set; }
    public static bool IsStarted { get; private set; }
    public static readonly List<KeyValuePair<string, Dictionary<string, object>>> Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

    public static void OnStart(string appId, string channelId)
    {
        AppId = appId;
        ChannelId = channelId;
        IsStarted = true;
    }

    public static void OnEnd()
    {
        IsStarted = false;
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
        Events.Add(new KeyValuePair<string, Dictionary<string, object>>(actionId, parameters));
    }
}
