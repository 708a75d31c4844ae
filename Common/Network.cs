/*
 * Owns one transport service and the sessions made on it, either by listening and accepting or by
 * connecting out. HTTP and HTTPS share one service type. Each new channel is wrapped in a Session,
 * stored by id, counted, and started with the current receive callback. Update must be called
 * regularly. It drives the service, and every m_iReconnectTime ticks it disconnects invalid
 * sessions and reconnects the auto-connect target. It then removes sessions queued by RemoveLater.
 * EndAsync works with Update so that a TCP shutdown can wait until no channel is still sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Common
{
    /// <summary>
    /// Holds the last endpoint string passed to ConnectAsync and the id of the session it produced.
    /// IsNeedCheck is set only by AutoConnect, and it makes Update reconnect to that endpoint when
    /// its session is missing or invalid.
    /// </summary>
    public class NetWorkAutoConnector
    {
        public string IP { get; set; } = "";
        public bool IsNeedCheck { get; set; } = false;
        public long ID { get; set; } = 0;
    }

    public class Network : Common.Disposer
    {
        /// <summary>
        /// Ids queued by RemoveLater are removed at the end of the next Update. A duplicate id does
        /// no harm, because Remove ignores ids it cannot find.
        /// </summary>
        private System.Collections.Generic.List<long> m_kRemoveSessions = new System.Collections.Generic.List<long>();
        
        private readonly System.Collections.Generic.Dictionary<long, Session> m_kAllSessions =
            new Dictionary<long, Session>();

        private readonly NetWorkAutoConnector m_kAutoConnector = new NetWorkAutoConnector();

        public AppType m_kFromAppType { get; set; }
        public AppType m_kToAppType { get; set; }
        /// <summary>
        /// Connect, AutoConnect and StartListen record this value. Here, HTTP and HTTPS differ only
        /// in this value, since both create an HService.
        /// </summary>
        public NetworkProtocol CurrentNetworkProtocol { get; set; }
        public bool CurrentShortConnectionFlag { get; set; }
        
        /// <summary>
        /// Incremented wherever a session is added to m_kAllSessions and decremented in Remove.
        /// </summary>
        public int SessionCount { get; set; }

        public System.Action<Session> m_kOnConnectFunc = null;
        public System.Action<Session> m_kOnCloseFunc = null;
        /// <summary>
        /// Assigned only by AutoConnect and invoked only by ConnectAsync, when the service returns
        /// no channel.
        /// </summary>
        public System.Action m_kOnErrorFunc = null;

        public System.Collections.Generic.Dictionary<long, Session> GetAllSession()
        {
            return m_kAllSessions;
        }

        //通过会话ID获取会话，如果取不到会话则返回为空
        public Session GetSession(long kSessionID)
        {
            Session kSession = null;
            m_kAllSessions.TryGetValue(kSessionID, out kSession);
            return kSession;
        }

        private AService Service;
        /// <summary>
        /// Given to each session at Start, and pushed to all existing sessions by
        /// ResetOnReceiveFunction.
        /// </summary>
        private System.Func<Session, AppType, AppType, short, byte[], int, int,System.Threading.Tasks.Task> m_kOnReceive;

        /// <summary>
        /// Tears down the current service: every session is removed and disposed first, then the
        /// service itself. The keys are copied to an array because Remove edits the dictionary
        /// during the loop. Does nothing when there is no service.
        /// </summary>
        private void releaseService()
        {
            if (Service == null)
            {
                return;
            }
            foreach (long kSessionID in m_kAllSessions.Keys.ToArray())
            {
                Remove(kSessionID);
            }
            Service.Dispose();
            Service = null;
        }

        public static bool ValidateIPv4(string ipString)
        {
            if (ipString.Count(c => c == '.') != 3)
            {
                return false;
            }

            IPAddress address;
            return IPAddress.TryParse(ipString, out address);
        }
        
        /// <summary>
        /// Returns null when no auto-connect session was ever created (ID 0 or less), when that
        /// session is no longer in the map, or when it reports itself invalid.
        /// </summary>
        public Session GetAutoConnectedSession()
        {
            Session session = null;
            if (0 >= m_kAutoConnector.ID)
            {
                return session;
            }

            if (!m_kAllSessions.TryGetValue(m_kAutoConnector.ID, out session))
            {
                return session;
            }

            if (!session.IsValid())
            {
                session = null;
            }

            return session;
        }

        public void Connect(AppType   kFromAppType
                                    , AppType kToAppType
                                    , NetworkProtocol protocol
                                    , IPEndPoint ipEndPoint
                                    , System.Func<Session, AppType, AppType, short, byte[], int, int,System.Threading.Tasks.Task> OnReceive
                                    , System.Action<Session> OnConnectFunc
                                    , System.Action<Session> OnCloseFunc
                                    , bool bShortConnectionFlag = false)
        {
            try
            {
                m_kFromAppType = kFromAppType;
                m_kToAppType = kToAppType;
                m_kOnConnectFunc = OnConnectFunc;
                m_kOnCloseFunc  = OnCloseFunc;
                m_kOnReceive = OnReceive;
                CurrentNetworkProtocol = protocol;
                CurrentShortConnectionFlag = bShortConnectionFlag;
                // The old service and all its sessions are released before the new one is built,
                // so Connect drops any existing connections on this Network.
                releaseService();
                switch(protocol)
                {
                    case NetworkProtocol.TCP:
                        Service = new TService();
                        break;
                    case NetworkProtocol.WEBSOCKET:
                        Service = new WService();
                        break;
                    case NetworkProtocol.HTTP:
                        Service = new HService();
                        break;
                    case NetworkProtocol.HTTPS:
                        Service = new HService();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Not awaited, so Connect returns once the attempt starts. Failures inside
                // ConnectAsync are logged there and never reach this catch.
                ConnectAsync(ipEndPoint);
            }
            catch (Exception e)
            {
                // Any error, including an unsupported protocol, is rethrown wrapped with the
                // endpoint text as its message.
                throw new Exception($"{ipEndPoint}", e);
            }
        }

        public void AutoConnect(AppType   kFromAppType
                    , AppType kToAppType 
                    , NetworkProtocol protocol
                    , IPEndPoint ipEndPoint
                    , System.Func<Session, AppType, AppType, short, byte[], int, int, System.Threading.Tasks.Task> OnReceive
                    , System.Action<Session> OnConnectFunc
                    , System.Action<Session> OnCloseFunc
                    , System.Action OnErrorFunc = null 
                    , bool bShortConnectionFlag = false
        )
        {
            try
            {
                m_kFromAppType = kFromAppType;
                m_kToAppType = kToAppType;
                m_kOnConnectFunc = OnConnectFunc;
                m_kOnCloseFunc  = OnCloseFunc;
                m_kOnErrorFunc = OnErrorFunc;
                m_kOnReceive = OnReceive;
                CurrentNetworkProtocol = protocol;
                CurrentShortConnectionFlag = bShortConnectionFlag;
                // ConnectAsync records the endpoint string, so calling AutoConnect again, or after
                // Connect, to the same endpoint only logs and returns. By then the callbacks above
                // have already been replaced.
                if (m_kAutoConnector.IP == ipEndPoint.ToString())
                {
                    LoggerLib.Error("Some connect request");
                    return;
                }
                // Set before the service is rebuilt so the periodic check in Update watches this
                // target, even if the first attempt fails.
                m_kAutoConnector.IsNeedCheck = true;
                releaseService();
                switch(protocol)
                {
                    case NetworkProtocol.TCP:
                        Service = new TService();
                        break;
                    case NetworkProtocol.WEBSOCKET:
                        Service = new WService();
                        break;
                    case NetworkProtocol.HTTP:
                        Service = new HService();
                        break;
                    case NetworkProtocol.HTTPS:
                        Service = new HService();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                ConnectAsync(ipEndPoint);
            }
            catch (Exception e)
            {
                throw new Exception($"{ipEndPoint}", e);
            }
        }

        public void StartListen(AppType kFromAppType
                    , AppType kToAppType
                    , NetworkProtocol protocol
                    , IPEndPoint ipEndPoint
                    , System.Func<Session, AppType, AppType, short, byte[], int, int,System.Threading.Tasks.Task> OnReceive
                    , System.Action<Session> OnConnectFunc
                    , System.Action<Session> OnCloseFunc
                    , bool bShortConnectionFlag = false
                    , System.Func<string, bool> CanConnectFunc = null)
        {
            LoggerLib.Core("App network listen on:" + ipEndPoint.ToString() + " for apptype: " + kFromAppType.ToString());
            try
            {
                m_kFromAppType = kFromAppType;
                m_kToAppType = kToAppType;
                m_kOnConnectFunc = OnConnectFunc;
                m_kOnCloseFunc = OnCloseFunc;
                m_kOnReceive = OnReceive;
                CurrentNetworkProtocol = protocol;
                CurrentShortConnectionFlag = bShortConnectionFlag;
                switch(protocol)
                {
                    case NetworkProtocol.TCP:
                        // A listening service takes the endpoint and the optional CanConnectFunc
                        // filter. The connecting services in Connect and AutoConnect get neither.
                        Service = new TService(ipEndPoint, CanConnectFunc);
                        break;
                    case NetworkProtocol.WEBSOCKET:
                        Service = new WService(ipEndPoint, CanConnectFunc);
                        break;
                    case NetworkProtocol.HTTP:
                        Service = new HService(ipEndPoint, CanConnectFunc);
                        break;
                    case NetworkProtocol.HTTPS:
                        Service = new HService(ipEndPoint, CanConnectFunc);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The accept loop is started without awaiting it, so StartListen returns as soon
                // as the service exists.
                StartAccept();
            }
            catch(Exception e)
            {
                throw new Exception($"{ipEndPoint}", e);
            }
        }
        
        /// <summary>
        /// Accepts one channel per pass until Id reads 0, the value Dispose treats as already
        /// released. Because it is async void, it runs detached from any caller.
        /// </summary>
        private async void StartAccept()
        {
            while (true)
            {
                if (Id == 0)
                {
                    return;
                }
                await Accept();
            }
        }

        /// <summary>
        /// Errors from accepting a channel or starting its session are logged and swallowed, so one
        /// failed accept does not end the StartAccept loop.
        /// </summary>
        public async virtual System.Threading.Tasks.Task Accept()
        {
                try
                {
                    AChannel kChannel = await Service.AcceptChannel();
                    LoggerLib.Core($"链接IP{kChannel.RemoteAddress.Address}");
                    Session kSession = ObjectFactory.Create<Session, Network, AChannel>(this, kChannel);
                    m_kAllSessions.Add(kSession.Id, kSession);
                    ++SessionCount;
                    // The session starts with the m_kOnReceive current at this moment. Later
                    // changes reach it through ResetOnReceiveFunction, which walks the map.
                    kSession.Start(this, kChannel, m_kOnReceive);
                }
                catch (Exception e)
                {
                    LoggerLib.Error($"{e.Message}");
                }
        }
        
        //不加入自动重连列表
        public virtual void Remove(long id)
        {
            Session session;
            if (!m_kAllSessions.TryGetValue(id, out session))
            {
                return;
            }

            // The map entry and the count are dropped before disposal, so lookups no longer find
            // the session even when the dispose step below is skipped.
            m_kAllSessions.Remove(id);
            --SessionCount;
            // A session already disposed may be back from the pool under a new id: leave it be.
            if (session.Id == id)
                session.Dispose();
        }

        public Session Get(long id)
        {
            Session session;
            m_kAllSessions.TryGetValue(id, out session);
            return session;
        }
        
        public virtual async System.Threading.Tasks.Task<Session> ConnectAsync(IPEndPoint ipEndPoint)
        {
            try
            {
                // The endpoint is recorded before the attempt. A failed connection therefore still
                // leaves it as the reconnect target and as the value AutoConnect compares against.
                m_kAutoConnector.IP = ipEndPoint.ToString();
                AChannel channel = await Service.ConnectChannel(ipEndPoint);
                //链接没有成功的情况下需要给出通知！
                if (channel == null)
                {
                    m_kOnErrorFunc?.Invoke();
                    return null;
                }
                Session session = ObjectFactory.Create<Session, Network, AChannel>(this, channel);
                // Every successful outgoing connection replaces the auto-connect id, whether it
                // came from Connect, AutoConnect or a periodic reconnect.
                m_kAutoConnector.ID = session.Id;
                m_kAllSessions.Add(session.Id, session);
                ++SessionCount;
                session.Start(this, channel, m_kOnReceive);
                return session;
            }
            catch (Exception e)
            {
                // An exception gives a null result after logging, the same outcome as a refused
                // connection, but m_kOnErrorFunc is not called.
                LoggerLib.Error($"{e.Message}");
                return null;
            }
        }
        
        //轮询 每帧 
        public void Update()
        {
            if (Service == null)
            {
                return;
            }

            // While EndAsync is pending, the service is not updated. Each call returns early as
            // long as any TService channel is still sending.
            if (endTcs != null)
            {
                // The cast relies on EndAsync creating endTcs only when the service is a TService.
                foreach(var kChannel in (Service as TService).Channels)
                {
                    if (kChannel.Value.IsSending)
                    {
                        return;
                    }
                }

                var t = endTcs;
                // The field is cleared before SetResult because continuations may run inline, and
                // they should find no end pending.
                endTcs = null;
                t.SetResult(true);
                return;
            }
            
            // The service runs first, then the throttled checks, then the deferred removals, so
            // ids queued during this update are removed in the same call.
            Service.Update();

            //检测所有session
            checkConnectedSession();
            
            checkRemoveSessionList();
            
        }
        
        private  System.Threading.Tasks.TaskCompletionSource<bool> endTcs;
        public System.Threading.Tasks.Task EndAsync()
        {
            if (this.Service is TService)
            {
                // Update completes this task once no TService channel reports IsSending.
                this.endTcs = new System.Threading.Tasks.TaskCompletionSource<bool>();
                return this.endTcs.Task;
            }
            // Other service types have no send drain to wait for, so the task completes at once.
            return System.Threading.Tasks.Task.CompletedTask;
        } 
        
        /// <summary>
        /// Interval in TimerManager ticks between health checks and reconnect attempts. It is
        /// static, so it applies to every Network.
        /// </summary>
        public static int m_iReconnectTime = 15000;        // 稍微大一些！
         
            // create Time
        private long m_uiStartTime = 0;
                
        /// <summary>
        /// Defers removal to the end of the next Update. Code that is iterating m_kAllSessions, or
        /// running inside a session callback, can call it without editing the map at that moment.
        /// </summary>
        public virtual void RemoveLater(long id)
        {
            m_kRemoveSessions.Add(id);
        }

        private void checkRemoveSessionList()
        {
            if (0 >= m_kRemoveSessions.Count)
            {
                return;
            }                
            
            foreach (var kSessionID in m_kRemoveSessions)
            {
                Remove(kSessionID);
            }
            
            // Cleared after the loop, not during it, because the list is being enumerated.
            m_kRemoveSessions.Clear();
        }
        
        /// <summary>
        /// Runs the checks at most once per m_iReconnectTime ticks. With the start at 1000 and the
        /// default 15000, a call at tick 15999 returns, while one at 16000 runs the checks and
        /// moves the start to 16000. If the clock reads below the start, the call is skipped and
        /// the start is not reset.
        /// </summary>
        private void checkConnectedSession()
        {
            if ( m_uiStartTime == 0 )
            {
                m_uiStartTime = TimerManager.Instance.Tick;
            }
            
            long uiNowTime = TimerManager.Instance.Tick;
            if ( uiNowTime < m_uiStartTime )
            {
                return;
            }
            long uiDiffTime = uiNowTime - m_uiStartTime;       // 流逝的时间
            if ( m_iReconnectTime > uiDiffTime )               // 矫正延迟累积
            {
                return;
            }
            m_uiStartTime = uiNowTime;
            
            //遍历所有的Session！
            
            checkAllSessionState();
            checkAutoConnectSessionState();
            
        }
        
        /// <summary>
        /// Invalid sessions are only disconnected here, not removed. The keys are copied first so
        /// the loop never enumerates the live dictionary.
        /// </summary>
        private void checkAllSessionState()
        {

            foreach (var kSession in m_kAllSessions.Keys.ToArray())
            {
                Session kValue = null;
                if (!m_kAllSessions.TryGetValue(kSession, out kValue))
                {
                    LoggerLib.Error("Logic Error!");
                    continue;
                }

                if (!kValue.IsValid())
                {
                    //check session valid here !
                    kValue.Disconnect();
                    continue;
                }            
            }
        }
        
        /// <summary>
        /// Reconnects to the stored endpoint when the auto-connect session is missing, which
        /// includes the case where an earlier attempt failed and left no session. It also
        /// reconnects when the session is invalid, disconnecting it first. A session whose channel
        /// type is not Connect is logged and left alone. The reconnect reuses the current service
        /// and is not awaited.
        /// </summary>
        private void checkAutoConnectSessionState()
        {
            if (!m_kAutoConnector.IsNeedCheck)
            {
                return;
            }
            
            Session kSession = null;
            if (m_kAllSessions.TryGetValue(m_kAutoConnector.ID, out kSession))
            {
                if (ChannelType.Connect != kSession.ChannelType)
                {
                    LoggerLib.Error("Logic Error!");
                    return;
                }

                if (kSession.IsValid())
                {
                    return;
                }
                kSession.Disconnect();
            }
                            
            LoggerLib.Warn("心跳超时 准备重新连接 " + m_kAutoConnector.IP);
            ConnectAsync(NetworkHelper.ToIPEndPoint(m_kAutoConnector.IP));
        }
        
        //Reset OnConnect and OnClose Function
        public void ResetOnConnectAndCloseFunction(System.Action<Session> OnConnect, System.Action<Session> OnClose)
        {
            m_kOnConnectFunc	= OnConnect;
            m_kOnCloseFunc		= OnClose;
        }

        //Reset OnReceive Function
        public void ResetOnReceiveFunction(System.Func<Session, AppType, AppType, short, byte[], int, int,System.Threading.Tasks.Task> OnReceive)
        {
            // A null callback is rejected and the previous one is kept.
            if (null == OnReceive)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            // Stored for sessions created later, and pushed below to every existing session, so
            // old and new sessions share one receive path.
            m_kOnReceive = OnReceive;
            
            if (0 >= m_kAllSessions.Count)
            {
                return;
            }

            foreach (var kSession in m_kAllSessions)
            {
                Session kValue = kSession.Value;
                if (null == kValue)
                {
                    LoggerLib.Error("Logic Error!");
                    continue;
                }                
                
                kValue.ResetOnReceiveFunction(OnReceive);
             }
        }
         
        public override void Dispose()
        {
            // The Id check makes repeat calls no-ops. After base.Dispose, every session is
            // disposed from a snapshot, then the service.
            if (Id == 0)//已经释放
            {
                return;
            }
            base.Dispose();
            foreach (Session kSession in m_kAllSessions.Values.ToArray())
            {
                kSession.Dispose();
            }

            if (Service != null)
            {
                Service.Dispose();
            }
        }
        
        /// <summary>
        /// Disconnects every session from a snapshot without removing any of them, so their entries
        /// stay in the map.
        /// </summary>
        public void DisconnectAll()
        {
            if (Id == 0)//已经释放
            {
                return;
            }            
            foreach ( Session kSession in m_kAllSessions.Values.ToArray() )
            {
                kSession.Disconnect();
            }
        }
    }
}
