/*
 * Gets a session on the game gateway or the login gateway network held by NetManager. Both methods
 * take the same steps and return null when the network is absent or gives no session.
 */
using Common;
using Protocol;

/// <summary>
/// 网络辅助类
/// </summary>
public static class NetHelper
{
    /// <summary>
    /// 获取游戏网关服Session
    /// </summary>
    /// <returns>返回Session</returns>
    public static Session GetGameServerSession()
    {
        Network kNetwork = NetManager.Instance.NetworkACGameGateway;
        if (kNetwork == null)
        {
            // A missing network is logged as an error; a missing session further down is returned
            // as null without logging.
            Common.LoggerLib.Error("Logic Error!");
            return null;
        }

        // GetAutoConnectedSession supplies the session, and a null result from it is passed on to
        // the caller.
        Session kSession = kNetwork.GetAutoConnectedSession();
        if (kSession == null)
        {
            return null;
        }

        return kSession;
    }

    /// <summary>
    /// 获取登录服Session
    /// </summary>
    /// <returns>返回Session</returns>
    public static Session GetLoginServerSession()
    {
        Network kNetwork = NetManager.Instance.NetworkACLoginGateway;
        if (kNetwork == null)
        {
            Common.LoggerLib.Error("Logic Error!");
            return null;
        }

        Session kSession = kNetwork.GetAutoConnectedSession();
        if (kSession == null)
        {
            return null;
        }

        return kSession;
    }
}
