using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoGen;
using Common;
using Google.Protobuf;
using Protocol;
using Servers;
using Xunit;
using static GameSession;

/// <summary> Another player's game on its own link: its role logs in with a session the login server gave it. </summary>
public class OtherPlayer : IDisposable
{
    readonly Common.Network m_kNetwork = new Common.Network();
    readonly List<(MessageID, byte[])> m_kReceived = new List<(MessageID, byte[])>();
    Session m_kSession;

    public OtherPlayer(long iRoleID, long iLoginSession)
    {
        ServerSettings kSettings = ServerSettings.Load();
        m_kNetwork.Connect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP,
            NetworkHelper.ToIPEndPoint(kSettings.GameGatewayIP, kSettings.GameGatewayPort),
            (s, a, b, op, bytes, offset, count) =>
            {
                lock (m_kReceived)
                    m_kReceived.Add(((MessageID)(ushort)op, bytes.AsSpan(offset, count).ToArray()));
                return Task.CompletedTask;
            },
            s => m_kSession = s, s => { });
        Assert.True(RunUntil(() => { m_kNetwork.Update(); return m_kSession != null; }));
        Send(MessageID.Client_2_GameServer_ReqLogin, new MG_CG_REQ_LOGIN { RoleID = iRoleID, SessionID = iLoginSession });
        Assert.True(WaitFor(MessageID.GameServer_2_Client_RltLogin, MG_CG_RLT_LOGIN.Parser).IsSuceess);
    }

    /// <summary> Whether a message of that kind has come, kept for WaitFor. </summary>
    public bool Has(MessageID kID)
    {
        lock (m_kReceived)
            return m_kReceived.Exists(m => m.Item1 == kID);
    }

    public void Send(MessageID kID, IMessage kMessage)
    {
        m_kSession.SendMessage((ushort)kID, kMessage);
    }

    public void Send(IMessageSender kSender)
    {
        kSender.Send(m_kSession);
    }

    /// <summary> The next message of that kind from the server, running the player's frames meanwhile. </summary>
    public T WaitFor<T>(MessageID kID, MessageParser<T> kParser) where T : IMessage
    {
        byte[] kBytes = null;
        Assert.True(RunUntil(() =>
        {
            m_kNetwork.Update();
            lock (m_kReceived)
            {
                int i = m_kReceived.FindIndex(m => m.Item1 == kID);
                if (i < 0) return false;
                kBytes = m_kReceived[i].Item2;
                m_kReceived.RemoveAt(i);
                return true;
            }
        }), "no " + kID + " among " + string.Join(",", m_kReceived.ConvertAll(m => m.Item1)));
        return kParser.ParseFrom(kBytes, 0, kBytes.Length);
    }

    /// <summary> Runs the player's frames until kCheck, the other's link kept going. </summary>
    public bool RunUntil(Func<bool> kCheck)
    {
        return GameSession.RunUntil(() => { m_kNetwork.Update(); return kCheck(); });
    }

    public void Dispose()
    {
        m_kNetwork.Dispose();
    }
}
