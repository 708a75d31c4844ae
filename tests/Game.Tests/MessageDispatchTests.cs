/*
 * Checks message senders and the login and game dispatchers over a real loopback TCP connection
 * between two Common.Network instances. WithPair installs a single-thread synchronization context
 * and listens on a free port as the server. It then auto-connects the client and pumps the context
 * and both networks until each side has a session. The test body receives a pump delegate, the
 * server side's recorder and the client session. The server side records each message's id and
 * payload. The client's receive callback is either a recorder or a dispatcher's OnReceive, whose
 * handlers are checked through what they send back or through NetManager and UserManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using AutoGen;
using Common;
using Protocol;
using Xunit;

/// <summary>
/// Senders and the two Static dispatchers over a real TCP session pair on 127.0.0.1: the client
/// side is joined as NetManager joins it, the other side stands for the server.
/// </summary>
[Collection("Engine")]
public class MessageDispatchTests
{
    /// <summary>
    /// Collects one network's callbacks: Connected and Closed hold the last session reported, and
    /// Received keeps each message's opcode with its payload.
    /// </summary>
    class Side
    {
        public Session Connected;
        public Session Closed;
        public readonly List<(short id, byte[] bytes)> Received = new List<(short, byte[])>();

        public Task OnReceive(Session kSession, AppType kFrom, AppType kTo, short iOpCode, byte[] kBytes, int iOffset, int iCount)
        {
            // Copies only the iCount bytes starting at iOffset, since the buffer handed over may
            // be larger than the message.
            Received.Add((iOpCode, kBytes.Skip(iOffset).Take(iCount).ToArray()));
            return Task.CompletedTask;
        }
    }

    static int FreePort()
    {
        // Port 0 lets the system pick an unused port; the listener is stopped so StartListen can
        // bind that port afterwards.
        TcpListener kListener = new TcpListener(IPAddress.Loopback, 0);
        kListener.Start();
        int iPort = ((IPEndPoint)kListener.LocalEndpoint).Port;
        kListener.Stop();
        return iPort;
    }

    static void Pump(OneThreadSynchronizationContext kContext, Func<bool> kDone, params Common.Network[] kNetworks)
    {
        // A wall-clock limit of ten seconds; the Assert fails the test instead of letting it hang.
        DateTime kEnd = DateTime.UtcNow.AddSeconds(10);
        while (!kDone())
        {
            Assert.True(DateTime.UtcNow < kEnd, "timed out");
            // Each pass runs the context once and then every network once, sleeping 1 ms between
            // passes.
            kContext.Update();
            foreach (Common.Network kNetwork in kNetworks)
                kNetwork.Update();
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// Runs kTest with a connected pair: the server side records what it receives, the client
    /// side hands what it receives to kClientReceive.
    /// </summary>
    static void WithPair(AppType eServer, Func<Session, AppType, AppType, short, byte[], int, int, Task> kClientReceive,
        Action<Action<Func<bool>>, Side, Session> kTest)
    {
        // Saved so the finally block restores it, leaving later code on this thread with its
        // previous context.
        SynchronizationContext kOld = SynchronizationContext.Current;
        OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
        SynchronizationContext.SetSynchronizationContext(kContext);
        Common.Network kServer = new Common.Network();
        Common.Network kClient = new Common.Network();
        try
        {
            int iPort = FreePort();
            Side kServerSide = new Side();
            kServer.StartListen(eServer, AppType.AT_Client, NetworkProtocol.TCP, new IPEndPoint(IPAddress.Loopback, iPort),
                kServerSide.OnReceive, s => kServerSide.Connected = s, s => kServerSide.Closed = s);
            Session kClientSession = null;
            // Only the client's connected session is kept; its close and other callbacks are
            // ignored.
            kClient.AutoConnect(AppType.AT_Client, eServer, NetworkProtocol.TCP, NetworkHelper.ToIPEndPoint("127.0.0.1", iPort),
                kClientReceive, s => kClientSession = s, s => { }, () => { });
            // The test body runs only after both ends report a session.
            Pump(kContext, () => kServerSide.Connected != null && kClientSession != null, kServer, kClient);
            kTest(kDone => Pump(kContext, kDone, kServer, kClient), kServerSide, kClientSession);
        }
        finally
        {
            // Disposed in the finally block so the sockets close even when an assertion inside
            // kTest throws.
            kClient.Dispose();
            kServer.Dispose();
            SynchronizationContext.SetSynchronizationContext(kOld);
        }
    }

    [Fact]
    public void SendersPutTheirMessageOnTheSessionUnderItsMessageId()
    {
        WithPair(AppType.AT_GameGateway, new Side().OnReceive, (kPump, kServerSide, kClientSession) =>
        {
            // The body is set through m_kMessage's initializer; Send takes a function returning
            // the session here, while the second sender takes the session itself.
            new Client2GameServer_ReqSendChatMessage_Sender
            {
                m_kMessage = { Channel = CHAT_CHANNEL.CcWorld, Content = "招募队友", IsIgnoreMask = true }
            }.Send(() => kClientSession);
            // A request without a body goes out as its id alone.
            new Client2GameServer_ReqScoreRaceRank_Sender().Send(kClientSession);
            // Waits for both messages; the asserts below rely on them arriving in the order they
            // were sent.
            kPump(() => kServerSide.Received.Count == 2);

            Assert.Equal((short)MessageID.Client_2_GameServer_ReqSendChatMessage, kServerSide.Received[0].id);
            MG_CG_REQ_SEND_CHAT_MESSAGE kSent = MG_CG_REQ_SEND_CHAT_MESSAGE.Parser.ParseFrom(kServerSide.Received[0].bytes, 0, kServerSide.Received[0].bytes.Length);
            Assert.Equal(CHAT_CHANNEL.CcWorld, kSent.Channel);
            Assert.Equal("招募队友", kSent.Content);
            Assert.True(kSent.IsIgnoreMask);
            Assert.Equal((short)MessageID.Client_2_GameServer_ReqScoreRaceRank, kServerSide.Received[1].id);
            // The bodiless request arrives with a zero-length payload.
            Assert.Empty(kServerSide.Received[1].bytes);
        });
    }

    [Fact]
    public void LoginDispatcherHandsTheRegisterReplyToItsHandler()
    {
        WithPair(AppType.AT_LoginGateway, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, (kPump, kServerSide, kClientSession) =>
        {
            // The register reply's handler logs in at once with the credentials it carries.
            kServerSide.Connected.SendMessage((ushort)MessageID.LoginServer_2_Client_RltRegister,
                new MG_CL_RLT_RESISTER { UserName = "guest_7f3a", Password = "guest_7f3a", AccountType = ACCOUNT_TYPE.AtGuest });
            kPump(() => kServerSide.Received.Count == 1);

            Assert.Equal((short)MessageID.Client_2_LoginServer_ReqLogin, kServerSide.Received[0].id);
            byte[] kBytes = kServerSide.Received[0].bytes;
            MG_CL_REQ_LOGIN kLogin = MG_CL_REQ_LOGIN.Parser.ParseFrom(kBytes, 0, kBytes.Length);
            Assert.Equal("guest_7f3a", kLogin.UserName);
            Assert.Equal("guest_7f3a", kLogin.Password);
            Assert.Equal(ACCOUNT_TYPE.AtGuest, kLogin.AccountType);
        });
    }

    [Fact]
    public void LoginDispatcherClosesTheSessionOnANumberItDoesNotRoute()
    {
        WithPair(AppType.AT_LoginGateway, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, (kPump, kServerSide, kClientSession) =>
        {
            // A game-server reply number is not a login-server message.
            kServerSide.Connected.SendMessage((ushort)MessageID.GameServer_2_Client_RltLogin, new MG_CG_RLT_LOGIN { IsSuceess = true });
            // Waits until the server side sees its session closed; nothing may have been sent to
            // it first.
            kPump(() => kServerSide.Closed != null);
            Assert.Empty(kServerSide.Received);
        });
    }

    [Fact]
    public void GameDispatcherHandsTheLoginReplyToItsHandler()
    {
        WithPair(AppType.AT_GameGateway, StaticGameServer2ClientMessageHandler.Instance.OnReceive, (kPump, kServerSide, kClientSession) =>
        {
            kServerSide.Connected.SendMessage((ushort)MessageID.GameServer_2_Client_RltLogin,
                new MG_CG_RLT_LOGIN { IsSuceess = true, SessionID = 90417, RoleID = 12 });
            // The session ID taken from the reply is the signal that the handler ran;
            // UserManager's init flag is checked after it.
            kPump(() => NetManager.Instance.m_iGameSessionID == 90417);
            Assert.True(UserManager.Instance.m_bIsInit);
        });
    }
}
