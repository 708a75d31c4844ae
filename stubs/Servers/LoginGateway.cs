// Stand-in for the login gateway and login server: register, login, real-name authentication,
// the game gateway list and entering a game server, heartbeats. Each request is answered with
// the reply the client's LoginServer2Client handler reads, or with NotifyLoginServerError.
using System;
using System.Net;
using System.Threading.Tasks;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;

namespace Servers
{
    public class LoginGateway
    {
        readonly AccountStore m_kStore;
        readonly GameGateway m_kGameGateway;
        Common.Network m_kNetwork;

        public LoginGateway(AccountStore kStore, GameGateway kGameGateway)
        {
            m_kStore = kStore;
            m_kGameGateway = kGameGateway;
        }

        public void Start(IPEndPoint kEndPoint)
        {
            m_kNetwork = new Common.Network();
            m_kNetwork.StartListen(AppType.AT_LoginGateway, AppType.AT_Client, NetworkProtocol.TCP, kEndPoint, OnReceive, OnConnect, OnClose);
        }

        public void Update()
        {
            m_kNetwork?.Update();
        }

        public void Stop()
        {
            m_kNetwork?.Dispose();
            m_kNetwork = null;
        }

        void OnConnect(Session kSession)
        {
            LoggerLib.Info($"login gateway: connect {kSession.Id}");
        }

        void OnClose(Session kSession)
        {
            LoggerLib.Info($"login gateway: close {kSession.Id}");
        }

        async Task OnReceive(Session kSession, AppType kFrom, AppType kTo, short kOpCode, byte[] kBytes, int iOffset, int iCount)
        {
            await Task.CompletedTask;
            switch ((MessageID)(ushort)kOpCode)
            {
                case MessageID.Client_2_LoginServer_ReqConnect:
                    kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltConnect);
                    break;
                case MessageID.Client_2_LoginServer_ReqHeartBeat:
                    kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltHeartBeat);
                    break;
                case MessageID.Client_2_LoginServer_ReqRegister:
                    Register(kSession, MG_CL_REQ_RESISTER.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_LoginServer_ReqLogin:
                    Login(kSession, MG_CL_REQ_LOGIN.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_LoginServer_ReqRealNameAuthentication:
                    RealNameAuthentication(kSession, MG_CL_REQ_REALNAME_AUTHENTICATION.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                case MessageID.Client_2_LoginServer_ReqEnterGameServer:
                    EnterGameServer(kSession, MG_CL_REQ_ENTER_GAMESERVER.Parser.ParseFrom(kBytes, iOffset, iCount));
                    break;
                default:
                    LoggerLib.Warn($"login gateway: no reply for message {(ushort)kOpCode}");
                    break;
            }
        }

        void SendError(Session kSession, LoginError kError)
        {
            kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_NotifyLoginServerError, new MG_CL_NOTIFY_LOGIN_SERVER_ERROR { ErrorCode = kError });
        }

        /// <summary>
        /// A taken name is refused, except that a guest registering its device again gets its
        /// account back.
        /// </summary>
        void Register(Session kSession, MG_CL_REQ_RESISTER kReq)
        {
            Account kAccount = m_kStore.GetAccount(kReq.UserName);
            if (kAccount != null)
            {
                if (kReq.AccountType != ACCOUNT_TYPE.AtGuest || kAccount.AccountType != ACCOUNT_TYPE.AtGuest || kAccount.Password != kReq.Password)
                {
                    SendError(kSession, LoginError.LeUsernameExist);
                    return;
                }
            }
            else
            {
                kAccount = m_kStore.AddAccount(kReq.UserName, kReq.Password, kReq.AccountType);
            }

            kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltRegister, new MG_CL_RLT_RESISTER
            {
                UserName = kAccount.UserName,
                Password = kAccount.Password,
                AccountType = kAccount.AccountType,
            });
        }

        void Login(Session kSession, MG_CL_REQ_LOGIN kReq)
        {
            Account kAccount = m_kStore.GetAccount(kReq.UserName);
            if (kAccount == null)
            {
                SendError(kSession, LoginError.LeUsernameNotFound);
                return;
            }
            if (kAccount.Password != kReq.Password)
            {
                SendError(kSession, LoginError.LePasswordWrong);
                return;
            }

            // The session now belongs to this account.
            kSession.UID = kAccount.RoleID;

            MG_CL_RLT_LOGIN kRlt = new MG_CL_RLT_LOGIN
            {
                UserName = kAccount.UserName,
                Password = kAccount.Password,
                AccountType = kAccount.AccountType,
                IdentityCard = kAccount.IdentityCard,
            };
            foreach (GameGatewayInfo kGateway in m_kGameGateway.Gateways)
            {
                kRlt.GameGatewayInfoList.Add(new ST_GAME_GATEWAY_DETAIL_INFO
                {
                    GatewayID = kGateway.GatewayID,
                    ServerName = kGateway.ServerName,
                    ServerState = m_kGameGateway.IsRunning ? GAME_SERVER_STATE.GssFluent : GAME_SERVER_STATE.GssShutdown,
                });
            }
            kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltLogin, kRlt);
        }

        /// <summary>
        /// At login the account is the session's; from elsewhere the request names it.
        /// </summary>
        void RealNameAuthentication(Session kSession, MG_CL_REQ_REALNAME_AUTHENTICATION kReq)
        {
            Account kAccount = kReq.IsLoginState ? m_kStore.GetAccountByRole(kSession.UID) : m_kStore.GetAccount(kReq.UserName);
            if (kAccount == null)
            {
                SendError(kSession, LoginError.LeUsernameNotFound);
                return;
            }

            kAccount.RealName = kReq.RealName;
            kAccount.IdentityCard = kReq.IdentityCard;
            m_kStore.Save();

            kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltRealNameAuthentication, new MG_CL_RLT_REALNAME_AUTHENTICATION
            {
                IdentityCard = kAccount.IdentityCard,
            });
        }

        /// <summary>
        /// Hands out the session the game login must bring, with the chosen gateway's address.
        /// </summary>
        void EnterGameServer(Session kSession, MG_CL_REQ_ENTER_GAMESERVER kReq)
        {
            Account kAccount = m_kStore.GetAccountByRole(kSession.UID);
            if (kAccount == null)
            {
                SendError(kSession, LoginError.LeUsernameNotFound);
                return;
            }

            GameGatewayInfo kGateway = m_kGameGateway.Gateways.Find(kItem => kItem.GatewayID == kReq.GatewayID);
            if (kGateway == null || !m_kGameGateway.IsRunning)
            {
                SendError(kSession, LoginError.LeGameServerNotStart);
                return;
            }

            kAccount.LoginSessionID = m_kStore.NewSessionID();
            m_kStore.Save();

            kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltEnterGameServer, new MG_CL_RLT_ENTER_GAMESERVER
            {
                IP = kGateway.IP,
                Port = kGateway.Port,
                RoleID = kAccount.RoleID,
                SessionID = kAccount.LoginSessionID,
            });
        }
    }
}
