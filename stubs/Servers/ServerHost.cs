// Stand-in for the servers' deployment: the login gateway, the game gateway and the resource
// server on 127.0.0.1, sharing one account store. Pumped by Update from one thread, so a test can
// run it in-process beside the client.
using System;
using System.Net;
using Common;

namespace Servers
{
    public class ServerHost : IDisposable
    {
        public readonly ServerSettings m_kSettings;
        public readonly AccountStore m_kStore;
        public readonly GameGateway m_kGameGateway;
        public readonly LoginGateway m_kLoginGateway;
        public readonly ResServer m_kResServer;

        public ServerHost(ServerSettings kSettings)
        {
            m_kSettings = kSettings;
            m_kStore = new AccountStore(kSettings.DataFile);
            m_kGameGateway = new GameGateway(m_kStore);
            foreach (AreaSetting kArea in kSettings.Areas)
            {
                m_kGameGateway.Gateways.Add(new GameGatewayInfo
                {
                    GatewayID = kArea.GatewayID,
                    ServerName = kArea.ServerName,
                    IP = kSettings.GameGatewayIP,
                    Port = kSettings.GameGatewayPort,
                });
            }
            m_kLoginGateway = new LoginGateway(m_kStore, m_kGameGateway);
            m_kResServer = new ResServer(NetWorkConfig.ServerVersionUrl, NetWorkConfig.PublishDataItem.ResServerUrl, kSettings.Version, kSettings.HotfixDir, kSettings.AssetBundlesDir);
        }

        public void Start()
        {
            Uri kResUri = new Uri(NetWorkConfig.ServerVersionUrl);
            m_kResServer.Start(NetworkHelper.ToIPEndPoint(kResUri.Host, kResUri.Port));
            m_kGameGateway.Start(NetworkHelper.ToIPEndPoint(m_kSettings.GameGatewayIP, m_kSettings.GameGatewayPort));
            m_kLoginGateway.Start(NetworkHelper.ToIPEndPoint(NetWorkConfig.PublishDataItem.LoginGatewayIP, NetWorkConfig.PublishDataItem.LoginGatewayPort));
        }

        public void Update()
        {
            // The client's helpers that run here read the time from TimerManager, as the client sets it from the server's tick.
            TimerManager.Instance.Tick = GameGateway.Tick;
            m_kResServer.Update();
            m_kGameGateway.Update();
            m_kLoginGateway.Update();
        }

        public void Stop()
        {
            m_kLoginGateway.Stop();
            m_kGameGateway.Stop();
            m_kResServer.Stop();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
