/*
 * Dispatches each incoming login-server packet to a new message object chosen by its 16-bit
 * operation code. That object then reads its payload from the given byte range and handles it.
 * Callers reach the one shared router through Instance and await OnReceive once per packet. The
 * source and target application types are accepted but play no part in the choice. An unknown code
 * is logged with the session's identifiers and ends that session.
 */
using System;
using Common;

/// <summary>
/// Routes login-server messages by operation code to the generated handler of the same name. It
/// mirrors the game-server router, with its own MessageID members and its own singleton.
/// </summary>
public class StaticLoginServer2ClientMessageHandler
{
    #region singleton
    /// <summary>
    /// Built on the first read of Instance; every later read returns this same stored object, since
    /// nothing shown resets it.
    /// </summary>
    private static StaticLoginServer2ClientMessageHandler m_kInstance;
    public static StaticLoginServer2ClientMessageHandler Instance
    {
        get { return m_kInstance ?? (m_kInstance = new StaticLoginServer2ClientMessageHandler()); }
    }
    #endregion

    /// 网络消息处理
    /// <param name="kSession">网络会话</param>
    /// <param name="kOpCode">消息操作码</param>
    /// <param name="messageBytes">消息数据</param>
    /// <param name="offset">数据偏移量</param>
    /// <param name="count">数据长度</param>
    public async System.Threading.Tasks.Task OnReceive(ASession kSession, AppType kSourceAppType, AppType kTargetAppType, Int16 kOpCode, byte[] messageBytes, int offset, int count)
    {
        // The Int16 is cast straight to the enum, so a code with no matching member still converts
        // without throwing and lands in the default branch.
        switch ((AutoGen.MessageID)kOpCode)
        {
            //通知登录服务器错误
            case AutoGen.MessageID.LoginServer_2_Client_NotifyLoginServerError:
                {
                    // Each case builds a fresh handler per packet, so no handler instance is
                    // reused between messages. The await makes this method's task complete only
                    // after the handler's own OnReceive does.
                    await new AutoGen.LoginServer2Client_NotifyLoginServerError().OnReceive(kSession, messageBytes, offset, count);
                }
                break;
                // 连接登录服务器成功
            case AutoGen.MessageID.LoginServer_2_Client_RltConnect:
                {
                    await new AutoGen.LoginServer2Client_RltConnect().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            //登录
            case AutoGen.MessageID.LoginServer_2_Client_RltLogin:
                {
                    await new AutoGen.LoginServer2Client_RltLogin().OnReceive(kSession, messageBytes, offset, count);
                }
                break;
                
                // 注册
            case AutoGen.MessageID.LoginServer_2_Client_RltRegister:
                {
                    await new AutoGen.LoginServer2Client_RltRegister().OnReceive(kSession, messageBytes, offset, count);
                }
                break;
                // 绑定账号
            case AutoGen.MessageID.LoginServer_2_Client_RltBind:
                {
                    await new AutoGen.LoginServer2Client_RltBind().OnReceive(kSession, messageBytes, offset, count);
                }
                break;
            // 获取游戏服务器
            case AutoGen.MessageID.LoginServer_2_Client_RltEnterGameServer:
                {
                    await new AutoGen.LoginServer2Client_RltEnterGameServer().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 通知改变游戏网关
            case AutoGen.MessageID.LoginServer_2_Client_NotifyGameGatewayChange:
                {
                    await new AutoGen.LoginServer2Client_NotifyGameGatewayChange().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
                // 心跳请求
            case AutoGen.MessageID.LoginServer_2_Client_RltHeartBeat:
                {
                    await new AutoGen.LoginServer2Client_RltHeartBeat().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }

                // 实名认证
            case AutoGen.MessageID.LoginServer_2_Client_RltRealNameAuthentication:
                {
                    await new AutoGen.LoginServer2Client_RltRealNameAuthentication().OnReceive(kSession, messageBytes, offset, count);
                    break;
                }
            default:
                Common.LoggerLib.Error($"Logic Error! OpCode: {kOpCode} UID:{kSession.UID} PlayerID: {kSession.PlayerID}");
                // The identifiers are logged before Disconnect is called. Afterwards the method
                // returns normally, so the caller sees no exception for an unknown code.
                kSession.Disconnect();
                break;
        }
    }
}
