/*
 * Keeps two TCP links alive from a per-frame Update: one to the login gateway and one to the game
 * gateway. Start connects the login gateway and listens for read events. A successful game-gateway
 * connect disposes the login link, and a login connect disposes the game link, so normally only
 * one is open. Update sends heartbeats on a countdown, watches reachability and time since the
 * last read, and pumps both links. The EnsureLossOfNetwork flag ties this together: error
 * callbacks and watchdog checks set it, reads and successful connects clear it, and while set
 * CheckNetWorkSignal retries every 2000 units until the retry count reaches MaxReConnectCount.
 */
using UnityEngine;
using System;
using Common;
using Protocol;

public class NetManager
{
    private static NetManager m_kInstance;
    /// <summary>
    /// Created on first read. Start has to run before any connect method, because it loads the
    /// login gateway address they use.
    /// </summary>
    public static NetManager Instance
    {
        get
        {
            if (m_kInstance == null)
                m_kInstance = new NetManager();

            return m_kInstance;
        }
    }

    /// <summary>
    /// Last reachability seen by CheckNetWorkSignal. It starts at the enum default, NotReachable,
    /// so the first check only records the current value instead of reporting a change.
    /// </summary>
    public NetworkReachability m_kNetWorkSignal;
    /// <summary>
    /// Countdown to the next reconnect attempt, lowered by the same deltas as the heartbeat
    /// countdown. Setting the loss flag to true puts it at 2000; the long-silence branch of
    /// CheckNetWorkSignal then sets it to 0 so the first retry comes on the next Update.
    /// </summary>
    float reConnectCutDown = 0.0f;

    bool bLossOfNetwork = false;
    /// <summary>
    /// Central loss flag. Every onReadAsync event sets it to false, as do successful connects;
    /// error callbacks and CheckNetWorkSignal set it to true. Each set, even to the same value,
    /// shows or hides the outage overlay and runs the side effects below.
    /// </summary>
    public bool EnsureLossOfNetwork
    {
        get
        {
            return bLossOfNetwork;
        }
        set
        {
            bLossOfNetwork = value;
            _UINetworkOutage.Enable(value);

            if (value)
            {
                // A forced heartbeat goes out at once and restarts the heartbeat countdown, so a
                // live link can answer before the first retry.
                trySendHeartBeat(0, true);
                // The first reconnect attempt waits one full 2000 period.
                reConnectCutDown = 2000f;
            }
            else
            {
                // Recovery resets the attempt count, so a later outage again gets the full
                // MaxReConnectCount attempts.
                m_bReConnectCount = 0;
                // Restarts the silence timer that CheckNetWorkSignal compares with
                // HeartBeatInterval * 2 and HeartBeatSwitchLoginInterval; without it the old gap
                // would flag loss again straight away.
                _lastReadAsyncTick = TimerManager.Instance.Tick;
            }
        }
    }

    UINetworkOutage _uiNetworkOutage;
    public UINetworkOutage _UINetworkOutage
    {
        get
        {
            // The overlay is recreated when missing or when its m_bDestory flag is set, so callers
            // can call Enable on it at any time.
            if (_uiNetworkOutage == null || _uiNetworkOutage.m_bDestory)
                _uiNetworkOutage = UIManager.Instance.CreateUI<UINetworkOutage>(UI_LAYOUT.Top);

            return _uiNetworkOutage;
        }
    }

    /// <summary>
    /// Disconnect dialog from NotifyLossOfNetwork. While it exists and is not destroyed,
    /// CheckNetWorkSignal makes no retries.
    /// </summary>
    UICommon_MessageBox m_kNetWorkMessageBox;
    /// <summary>
    /// Tick of the last read event, or of the last time the loss flag was cleared.
    /// </summary>
    long _lastReadAsyncTick = 0;
    public static int MaxReConnectCount = 3;
    /// <summary>
    /// Static. It rises once per reconnect attempt and is cleared when the loss flag goes false.
    /// </summary>
    public static int m_bReConnectCount = 0;

    public Common.Network NetworkACGameGateway { get; set; }
    public Common.Network NetworkACLoginGateway { get; set; }

