using System;
using System.IO;
using System.Text.Json;

/// <summary>
/// Where the client finds its servers. Read once, on first use, from NetWorkConfig.json beside the
/// program; no address is kept in code.
/// </summary>
public static class NetWorkConfig
{
    /// <summary>
    /// The published server set: its name, the login gateway, and the resource server the loader
    /// downloads from.
    /// </summary>
    public class PublishData
    {
        public string Name { get; set; }
        public string LoginGatewayIP { get; set; }
        public int LoginGatewayPort { get; set; }
        public string ResServerUrl { get; set; }
    }

    public static PublishData PublishDataItem { get; private set; }

    /// <summary>
    /// Sent as the referer of each request to the resource server.
    /// </summary>
    public static string Referer { get; private set; }

    /// <summary>
    /// Answers the online version as text.
    /// </summary>
    public static string ServerVersionUrl { get; private set; }

    static NetWorkConfig()
    {
        string kPath = Path.Combine(AppContext.BaseDirectory, "NetWorkConfig.json");
        using (JsonDocument kDocument = JsonDocument.Parse(File.ReadAllText(kPath)))
        {
            JsonElement kRoot = kDocument.RootElement;
            PublishDataItem = kRoot.GetProperty("PublishDataItem").Deserialize<PublishData>();
            Referer = kRoot.GetProperty("Referer").GetString();
            ServerVersionUrl = kRoot.GetProperty("ServerVersionUrl").GetString();
        }
    }
}
