// Settings of the stand-in servers. The login gateway and the resource server take their
// addresses from the client's own settings (NetWorkConfig); the game gateway, its areas, the
// served version, its folders and the data file come from Servers.json beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Servers
{
    public class AreaSetting
    {
        public int GatewayID { get; set; }
        public string ServerName { get; set; }
    }

    public class ServerSettings
    {
        public string GameGatewayIP { get; set; }
        public int GameGatewayPort { get; set; }
        public List<AreaSetting> Areas { get; set; } = new List<AreaSetting>();
        public string Version { get; set; }
        /// <summary> Folder of Hotfix.dll and Hotfix.pdb, beside the program unless rooted. </summary>
        public string HotfixDir { get; set; }
        /// <summary> Folder of the asset bundles of the served version's Build, beside the program unless rooted. </summary>
        public string AssetBundlesDir { get; set; }
        /// <summary> The account store's file, beside the program unless rooted; null keeps it in memory only. </summary>
        public string DataFile { get; set; }
        /// <summary>
        /// The JiangHu season now running. The tables name none: only season 2 has both the pass's
        /// prices (Config_TaskSeasonPassPermitVIP) and its rewards (Config_TaskSeasonPassPermitReward).
        /// </summary>
        public int Season { get; set; }

        public static ServerSettings Load()
        {
            string kPath = Path.Combine(AppContext.BaseDirectory, "Servers.json");
            ServerSettings kSettings = JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(kPath));
            kSettings.HotfixDir = Path.Combine(AppContext.BaseDirectory, kSettings.HotfixDir);
            kSettings.AssetBundlesDir = Path.Combine(AppContext.BaseDirectory, kSettings.AssetBundlesDir);
            if (kSettings.DataFile != null)
                kSettings.DataFile = Path.Combine(AppContext.BaseDirectory, kSettings.DataFile);
            return kSettings;
        }
    }
}
