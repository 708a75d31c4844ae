/*
 * Keeps the client's chat state: a per-channel list of recent messages and a cache of looked-up
 * role profiles with a last-use tick per role. Start must run before any other call, since it
 * creates every dictionary. Profiles arrive through OnRltLookRole after InitCacheLookRoleDict
 * sends its requests. Reads refresh a profile's tick, and TryDeleteCacheLookRole, called
 * repeatedly with a frame delta, evicts profiles that have gone stale.
 */
using Protocol;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

public class ChatAsset
{
    public UserAsset m_kUserAsset;
    private Dictionary<long, ST_LOOK_ROLE_INFO> m_kCacheLookRoleDict;
    /// <summary>
    /// Last-use tick for each cached role. Its keys track those of m_kCacheLookRoleDict, and
    /// TryDeleteCacheLookRole evicts from both dictionaries together.
    /// </summary>
    private Dictionary<long, float> m_kCacheLookRoleTimeDict;
    private readonly int MaxChatMessageCount = 50;

    private Dictionary<CHAT_CHANNEL, List<ST_CHAT_MESSAGE_ITEM>> m_kChatMessageDict;

    public Dictionary<long, ST_LOOK_ROLE_INFO> kCacheLookRoleDict
    {
        get { return m_kCacheLookRoleDict; }
    }

    public void Start(UserAsset kUserAsset)
    {
        m_kUserAsset = kUserAsset;
        m_kCacheLookRoleDict = new Dictionary<long, ST_LOOK_ROLE_INFO>();
        m_kCacheLookRoleTimeDict = new Dictionary<long, float>();
        m_kChatMessageDict = new Dictionary<CHAT_CHANNEL, List<ST_CHAT_MESSAGE_ITEM>>();
    }

    /// <summary>
    /// 初始化CacheLookRoleDict显示模型用
    /// </summary>
    public void InitCacheLookRoleDict()
    {
        // Runs on the calling thread's context: waits 2 seconds, then requests one uncached friend profile
        // per second.
        Task.Factory.StartNew(async () =>
        {
            await Task.Delay(2000);
            //请求数据
            foreach (var item in m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.ToList())
            {
                if (!m_kCacheLookRoleDict.ContainsKey(item.Key) && 
                    item.Value.CurrentType == RELATIONSHIP_TYPE.RtFriend)
                {
                    var send = new AutoGen.Client2GameServer_ReqLookRole_Sender();
                    send.m_kMessage.RoleID = item.Key;
                    send.Send(NetHelper.GetGameServerSession);
                    await Task.Delay(1000);
                }
            }
        }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
    }

    public void OnRltLookRole(ST_LOOK_ROLE_INFO kRoleInfo)
    {
        if (m_kCacheLookRoleDict.ContainsKey(kRoleInfo.RoleID))
        {
            m_kCacheLookRoleDict[kRoleInfo.RoleID] = kRoleInfo;
        }
        else
        {
            // A new entry gets its first timestamp here; the branch above replaces the profile but
            // leaves its tick unchanged.
            m_kCacheLookRoleDict.Add(kRoleInfo.RoleID, kRoleInfo);
            m_kCacheLookRoleTimeDict.Add(kRoleInfo.RoleID, (float)Common.TimerManager.Instance.Tick);
        }
    }

    public ST_LOOK_ROLE_INFO GetCacheLookRole(long RoleId)
    {
        // A hit counts as use and pushes back eviction; a miss returns the type's default value
        // and caches nothing.
        if (m_kCacheLookRoleDict.TryGetValue(RoleId, out var kRoleInfo))
        {
            m_kCacheLookRoleTimeDict[RoleId] = (float)Common.TimerManager.Instance.Tick;
        }

        return kRoleInfo;
    }

    public void UpdateCacheLookRole(long RoleId, ST_LOOK_ROLE_INFO kRoleInfo)
    {
        m_kCacheLookRoleDict[RoleId] = kRoleInfo;
        m_kCacheLookRoleTimeDict[RoleId] = (float)Common.TimerManager.Instance.Tick;
    }

    public List<ST_CHAT_MESSAGE_ITEM> GetChatMessage(CHAT_CHANNEL kChannel)
    {
        if (!m_kChatMessageDict.ContainsKey(kChannel))
        {
            m_kChatMessageDict[kChannel] = new List<ST_CHAT_MESSAGE_ITEM>();
        }    

        // Returns the live list, so the caller also sees messages that NotifyChatMessage appends
        // later.
        return m_kChatMessageDict[kChannel];
    }
    public void NotifyChatMessage(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        if (m_kChatMessageDict.TryGetValue(kMessage.Channel,out var kCacheMessageList))
        {
            // Trimming starts only once the count exceeds 50, so a busy channel settles at 51
            // entries: at 51 the oldest is dropped from the front, then the new one is added.
            if (kCacheMessageList.Count > MaxChatMessageCount)
            {
                kCacheMessageList.RemoveAt(0);
            }
            kCacheMessageList.Add(kMessage);
        }
        else
        {
            kCacheMessageList = new List<ST_CHAT_MESSAGE_ITEM>();
            kCacheMessageList.Add(kMessage);
            m_kChatMessageDict.Add(kMessage.Channel,kCacheMessageList);
        }

        // Listeners are notified whether or not the channel already had a list.
        Common.EventLib.Broadcast(ChatAsset_Event.NotifyChatMessage, kMessage);
    }

    float cutDown = 0f;
    public void TryDeleteCacheLookRole(float unscaledDeltaTime)
    {
        cutDown -= unscaledDeltaTime;
        if (cutDown <= 0f)
        {
            // Restarts the countdown at 10000, in the units of the delta passed in; nothing is
            // checked until that amount is spent again.
            cutDown = 10000f;
            //每隔10秒检查一下缓存的模型数据，10分钟未使用并且不在关系列表中的删除掉
            List<long> deleteList = new List<long>();
            foreach (var item in m_kCacheLookRoleTimeDict)
            {
                // Any entry in the relation map, of any relationship type, protects a cached
                // profile from eviction.
                if (!m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.ContainsKey(item.Key))
                {
                    //10分钟
                    if (Common.TimerManager.Instance.Tick - item.Value > 600000f)
                    {
                        // Removal waits for the second loop because a dictionary can't be changed
                        // while it is being enumerated. Example: a role cached at tick 1000 and
                        // checked at 602000 has a gap of 601000, which exceeds 600000, so it is
                        // deleted.
                        deleteList.Add(item.Key);
                    }
                }
            }
            foreach (var item in deleteList)
            {
                m_kCacheLookRoleTimeDict.Remove(item);
                m_kCacheLookRoleDict.Remove(item);
            }
        }
    }

}
