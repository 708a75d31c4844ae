// Stand-in servers for the game client (usage: Servers [data file]): runs ServerHost until "quit" on standard input or the
// process is stopped; other lines on standard input go to the game gateway as commands.
using System;
using System.Threading;
using Common;

namespace Servers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(kContext);

            ServerSettings kSettings = ServerSettings.Load();
            // A data file named on the command line takes the place of the settings' one.
            if (args.Length > 0)
                kSettings.DataFile = System.IO.Path.GetFullPath(args[0]);
            ServerHost kHost = new ServerHost(kSettings);
            kHost.Start();
            Console.WriteLine($"servers: login {NetWorkConfig.PublishDataItem.LoginGatewayIP}:{NetWorkConfig.PublishDataItem.LoginGatewayPort}, game {kHost.m_kSettings.GameGatewayIP}:{kHost.m_kSettings.GameGatewayPort}, resources {NetWorkConfig.ServerVersionUrl}");

            bool bQuit = false;
            Thread kInput = new Thread(() =>
            {
                string kLine;
                while ((kLine = Console.ReadLine()) != null && kLine.Trim() != "quit")
                {
                    string kCommand = kLine;
                    kContext.Post(_ => kHost.m_kGameGateway.OnCommand(kCommand), null);
                }
                // End of input alone does not stop a server started in the background.
                if (kLine != null)
                    bQuit = true;
            });
            kInput.IsBackground = true;
            kInput.Start();

            while (!bQuit)
            {
                kContext.Update();
                kHost.Update();
                Thread.Sleep(1);
            }
            kHost.Stop();
        }
    }
}