    /// <summary>
    /// Heartbeat period and watchdog unit, 3000. Silence longer than twice this, 6000, counts as
    /// loss.
    /// </summary>
    public static readonly int HeartBeatInterval = 3 * 1000;
    /// <summary>
    /// Equals 300000. Silence longer than this also counts as loss and makes the first retry
    /// immediate.
    /// </summary>
    public static readonly int HeartBeatSwitchLoginInterval = 5 * 60 * 1000;

    /// <summary>
    /// Heartbeat countdown. It is reduced by Update's delta and refilled to HeartBeatInterval
    /// whenever a heartbeat round runs, so deltas must be in the same unit as that 3000.
    /// </summary>
    public float m_iHearBeartCutDownTime;
    string m_kLoginGatewayIP;
    string m_kGameGatewayIP;
    int m_iGameGatewayPort;
    /// <summary>
    /// Sent as OldSessionID when the game gateway is reconnected.
    /// </summary>
    public long m_iGameSessionID;
    public long m_iLoginSessionID;
    long m_iRoleID;
    /// <summary>
    /// Tick at which the latest heartbeat or reconnect request went out; NetWorkDelay measures from
    /// it.
    /// </summary>
    public long m_iReqHeartBeatTime = 0;
    long m_iNetWorkDelay = 0;

    public long NetWorkDelay
    {
        get
        {
            return m_iNetWorkDelay;
        }
        set
        {
            // Callers pass the tick of a later event, and the getter returns the gap. With a
            // request at tick 5000 and a value of 5300 set here, NetWorkDelay reads 300.
            m_iNetWorkDelay = value - m_iReqHeartBeatTime;
        }
    }

    #region 管理器接口

    int m_iLoginGatewayPort;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Start()
    {
        // The IP and port must be loaded before ConnectLoginGateway builds the endpoint.
        m_kLoginGatewayIP = NetWorkConfig.PublishDataItem.LoginGatewayIP;
        m_iLoginGatewayPort = NetWorkConfig.PublishDataItem.LoginGatewayPort;
        // Arms the first heartbeat a full interval after start.
        m_iHearBeartCutDownTime = HeartBeatInterval;

        ConnectLoginGateway();

        // Each onReadAsync event clears the loss flag; this is how the watchdog learns the link is
        // alive. End removes this listener.
        EventLib.AddListener<int>(TChannel_Event.onReadAsync, onEventCallBack_onReadAsync);
    }

    void onEventCallBack_onReadAsync(int length)
    {
        EnsureLossOfNetwork = false;
    }

