/*
 * Runs the game's Network class over loopback sockets inside xunit tests, with everything driven
 * from one thread. OnOneThread installs a OneThreadSynchronizationContext. Pump then advances that
 * context and each given Network once per iteration until a condition holds, failing after ten
 * seconds. Side objects collect what the connect, close, error and receive callbacks report, and
 * the tests assert on them. Some tests talk to a Network through a plain TcpListener, TcpClient or
 * HttpClient so that raw bytes or a reset can be produced on the other end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Xunit;

/// <summary>
/// Two Common.Network objects on 127.0.0.1, one listening and one connecting as NetManager does,
/// driven on one thread the way the game drives them: the synchronization context and each
/// network's Update every frame.
/// </summary>
[Collection("Engine")]
public class NetworkTests
{
    /// <summary>
    /// Records one endpoint's callbacks; the tests poll these fields from Pump conditions and then
    /// assert on them.
    /// </summary>
    class Side
    {
        /// <summary>
        /// Set by the connected callback; null until the handshake has finished on this side.
        /// </summary>
        public Session Connected;
        /// <summary>
        /// Set by the closed callback, so a test can check it is the same Session object that
        /// connected.
        /// </summary>
        public Session Closed;
        public bool Error;
        /// <summary>
        /// Messages in arrival order as (opcode, payload); the Exchange tests index them by
        /// position.
        /// </summary>
        public readonly List<(short id, byte[] bytes)> Received = new List<(short, byte[])>();

        /// <summary>
        /// Has the shape of the receive callback that StartListen and AutoConnect take.
        /// </summary>
        public Task OnReceive(Session kSession, AppType kFrom, AppType kTo, short iOpCode, byte[] kBytes, int iOffset, int iCount)
        {
            // Stores a new array holding just iCount bytes from iOffset. For example, offset 4
            // with count 3 keeps only those three bytes, so later equality checks see the message
            // alone.
            Received.Add((iOpCode, kBytes.Skip(iOffset).Take(iCount).ToArray()));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Binding to port 0 makes the OS choose a free loopback port. The listener is stopped at once
    /// so that a Network can bind that port or, for the error test, find nobody there.
    /// </summary>
    static int FreePort()
    {
        TcpListener kListener = new TcpListener(IPAddress.Loopback, 0);
        kListener.Start();
        int iPort = ((IPEndPoint)kListener.LocalEndpoint).Port;
        kListener.Stop();
        return iPort;
    }

    /// <summary>
    /// Single-threaded frame loop. It stops only once kDone returns true, so every condition must
    /// be something the pumped code eventually sets.
    /// </summary>
    static void Pump(OneThreadSynchronizationContext kContext, Func<bool> kDone, params Common.Network[] kNetworks)
    {
        // A fixed deadline turns a hang into a failed assertion rather than a stuck test run.
        DateTime kEnd = DateTime.UtcNow.AddSeconds(10);
        while (!kDone())
        {
            Assert.True(DateTime.UtcNow < kEnd, "timed out");
            // Runs continuations posted to the context; callbacks resumed after awaits only fire
            // here.
            kContext.Update();
            foreach (Common.Network kNetwork in kNetworks)
                kNetwork.Update();
            // Yields briefly so the loop does not spin at full speed while sockets are idle.
            Thread.Sleep(1);
        }
    }

    static void OnOneThread(Action<OneThreadSynchronizationContext> kAction)
    {
        // The previous context is kept so the finally block can restore it, leaving the thread as
        // it was for other tests.
        SynchronizationContext kOld = SynchronizationContext.Current;
        OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
        SynchronizationContext.SetSynchronizationContext(kContext);
        try
        {
            kAction(kContext);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(kOld);
        }
    }

    static byte[] Bytes(int iLength)
    {
        // Position-dependent payload: i = 0 gives 3, i = 1 gives 10, i = 2 gives 17. Shifted or
        // dropped bytes therefore fail the equality check instead of matching by chance.
        return Enumerable.Range(0, iLength).Select(i => (byte)(i * 7 + 3)).ToArray();
    }

    /// <summary>
    /// Connect, a message each way with its id and bytes, then a close that reaches the peer.
    /// </summary>
    static void Exchange(OneThreadSynchronizationContext kContext, NetworkProtocol eProtocol, Common.Network kServer, Side kServerSide, int iPort, int iClientMessageSize)
    {
        // A fresh client each call, so the second exchange also runs a full connect against the
        // same server.
        Side kClientSide = new Side();
        Common.Network kClient = new Common.Network();
        kClient.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, eProtocol, NetworkHelper.ToIPEndPoint("127.0.0.1", iPort),
            kClientSide.OnReceive, s => kClientSide.Connected = s, s => kClientSide.Closed = s, () => kClientSide.Error = true);
        // Both callbacks are awaited; the server's Connected is needed to send back and the
        // client's to send up.
        Pump(kContext, () => kServerSide.Connected != null && kClientSide.Connected != null, kServer, kClient);
        // The session reported to the callback must be the one AutoConnect keeps for the caller.
        Assert.Same(kClientSide.Connected, kClient.GetAutoConnectedSession());

        byte[] kUp = Bytes(iClientMessageSize);
        // ToArray sends a copy, leaving kUp untouched for the comparison below.
        kClientSide.Connected.SendMessage(7, kUp.ToArray());
        Pump(kContext, () => kServerSide.Received.Count == 1, kServer, kClient);
        Assert.Equal(7, kServerSide.Received[0].id);
        Assert.Equal(kUp, kServerSide.Received[0].bytes);

        // Two messages queued back to back: one with a body, and one built from the opcode alone
        // that must arrive with an empty payload.
        kServerSide.Connected.SendMessage(1126, new byte[] { 4, 5, 6 });
        kServerSide.Connected.SendMessage(5);
        Pump(kContext, () => kClientSide.Received.Count == 2, kServer, kClient);
        // Positional checks: the two messages must arrive in the order they were sent.
        Assert.Equal(1126, kClientSide.Received[0].id);
        Assert.Equal(new byte[] { 4, 5, 6 }, kClientSide.Received[0].bytes);
        Assert.Equal(5, kClientSide.Received[1].id);
        Assert.Empty(kClientSide.Received[1].bytes);

        // Saved before the disconnect so the closed callback can be checked against the very same
        // object.
        Session kServerSession = kServerSide.Connected;
        kClientSide.Connected.Disconnect();
        // Only the client disconnects; the close must travel over the socket to reach the server's
        // callback.
        Pump(kContext, () => kServerSide.Closed != null, kServer, kClient);
        Assert.Same(kServerSession, kServerSide.Closed);
        // A normal connect, exchange and close must not trigger the connect-error callback.
        Assert.False(kClientSide.Error);
        kClient.Dispose();
    }

    /// <summary>
    /// One listening server serves two successive clients, so state left by the first connection is
    /// exercised by the second.
    /// </summary>
    static void ListenAndExchangeTwice(NetworkProtocol eProtocol, int iClientMessageSize)
    {
        OnOneThread(kContext =>
        {
            int iPort = FreePort();
            Side kServerSide = new Side();
            Common.Network kServer = new Common.Network();
            kServer.StartListen(AppType.AT_LoginGateway, AppType.AT_Client, eProtocol, new IPEndPoint(IPAddress.Loopback, iPort),
                kServerSide.OnReceive, s => kServerSide.Connected = s, s => kServerSide.Closed = s);
            try
            {
                Exchange(kContext, eProtocol, kServer, kServerSide, iPort, iClientMessageSize);
                // The second connection gets the sessions the first one gave back to the pool.
                kServerSide.Connected = kServerSide.Closed = null;
                // Cleared so the second Exchange's Received[0] is its own message, not the first
                // round's.
                kServerSide.Received.Clear();
                Exchange(kContext, eProtocol, kServer, kServerSide, iPort, iClientMessageSize);
                // After the second close the server must drop every session, not just report the
                // close.
                Pump(kContext, () => kServer.GetAllSession().Count == 0, kServer);
            }
            finally
            {
                kServer.Dispose();
            }
        });
    }

    [Fact]
    public void TcpCarriesMessagesBothWaysAndCloseReachesThePeer()
    {
        // 40000 bytes: more than one buffer chunk, and a size that needs the four-byte form.
        int iRead = 0;
        // Sums the byte counts raised on onReadAsync. Reads on both ends raise it, which is why
        // the final check is a lower bound.
        Action<int> kOnRead = n => iRead += n;
        EventLib.AddListener<int>(TChannel_Event.onReadAsync, kOnRead);
        try
        {
            ListenAndExchangeTwice(NetworkProtocol.TCP, 40000);
        }
        finally
        {
            EventLib.RemoveListener<int>(TChannel_Event.onReadAsync, kOnRead);
        }
        // Each of the two exchanges sends 40000 bytes up, so at least 80000 bytes must have been
        // counted as read.
        Assert.True(iRead >= 2 * 40000);
    }

    [Fact]
    public void WebSocketCarriesMessagesBothWaysAndCloseReachesThePeer()
    {
        // 300 bytes: a client frame with the two-byte extended length.
        ListenAndExchangeTwice(NetworkProtocol.WEBSOCKET, 300);
    }

    /// <summary> The reply of a WebSocket server to the key every WChannel sends. </summary>
    static readonly byte[] UpgradeReply = System.Text.Encoding.ASCII.GetBytes(
        "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: tAsr1vlKhIQGZ37CVuLBbuaIxXw=\r\n\r\n");

    /// <summary>
    /// The server's side of a WebSocket connection on a plain listener: a client connects to it as
    /// NetManager does, and its upgrade request is read to the blank line; the reply is the caller's.
    /// </summary>
    static TcpClient ConnectWebSocketClient(OneThreadSynchronizationContext kContext, TcpListener kListener, Common.Network kClient, Side kClientSide)
    {
        kClient.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.WEBSOCKET, NetworkHelper.ToIPEndPoint("127.0.0.1", ((IPEndPoint)kListener.LocalEndpoint).Port),
            kClientSide.OnReceive, s => kClientSide.Connected = s, s => kClientSide.Closed = s, () => kClientSide.Error = true);
        // The accept is started after AutoConnect. Pumping the client lets its connect proceed
        // until the plain listener hands over the socket.
        Task<TcpClient> kAccept = kListener.AcceptTcpClientAsync();
        Pump(kContext, () => kAccept.IsCompleted, kClient);
        TcpClient kPeer = kAccept.Result;
        string kRequest = "";
        // Headers end at the first blank line. The request may arrive over several reads, so they
        // are joined until it ends with CRLF CRLF.
        while (!kRequest.EndsWith("\r\n\r\n"))
        {
            byte[] kBytes = new byte[1024];
            Task<int> kRead = kPeer.GetStream().ReadAsync(kBytes, 0, kBytes.Length);
            Pump(kContext, () => kRead.IsCompleted, kClient);
            // A zero-byte read means the client closed before finishing its upgrade request.
            Assert.True(kRead.Result > 0);
            kRequest += System.Text.Encoding.ASCII.GetString(kBytes, 0, kRead.Result);
        }
        return kPeer;
    }

    [Fact]
    public void AWebSocketClientTakesTheMessageThatCameInTheReadOfTheUpgradeReply()
    {
        OnOneThread(kContext =>
        {
            TcpListener kListener = new TcpListener(IPAddress.Loopback, 0);
            kListener.Start();
            Side kClientSide = new Side();
            Common.Network kClient = new Common.Network();
            try
            {
                using (TcpClient kPeer = ConnectWebSocketClient(kContext, kListener, kClient, kClientSide))
                {
                    // The reply and the frame of message 1126 with bytes 4, 5, 6 in one write, as from
                    // a server that sends on connecting.
                    kPeer.GetStream().Write(UpgradeReply.Concat(new byte[] { 0x82, 5, 0x66, 0x04, 4, 5, 6 }).ToArray());
                    // One pump condition covers both the handshake and the message, so both must
                    // come out of the single write.
                    Pump(kContext, () => kClientSide.Received.Count == 1, kClient);
                    Assert.NotNull(kClientSide.Connected);
                    Assert.Equal(1126, kClientSide.Received[0].id);
                    Assert.Equal(new byte[] { 4, 5, 6 }, kClientSide.Received[0].bytes);
                }
            }
            finally
            {
                kClient.Dispose();
                kListener.Stop();
            }
        });
    }

    [Fact]
    public void AWebSocketClientIsClosedWhenTheServerResetsTheConnection()
    {
        OnOneThread(kContext =>
        {
            TcpListener kListener = new TcpListener(IPAddress.Loopback, 0);
            kListener.Start();
            Side kClientSide = new Side();
            Common.Network kClient = new Common.Network();
            try
            {
                using (TcpClient kPeer = ConnectWebSocketClient(kContext, kListener, kClient, kClientSide))
                {
                    kPeer.GetStream().Write(UpgradeReply);
                    Pump(kContext, () => kClientSide.Connected != null, kClient);
                    // The socket closed with no linger time: the client's read ends with a reset.
                    kPeer.Client.Close(0);
                    // A reset connection must still go through the closed callback with the same
                    // session.
                    Pump(kContext, () => kClientSide.Closed != null, kClient);
                    Assert.Same(kClientSide.Connected, kClientSide.Closed);
                    // The session must also be removed from the network's set, not only reported
                    // as closed.
                    Pump(kContext, () => kClient.GetAllSession().Count == 0, kClient);
                }
            }
            finally
            {
                kClient.Dispose();
                kListener.Stop();
            }
        });
    }

    [Fact]
    public void ConnectingWhereNobodyListensCallsTheErrorCallback()
    {
        OnOneThread(kContext =>
        {
            Side kClientSide = new Side();
            Common.Network kClient = new Common.Network();
            // The port was freed by FreePort, so the connect is refused and only the error
            // callback should fire.
            kClient.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, NetworkHelper.ToIPEndPoint("127.0.0.1", FreePort()),
                kClientSide.OnReceive, s => kClientSide.Connected = s, s => kClientSide.Closed = s, () => kClientSide.Error = true);
            Pump(kContext, () => kClientSide.Error, kClient);
            // A failed connect must leave no session, either through the callback or through
            // GetAutoConnectedSession.
            Assert.Null(kClientSide.Connected);
            Assert.Null(kClient.GetAutoConnectedSession());
            kClient.Dispose();
        });
    }

    [Fact]
    public void HttpListenerAnswersAnHttpClientAndClosesTheShortConnection()
    {
        OnOneThread(kContext =>
        {
            int iPort = FreePort();
            string kRequest = null;
            Common.Network kServer = new Common.Network();
            kServer.StartListen(AppType.AT_ManagerServer, AppType.AT_Client, NetworkProtocol.HTTP, new IPEndPoint(IPAddress.Loopback, iPort),
                (s, kFrom, kTo, iOpCode, kBytes, iOffset, iCount) =>
                {
                    kRequest = System.Text.Encoding.UTF8.GetString(kBytes, iOffset, iCount);
                    // The reply goes out inside the receive callback; the client's body must equal
                    // this text.
                    new HttpResponse().Send(s, "1.0.0.7");
                    return Task.CompletedTask;
                }, s => { }, s => { }, true);
            try
            {
                using (System.Net.Http.HttpClient kHttp = new System.Net.Http.HttpClient())
                {
                    Task<string> kBody = kHttp.GetStringAsync($"http://127.0.0.1:{iPort}/version");
                    // HttpClient completes on its own, but the server only answers while it is
                    // pumped.
                    Pump(kContext, () => kBody.IsCompleted, kServer);
                    Assert.Equal("1.0.0.7", kBody.Result);
                }
                // The callback receives the raw request text, beginning with the request line.
                Assert.StartsWith("GET /version HTTP/1.1", kRequest);
            }
            finally
            {
                kServer.Dispose();
            }
        });
    }

    [Fact]
    public void AnHttpClientServiceClosesItsConnectionsWhenDisposed()
    {
        OnOneThread(kContext =>
        {
            TcpListener kListener = new TcpListener(IPAddress.Loopback, 0);
            kListener.Start();
            try
            {
                HService kService = new HService();
                Task<AChannel> kChannel = kService.ConnectChannel(new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)kListener.LocalEndpoint).Port));
                // A blocking accept is fine here because the TCP handshake completes without
                // pumping. Pumping is needed afterwards only for ConnectChannel's task.
                using (TcpClient kPeer = kListener.AcceptTcpClient())
                {
                    Pump(kContext, () => kChannel.IsCompleted);
                    Assert.NotNull(kChannel.Result);
                    kService.Dispose();
                    // The peer reads the end of the stream, not a timeout.
                    kPeer.ReceiveTimeout = 5000;
                    // A read of zero bytes is the end of the stream, proving Dispose closed the
                    // connection; a timeout would throw instead.
                    Assert.Equal(0, kPeer.GetStream().Read(new byte[1], 0, 1));
                }
            }
            finally
            {
                kListener.Stop();
            }
        });
    }

    [Fact]
    public void NetWorkConfigPointsAtTheLocalServersFromTheShippedSettings()
    {
        // Reads the static NetWorkConfig values loaded from settings and expects loopback
        // addresses for the gateway and both URLs.
        Assert.Equal("127.0.0.1", NetWorkConfig.PublishDataItem.LoginGatewayIP);
        Assert.StartsWith("http://127.0.0.1:", NetWorkConfig.ServerVersionUrl);
        Assert.StartsWith("http://127.0.0.1:", NetWorkConfig.PublishDataItem.ResServerUrl);
    }
}
