using System;
using System.Collections.Generic;
using Common;
using Google.Protobuf.Collections;
using Protocol;

/// <summary>
/// Holds the logged-in account and its role: the credentials from the login server, the role's
/// assets from the game server, the team room, the JiangHu points and the caches the screens share.
/// </summary>
public class UserManager
{
    private static UserManager m_kInstance;
    public static UserManager Instance
    {
        get
        {
            if (m_kInstance == null)
                m_kInstance = new UserManager();

            return m_kInstance;
        }
    }

    // 账号信息(登录服返回)
    public string UserName;
    public string Password;
    public string IdentityCard;
    public ACCOUNT_TYPE m_kAccountType;

    // 角色资产(游戏服推送)
    public bool m_bIsInit;
    public UserAsset m_kUserAsset;
    public ChatAsset m_kChatAsset;

    // 组队房间
    public ST_SCORE_RACE_ROOM m_kScoreRaceRoomCache;
    public ROOM_STATE RoomState;
    public long _startMatchTick;

    // 江湖据点
    public MapField<int, ST_GAME_SERVER_JIANGHU_POINT> m_kPointDict;

    // 缓存
    public Dictionary<long, ST_FIGHT_RECORD_DETAILED_DATA> m_kFightRecordCacheDic;
    public Dictionary<int, ST_FIGHTDAT_ANALYZE_SKILL_ITEM> m_kFightDataAnalyze;

    public long RoleLogicID
    {
        get { return m_kUserAsset.m_iRoleID; }
    }

    /// <summary>
    /// Without a room the player leads alone, so only a room led by someone else makes this false.
    /// </summary>
    public bool IsRoomOwener
    {
        get { return m_kScoreRaceRoomCache == null || m_kScoreRaceRoomCache.RoomOwenerID == RoleLogicID; }
    }

    /// <summary> 出战角色 </summary>
    public int CharacterID
    {
        get { return m_kUserAsset.m_kRoleDetailedData.CharacterID; }
    }

    /// <summary> 出战角色使用的皮肤 </summary>
    public int MainCharSkinID
    {
        get { return GetCharacterCharSkinID(CharacterID); }
    }

    public Config_PlayerCharacterSkin_Object PlayerCharacterSkinObject
    {
        get { return Config_PlayerCharacterSkin.Instance.Get(MainCharSkinID); }
    }

    public string TalkBodyIcon
    {
        get { return PlayerCharacterSkinObject.kTalkBodyIcon; }
    }

    public int EnterDialogue
    {
        get { return PlayerCharacterSkinObject.iEnterDialogue; }
    }

    public int WinDialogue
    {
        get { return PlayerCharacterSkinObject.iWinDialogue; }
    }

    public int LoseDialogue
    {
        get { return PlayerCharacterSkinObject.iLoseDialogue; }
    }

    public void Start()
    {
        m_bIsInit = false;
        m_kUserAsset = new UserAsset();
        m_kChatAsset = new ChatAsset();
        m_kChatAsset.Start(m_kUserAsset);

        m_kScoreRaceRoomCache = null;
        RoomState = ROOM_STATE.RsIdle;
        _startMatchTick = 0;

        m_kPointDict = null;
        m_kFightRecordCacheDic = new Dictionary<long, ST_FIGHT_RECORD_DETAILED_DATA>();
        m_kFightDataAnalyze = new Dictionary<int, ST_FIGHTDAT_ANALYZE_SKILL_ITEM>();
    }

    public void Update(float unscaledDeltaTime)
    {
        m_kChatAsset.TryDeleteCacheLookRole(unscaledDeltaTime);
    }

    /// <summary>
    /// The game server's full copy of the role. The role id was set at game login.
    /// </summary>
    public void NotifyUserAsset(MG_CG_NOTIFY_ROLE_ASSET kMessage)
    {
        m_kUserAsset.m_iSessionID = NetManager.Instance.m_iGameSessionID;
        m_kUserAsset.m_kRoleName = kMessage.RoleName;
        m_kUserAsset.m_kRoleDetailedData = kMessage.DetailedData;
        m_kUserAsset.m_kRandomSeed = new Random(kMessage.Seed);
        m_kUserAsset.m_iFightLogicID = kMessage.FightLogicID;
        m_kUserAsset.m_iFightWatchLogicID = kMessage.FightWatchLogicID;
        m_kUserAsset.m_iLastLoginTime = kMessage.LastLoginTime;
        m_kUserAsset.m_iNextLogicDayTick = TimerManager.Instance.GetLastLoginNextLogicTick(kMessage.LastLoginTime);

        m_kChatAsset.InitCacheLookRoleDict();
    }

    /// <summary>
    /// 角色使用的皮肤, 0 when the role does not have the character.
    /// </summary>
    public int GetCharacterCharSkinID(int iCharacterID)
    {
        if (m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharacterID, out var kCharacterItem))
        {
            return kCharacterItem.UseSkinID;
        }

        return 0;
    }

    /// <summary>
    /// 防沉迷: a verified minor may play only on Friday, Saturday and Sunday from 20:00 to 21:00.
    /// Returns the notice to show, or "" when login is allowed.
    /// </summary>
    public string CheckUserLoginTime()
    {
        if (string.IsNullOrEmpty(IdentityCard) || RealNameHelper.CheckIsAdult(IdentityCard))
        {
            return "";
        }

        DateTime kNow = DateTime.Now;
        if ((kNow.DayOfWeek == DayOfWeek.Friday || kNow.DayOfWeek == DayOfWeek.Saturday || kNow.DayOfWeek == DayOfWeek.Sunday) && kNow.Hour == 20)
        {
            return "";
        }

        return "根据防沉迷规定，未成年人仅可在周五、周六、周日的20时至21时登录游戏";
    }

    public void JoinScoreRaceRoom(ST_SCORE_RACE_ROOM kRoomInfo)
    {
        m_kScoreRaceRoomCache = kRoomInfo;
        m_kUserAsset.m_iRoomID = kRoomInfo.RoomID;
    }

    public void ExitScoreRaceRoom()
    {
        m_kScoreRaceRoomCache = null;
        m_kUserAsset.m_iRoomID = 0;
    }

    /// <summary>
    /// Merges the changed points into the cache, then tells the point and world-trend listeners.
    /// </summary>
    public void UpdateJiangInfo(MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> kWorldTrendData, MapField<int, ST_GAME_SERVER_JIANGHU_POINT> kPointDict)
    {
        if (m_kPointDict == null)
            m_kPointDict = new MapField<int, ST_GAME_SERVER_JIANGHU_POINT>();

        foreach (var kPair in kPointDict)
        {
            m_kPointDict[kPair.Key] = kPair.Value;
        }

        EventLib.Broadcast(UserManager_Event.JiangPointDictDirty, kPointDict);
        EventLib.Broadcast(JiangHuHelper_Event.WorldTrendDataDirty, kWorldTrendData);
    }

    public void UpdateJiangInfo(int iPointID, ST_GAME_SERVER_JIANGHU_POINT kPoint)
    {
        if (m_kPointDict == null)
            m_kPointDict = new MapField<int, ST_GAME_SERVER_JIANGHU_POINT>();

        m_kPointDict[iPointID] = kPoint;

        MapField<int, ST_GAME_SERVER_JIANGHU_POINT> kDirtyPoint = new MapField<int, ST_GAME_SERVER_JIANGHU_POINT>();
        kDirtyPoint[iPointID] = kPoint;
        EventLib.Broadcast(UserManager_Event.JiangPointDictDirty, kDirtyPoint);
    }
}