    /// <summary>
    /// 连接登录服
    /// </summary>
    public void ConnectLoginGateway()
    {
        // Any game gateway link is disposed before the login link is opened.
        if (NetworkACGameGateway != null)
            NetworkACGameGateway.Dispose();

        NetworkACGameGateway = null;

        System.Net.IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kLoginGatewayIP, m_iLoginGatewayPort);
        NetworkACLoginGateway = new Common.Network();
        NetworkACLoginGateway.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, kIPEndPoint, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, OnConnectLoginGateway, OnCloseLoginGateway, OnErrorLoginGateway);

        // The login UI is created right away, without waiting for the connect callback.
        UIManager.Instance.CreateUI<UILogin>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// 重连登录服
    /// </summary>
    public void ReConnectLoginGateway()
    {
        if (NetworkACLoginGateway != null)
            NetworkACLoginGateway.Dispose();

        NetworkACLoginGateway = null;

        // The new login link is only opened after the async version check calls back. Until then
        // NetworkACLoginGateway is null, so Update and heartbeats skip it. Success goes to
        // OnReConnectLoginGateway rather than OnConnectLoginGateway.
        UpdateVersionManager.CheckVersionMatchAsync(delegate ()
        {
            m_iReqHeartBeatTime = TimerManager.Instance.Tick;
            System.Net.IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kLoginGatewayIP, m_iLoginGatewayPort);
            NetworkACLoginGateway = new Common.Network();
            NetworkACLoginGateway.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, kIPEndPoint, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, OnReConnectLoginGateway, OnCloseLoginGateway, OnErrorLoginGateway);
        });
    }

    /// <summary>
    /// 重连登录服 不会改变
    /// </summary>
    public Common.Network ReConnectLoginServer(Action<Session> OnConnectFunc)
    {
        // Opens an extra login-gateway link that is not stored in either property, so this class's
        // Update and shutdownNetWork never pump or dispose it. The caller holds the returned
        // Network and receives the session through OnConnectFunc.
        System.Net.IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kLoginGatewayIP, m_iLoginGatewayPort);
        Common.Network ACLoginGateway = new Common.Network();
        ACLoginGateway.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, kIPEndPoint, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, OnConnectFunc, null);

        return ACLoginGateway;
    }

    /// <summary>
    /// 关闭网络
    /// </summary>
    public void End()
    {
        shutdownNetWork();

        EventLib.RemoveListener<int>(TChannel_Event.onReadAsync, onEventCallBack_onReadAsync);
    }

    /// <summary>
    /// Per-frame order: heartbeat countdown, then watchdog and reconnect logic, then both links are
    /// pumped. Null links are skipped.
    /// </summary>
    public void Update(float unscaledDeltaTime)
    {
        trySendHeartBeat(unscaledDeltaTime);

        CheckNetWorkSignal(unscaledDeltaTime);

        NetworkACGameGateway?.Update();
        NetworkACLoginGateway?.Update();
    }

    #endregion

    #region 登录服
    /// <summary>
    /// 连接登录服成功
    /// </summary>
    private void OnConnectLoginGateway(Session kSession)
    {
        // A fresh login session makes any game gateway link stale, so it is disposed before the
        // connect request goes out.
        if (NetworkACGameGateway != null)
            NetworkACGameGateway.Dispose();

        NetworkACGameGateway = null;

        AutoGen.Client2LoginServer_ReqConnect_Sender kSender = new AutoGen.Client2LoginServer_ReqConnect_Sender();
        kSender.Send(kSession);

        LoggerLib.Info(string.Format("连接LoginGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        EnsureLossOfNetwork = false;
    }

    /// <summary>
    /// 重连登录服成功
    /// </summary>
    private void OnReConnectLoginGateway(Session kSession)
    {
        // Same request and bookkeeping as OnConnectLoginGateway, but without disposing the game
        // gateway link, and followed by a return to the login screen.
        AutoGen.Client2LoginServer_ReqConnect_Sender kSender = new AutoGen.Client2LoginServer_ReqConnect_Sender();
        kSender.Send(kSession);

        LoggerLib.Info(string.Format("连接LoginGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;


        EnsureLossOfNetwork = false;

        OnCheckLoginGameState();

        LogTipsManager.Instance.Debug("重连成功");
    }

    void OnCheckLoginGameState()
    {
        // Outside the Login state, the state change does the work. In Login, the UI stack is
        // cleared and a new login UI is created so the player starts over.
        if (GameManager.Instance.CurrentGameState != GAME_STATE.Login)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Login, true);
            return;
        }

        UIManager.Instance.TryClear();
        UIManager.Instance.CreateUI<UILogin>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// 断开登录服成功
    /// </summary>
    private void OnCloseLoginGateway(Session kSession)
    {
        LoggerLib.Info(string.Format("断开LoginGateway...Session ID:{0}", kSession.Id));
    }

    /// <summary>
    /// 登录服错误
    /// </summary>
    private void OnErrorLoginGateway()
    {
        LoggerLib.Info(string.Format("错误LoginGateway.."));
        // Raising the flag hands recovery to CheckNetWorkSignal, which retries after the 2000
        // countdown.
        EnsureLossOfNetwork = true;
    }

    #endregion

    #region 游戏服

    /// <summary>
    /// 连接游戏服
    /// </summary>
    public void ConnectGameGateway(string kIP, int iPort, long iSessionID, long iRoleID)
    {
        // The address and both ids are kept for ReConnectGameGateway and OnConnectGameGateway; the
        // login session id is what ReqLogin sends.
        m_kGameGatewayIP = kIP;
        m_iGameGatewayPort = iPort;
        m_iLoginSessionID = iSessionID;
        m_iRoleID = iRoleID;
        UserManager.Instance.m_kUserAsset.m_iRoleID = iRoleID;

        m_iReqHeartBeatTime = TimerManager.Instance.Tick;

        // Clearing the flag stops any pending retry and restarts the silence timer while the new
        // link connects.
        EnsureLossOfNetwork = false;

        System.Net.IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(kIP, iPort);
        NetworkACGameGateway = new Common.Network();
        NetworkACGameGateway.AutoConnect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP, kIPEndPoint, StaticGameServer2ClientMessageHandler.Instance.OnReceive, OnConnectGameGateway, OnCloseGameGateway, OnErrorGameGateway);
    }

    /// <summary>
    /// 连接游戏服成功
    /// </summary>
    private void OnConnectGameGateway(Session kSession)
    {
        AutoGen.Client2GameServer_ReqLogin_Sender kSender = new AutoGen.Client2GameServer_ReqLogin_Sender();
        kSender.m_kMessage.RoleID = m_iRoleID;
        kSender.m_kMessage.SessionID = m_iLoginSessionID;
        kSender.Send(kSession);

        LoggerLib.Info(string.Format("连接GameGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;

        EnsureLossOfNetwork = false;

        // Once the game gateway accepts, the login link is disposed.
        NetworkACLoginGateway?.Dispose();
        NetworkACLoginGateway = null;
    }

    /// <summary>
    /// 断开游戏服
    /// </summary>
    private void OnCloseGameGateway(Session kSession)
    {
        LoggerLib.Info(string.Format("断开GameGateway...Session ID:{0}", kSession.Id));
    }

    /// <summary>
    /// 游戏服错误
    /// </summary>
    private void OnErrorGameGateway()
    {
        LoggerLib.Info(string.Format("错误GameGateway..."));
        EnsureLossOfNetwork = true;
    }

    public void ReConnectGameGateway()
    {
        if (NetworkACGameGateway != null)
            NetworkACGameGateway.Dispose();

        // As with the login reconnect, the link is only rebuilt after the version check calls
        // back. Success leads to OnReConnectGameGateway.
        UpdateVersionManager.CheckVersionMatchAsync(delegate ()
        {
            System.Net.IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kGameGatewayIP, m_iGameGatewayPort);
            NetworkACGameGateway = new Common.Network();
            NetworkACGameGateway.AutoConnect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP, kIPEndPoint, StaticGameServer2ClientMessageHandler.Instance.OnReceive, OnReConnectGameGateway, OnCloseGameGateway, OnErrorGameGateway);
            m_iReqHeartBeatTime = TimerManager.Instance.Tick;
        });
    }

    private void OnReConnectGameGateway(Session kSession)
    {
        // Sends the role id with the previous game session id, where ReqLogin sends the login
        // session id.
        AutoGen.Client2GameServer_ReqReConnect_Sender kSender = new AutoGen.Client2GameServer_ReqReConnect_Sender();
        kSender.m_kMessage.RoleID = m_iRoleID;
        kSender.m_kMessage.OldSessionID = m_iGameSessionID;
        kSender.Send(kSession);

        LoggerLib.Info(string.Format("连接GameGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;

        LogTipsManager.Instance.Debug("重连成功");

        EnsureLossOfNetwork = false;
    }
    #endregion

    #region 辅助接口

    /// <summary>
    /// 尝试发送心跳包
    /// </summary>
    void trySendHeartBeat(float unscaledDeltaTime, bool bForce = false)
    {
        // A forced call passes 0, so the countdown is unchanged before the forced send.
        m_iHearBeartCutDownTime -= unscaledDeltaTime;

        // Normal calls send only when the countdown reaches 0 or below. With 3000 and deltas of
        // 16, that is every 188th call.
        if (m_iHearBeartCutDownTime > 0 && !bForce)
            return;

        m_iHearBeartCutDownTime = HeartBeatInterval;

        Session kSession = null;
        // The login link is pinged whenever it has a connected session, even before user data is
        // initialised.
        kSession = NetworkACLoginGateway?.GetAutoConnectedSession();
        if (kSession != null)
        {
            AutoGen.Client2LoginServer_ReqHeartBeat_Sender kSender3 = new AutoGen.Client2LoginServer_ReqHeartBeat_Sender();
            kSender3.Send(kSession);

            m_iReqHeartBeatTime = TimerManager.Instance.Tick;
        }

        // The game link is pinged only after UserManager reports init done.
        if (!UserManager.Instance.m_bIsInit)
            return;

        kSession = NetworkACGameGateway?.GetAutoConnectedSession();
        if (kSession != null)
        {
            AutoGen.Client2GameServer_ReqHeartBeat_Sender kSender = new AutoGen.Client2GameServer_ReqHeartBeat_Sender();
            kSender.Send(kSession);

            // The request tick is recorded through InvokeDelay rather than right away, so
            // NetWorkDelay for the game link counts from that later tick.
            UtilsLib.InvokeDelay(delegate ()
            {
                m_iReqHeartBeatTime = TimerManager.Instance.Tick;
            });
        }
    }

    void CheckNetWorkSignal(float unscaledDeltaTime)
    {
        // While the disconnect dialog is up, the overlay is hidden and nothing is retried.
        if (m_kNetWorkMessageBox != null && !m_kNetWorkMessageBox.m_bDestory)
        {
            _UINetworkOutage.Enable(false);
            return;
        }

        if (!EnsureLossOfNetwork)
        {
            // Coming from NotReachable, any new value is simply recorded. Only a switch between
            // two reachable states, or from reachable to NotReachable, counts as a change.
            if (m_kNetWorkSignal == NetworkReachability.NotReachable)
                m_kNetWorkSignal = UtilsLib.GetNetWorkSignal();
            else
            {
                if (m_kNetWorkSignal != UtilsLib.GetNetWorkSignal())
                {
                    //网络标识发生变化
                    EnsureLossOfNetwork = true;
                    m_kNetWorkSignal = UtilsLib.GetNetWorkSignal();
                    return;
                }
            }

            //网络标识没变化 
            if (UserManager.Instance.m_kUserAsset != null)
            {
                // Skipped while m_kUserAsset is null.
                long iDetalTick = TimerManager.Instance.Tick - _lastReadAsyncTick;
                // With the 3000 interval, a gap of 7000 flags loss with the normal 2000 wait. A
                // gap over 300000 flags loss and zeroes the countdown so the first retry runs next
                // frame. The 0 must be set after the flag, because its setter writes 2000.
                if (iDetalTick > HeartBeatSwitchLoginInterval)
                {
                    EnsureLossOfNetwork = true;
                    //长时间没有收到心跳包直接判定断线
                    reConnectCutDown = 0;
                }
                else if (iDetalTick > HeartBeatInterval * 2)
                {
                    EnsureLossOfNetwork = true;
                }
            }

            return;
        }

        //未收到心跳包处理
        reConnectCutDown -= unscaledDeltaTime;
        // Runs once per 2000 of delta while the flag stays set.
        if (reConnectCutDown < 0)
        {
            reConnectCutDown = 2000f;

            // No retries during None or Launch, and these rounds do not count toward the limit.
            if (GameManager.Instance.CurrentGameState == GAME_STATE.None ||
                GameManager.Instance.CurrentGameState == GAME_STATE.Launch)
                return;

            m_bReConnectCount++;

            // At the login screen the login link is retried with no attempt limit.
            if (GameManager.Instance.CurrentGameState == GAME_STATE.Login)
            {
                ReConnectLoginGateway();
                return;
            }

            // With MaxReConnectCount at 3, rounds one and two reconnect the game gateway and round
            // three shows the dialog. With no reachability the dialog shows at once.
            if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable ||
            m_bReConnectCount >= MaxReConnectCount)
            {
                NotifyLossOfNetwork();
                return;
            }

            ReConnectGameGateway();
        }
    }

    /// <summary>
    /// 通知网络断线
    /// </summary>
    public void NotifyLossOfNetwork()
    {
        // The dialog has only a confirm button; confirming returns to login through
        // OnCheckLoginGameState.
        m_kNetWorkMessageBox = UIManager.Instance.CreateSingleUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        m_kNetWorkMessageBox.EnableCancelButton(false);
        m_kNetWorkMessageBox.SetBaseInfo("提示", "网络连接已断开，点击确认返回登录界面！");

        m_kNetWorkMessageBox.m_kEnterActionCallBack = delegate ()
        {
            OnCheckLoginGameState();
        };
    }

    public void SendErrorStr(string error)
    {
        // Any exception while sending is swallowed, so error reporting never throws into the
        // caller.
        try
        {
            AutoGen.Client2GameServer_ReqErrorStr_Sender kSender = new AutoGen.Client2GameServer_ReqErrorStr_Sender();
            kSender.m_kMessage.ClientErrorStr = error;
            kSender.Send(NetHelper.GetGameServerSession);
        }
        catch { }
    }

    /// <summary>
    /// Disposes both links; End calls it before removing the read listener.
    /// </summary>
    void shutdownNetWork()
    {
        //释放之前
        if (NetworkACLoginGateway != null)
            NetworkACLoginGateway.Dispose();

        if (NetworkACGameGateway != null)
            NetworkACGameGateway.Dispose();
    }
    #endregion
}
