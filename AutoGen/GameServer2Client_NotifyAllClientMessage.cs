/*
 * The client handles message 1451 from the game server here. It parses the byte range into the
 * handler's message field and hands the message to AllSeverMessageManager.AddNotify.
 */
using System;
using System.Threading.Tasks;
using Common;
using Google.Protobuf;
using UnityEngine;

namespace AutoGen
{
   [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1451)]
   public class GameServer2Client_NotifyAllClientMessage: IMessageHandler
   {
        private Protocol.MG_CG_NOTIFY_ALLCLIENTMESSAGE m_kMessage = new Protocol.MG_CG_NOTIFY_ALLCLIENTMESSAGE();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            AllSeverMessageManager.Instance.AddNotify(m_kMessage);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // Only the given slice of messageBytes, from offset for count bytes, is parsed. The
            // result replaces the field, and run reads that field rather than a parameter.
            m_kMessage = Protocol.MG_CG_NOTIFY_ALLCLIENTMESSAGE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
}
