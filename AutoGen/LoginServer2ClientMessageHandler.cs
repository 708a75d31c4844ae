/*
 * These are client handlers for login-server messages, each registered by its attribute with a
 * source, target and message ID. OnReceive parses the given byte range into the handler's field,
 * logs and stops if the result is null, then awaits run. run acts on that parsed field. Depending
 * on the message, it updates client singletons for tips, user data or networking, broadcasts a
 * GameManager_Event, or sends a follow-up request. Two messages, 1087 and 1134, carry no body and
 * are not parsed. The register and bind results each send a fresh login request on the session
 * they arrived on.
 */
using System;
using System.Threading.Tasks;
using Common;
using Google.Protobuf;
using UnityEngine;

namespace AutoGen
{
   /// <summary>
   /// Only the error code is passed to the tips display. No other field of the message is read.
   /// </summary>
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1118)]
   public class LoginServer2Client_NotifyLoginServerError: IMessageHandler
   {
        private Protocol.MG_CL_NOTIFY_LOGIN_SERVER_ERROR m_kMessage = new Protocol.MG_CL_NOTIFY_LOGIN_SERVER_ERROR();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            LogTipsManager.Instance.AddTipsContent(m_kMessage.ErrorCode);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // The field is overwritten on every receipt, so the handler instance always holds the
            // most recently parsed message.
            m_kMessage = Protocol.MG_CL_NOTIFY_LOGIN_SERVER_ERROR.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 5)]
   public class LoginServer2Client_RltLogin: IMessageHandler
   {
        private Protocol.MG_CL_RLT_LOGIN m_kMessage = new Protocol.MG_CL_RLT_LOGIN();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The event is broadcast before the user name, password, account type and identity
            // card are copied into UserManager.
            EventLib.Broadcast(GameManager_Event.LoginServer2Client_RltLogin, m_kMessage);
            UserManager.Instance.UserName = m_kMessage.UserName;
            UserManager.Instance.Password = m_kMessage.Password;
            UserManager.Instance.m_kAccountType = m_kMessage.AccountType;
            UserManager.Instance.IdentityCard = m_kMessage.IdentityCard;
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_RLT_LOGIN.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1126)]
   public class LoginServer2Client_RltRegister: IMessageHandler
   {
        private Protocol.MG_CL_RLT_RESISTER m_kMessage = new Protocol.MG_CL_RLT_RESISTER();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
              EventLib.Broadcast(GameManager_Event.LoginServer2Client_RltRegister, m_kMessage);
              // The returned user name, password and account type are reused at once to build a
              // login request, which is sent on the same session the register result came in on. A
              // successful registration is thus followed directly by a login attempt.
              new Client2LoginServer_ReqLogin_Sender(){ m_kMessage = { UserName = m_kMessage.UserName, Password = m_kMessage.Password, AccountType = m_kMessage.AccountType } }.Send(kSession);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_RLT_RESISTER.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1357)]
   public class LoginServer2Client_RltBind: IMessageHandler
   {
        private Protocol.MG_CL_RLT_BIND m_kMessage = new Protocol.MG_CL_RLT_BIND();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
              // This reuses the register handler's event ID, so listeners of that event may
              // receive either an MG_CL_RLT_RESISTER or an MG_CL_RLT_BIND payload.
              EventLib.Broadcast(GameManager_Event.LoginServer2Client_RltRegister, m_kMessage);
              // Unlike the register handler, the account type is fixed to AtUsername rather than
              // taken from the message. Only the user name and password come from the bind result.
              new Client2LoginServer_ReqLogin_Sender(){ m_kMessage = { UserName = m_kMessage.UserName, Password = m_kMessage.Password, AccountType = Protocol.ACCOUNT_TYPE.AtUsername } }.Send(kSession);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_RLT_BIND.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 209)]
   public class LoginServer2Client_RltEnterGameServer: IMessageHandler
   {
        private Protocol.MG_CL_RLT_ENTER_GAMESERVER m_kMessage = new Protocol.MG_CL_RLT_ENTER_GAMESERVER();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The game gateway address and port, plus the session and role IDs from the reply, are
            // handed to NetManager to open the game gateway connection.
            NetManager.Instance.ConnectGameGateway(m_kMessage.IP, m_kMessage.Port, m_kMessage.SessionID,m_kMessage.RoleID);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_RLT_ENTER_GAMESERVER.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   /// <summary>
   /// Message 1087 has no body to parse, and run does nothing, so receiving it has no effect.
   /// </summary>
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1087)]
   public class LoginServer2Client_RltConnect: IMessageHandler
   {
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1076)]
   public class LoginServer2Client_NotifyGameGatewayChange: IMessageHandler
   {
        private Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE m_kMessage = new Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            EventLib.Broadcast(GameManager_Event.LoginServer2Client_NotifyGameGatewayChange, m_kMessage);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1134)]
   public class LoginServer2Client_RltHeartBeat: IMessageHandler
   {
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Both fields are set to the raw current tick at receipt. NetWorkDelay therefore holds
            // a timestamp rather than a difference computed here.
            NetManager.Instance.NetWorkDelay = TimerManager.Instance.Tick;
            UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            await run(kSession);
        }
   }
   
   [MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 136)]
   public class LoginServer2Client_RltRealNameAuthentication: IMessageHandler
   {
        private Protocol.MG_CL_RLT_REALNAME_AUTHENTICATION m_kMessage = new Protocol.MG_CL_RLT_REALNAME_AUTHENTICATION();
   
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The tip text is fixed rather than read from the message. The identity card is stored
            // before the event, which is broadcast with no payload.
            LogTipsManager.Instance.AddTipsContent("实名认证成功");
            UserManager.Instance.IdentityCard = m_kMessage.IdentityCard;
            EventLib.Broadcast(GameManager_Event.RltRealNameAuthentication);
        }
   
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CL_RLT_REALNAME_AUTHENTICATION.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            await run(kSession);
        }
   }
   
}
