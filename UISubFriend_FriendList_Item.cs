/*
 * One row in a friend list, showing a role's name, online or fight state, rank and portrait. The
 * row is keyed by the role id given to the constructor. Start parents it under p[0], wires its
 * buttons and subscribes one handler to three look-role events. It then draws from the chat asset
 * cache, or on a miss hides the row and asks the game server for that role. Any event carrying the
 * same RoleID replaces the stored info and redraws. End removes every button and event listener
 * Start added.
 */
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubFriend_FriendList_Item : UISubBase
{
    GameObject m_kParent;
    /// <summary>
    /// Null until a cache hit or a matching event. While it is null the row stays inactive, so the
    /// detail and watch handlers that read it cannot be clicked.
    /// </summary>
    ST_LOOK_ROLE_INFO m_kFriendBaseInfo;
    Text m_kText_LogoutTime;
    Text m_kText_PlayerName;
    Text m_kText_Rank;
    Image m_kImage_RankIcon;
    Image m_kImage_HeadFrame;
    Image m_kImage_HeadIcon;
    Button m_kButton_Chat;
    Button m_kButton_Delete;
    Button m_kButton_PlayerDetailes;
    Button m_kButton_WatchFight;
    /// <summary>
    /// Set by the constructor and used both for requests and to filter broadcast events.
    /// </summary>
    long iRoleLogicId;

    public UISubFriend_FriendList_Item(long key)
    {
        iRoleLogicId = key;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kParent = (GameObject)p[0];
        m_kUIObject.transform.SetParent(m_kParent.transform, false);

        m_kText_LogoutTime = m_kRcScript.Get("Text_LogoutTime").GetComponent<Text>();
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Rank = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kImage_RankIcon = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadFrame = m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();

        m_kButton_Chat = m_kRcScript.Get("Button_Chat").GetComponent<Button>();
        m_kButton_Delete = m_kRcScript.Get("Button_Delete").GetComponent<Button>();
        m_kButton_PlayerDetailes = m_kRcScript.Get("Button_PlayerDetailes").GetComponent<Button>();
        m_kButton_WatchFight = m_kRcScript.Get("Button_WatchFight").GetComponent<Button>();

        m_kButton_Chat.onClick.AddListener(onClickButton_Chat);
        m_kButton_Delete.onClick.AddListener(onClickButton_Delete);
        m_kButton_WatchFight.onClick.AddListener(onClickButton_WatchFight);
        m_kButton_PlayerDetailes.onClick.AddListener(onClickButton_PlayerDetailes);

        // All three events deliver a full ST_LOOK_ROLE_INFO, so one handler serves them. A reply,
        // an online change or a fight change each triggers a full redraw.
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState, onEventCallBack_RltLookRole);
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendFightState, onEventCallBack_RltLookRole);

        m_kFriendBaseInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(iRoleLogicId);
        // On a cache miss the row is hidden until the reply arrives. The listeners above are
        // already in place, so the reply reaches onEventCallBack_RltLookRole and DisplayInfo then
        // makes the row active.
        if (m_kFriendBaseInfo is null)
        {
            //  之后作加载
            m_kUIObject.SetActive(false);
            new Client2GameServer_ReqLookRole_Sender()
            {
                m_kMessage = { RoleID = iRoleLogicId }
            }.Send(NetHelper.GetGameServerSession);
            return;
        }

        DisplayInfo();
    }

    void onEventCallBack_RltLookRole(ST_LOOK_ROLE_INFO kLookRoleInfo)
    {
        // Events arrive for any role, so each row ignores those for other ids.
        if (iRoleLogicId != kLookRoleInfo.RoleID)
        {
            return;
        }

        m_kFriendBaseInfo    = kLookRoleInfo;
        DisplayInfo();
    }

    void onClickButton_PlayerDetailes()
    {
        UIManager.Instance.CreateUI<UIPlayerInformation>(UI_LAYOUT.Normal,
            (m_kFriendBaseInfo.RoleID, m_kFriendBaseInfo.RoleName,
             m_kFriendBaseInfo.DetailInfo));
    }

    void DisplayInfo()
    {
        // Each online row moves to the front of its parent when drawn. With several online
        // friends, the most recently redrawn one ends up first.
        if (m_kFriendBaseInfo.IsOnline)
        {
            m_kUIObject.transform.SetAsFirstSibling();
        }

        // The watch button shows only while FightLogicID is non-zero. The same test picks the
        // in-game or idle text for online friends. Offline friends get the time since
        // LastLoginTime instead.
        m_kButton_WatchFight.gameObject.SetActive(m_kFriendBaseInfo.FightLogicID != 0);
        m_kUIObject.SetActive(true);
        m_kText_PlayerName.text = m_kFriendBaseInfo.RoleName;
        string kTimeText;
        if (m_kFriendBaseInfo.IsOnline)
        {
            kTimeText = m_kFriendBaseInfo.FightLogicID != 0 ? "游戏中" : "空闲";
        } else
        {
            kTimeText = "最近登录：" + TimerManager.TickToNowTimeDif(m_kFriendBaseInfo.LastLoginTime);
        }

        m_kText_PlayerName.color = UILib.HexToColor(m_kFriendBaseInfo.IsOnline ? "fff6ae" : "E3E3E2");
        m_kText_LogoutTime.color = UILib.HexToColor(m_kFriendBaseInfo.IsOnline ? "D8FAFF" : "b6d9e0");
        m_kRcScript.Get("Image_Online").SetActive(m_kFriendBaseInfo.IsOnline);
        m_kRcScript.Get("Image_Logout").SetActive(!m_kFriendBaseInfo.IsOnline);

        m_kText_LogoutTime.text = kTimeText;

        // The rank score is turned into a rank id by CalScoreRaceRank, and that id's config row
        // supplies both the small icon and the small name.
        var kConfig_ScoreRaceRank = Config_ScoreRaceRank.Instance
                                                          .Get(ScoreRaceHelper
                                                              .CalScoreRaceRank(m_kFriendBaseInfo.DetailInfo
                                                                  .ScoreRaceRankScore));
        var kRankImage = UIManager.Instance.GetImageSprite(kConfig_ScoreRaceRank.kSmallIcon, "DynUI_Common");
        m_kImage_RankIcon.sprite = kRankImage;
        m_kText_Rank.text = kConfig_ScoreRaceRank.kSmallName;

        //  头像
        var strAssetName = Config_PlayerCharacterAsset_Frame
                           .Instance
                           .Get(m_kFriendBaseInfo.DetailInfo.CharacterFrameID)
                          ?.kAssetName;
        // The frame and head icon change only when their config entry exists. Otherwise the sprite
        // already on the image stays.
        if (strAssetName != null)
        {
            var kHeadIconFrameImage = UIManager.Instance.GetImageSprite(strAssetName, "DynUI_PlayerPic");
            m_kImage_HeadFrame.sprite = kHeadIconFrameImage;
        }

        strAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance
                                                           .Get(m_kFriendBaseInfo.DetailInfo.CharacterHeadIconID)
                                                          ?.kAssetName;
        if (strAssetName != null)
        {
            var kHeadIconImage = UIManager.Instance.GetImageSprite(strAssetName, "DynUI_PlayerPic");
            m_kImage_HeadIcon.sprite = kHeadIconImage;
        }
    }

    private void onClickButton_WatchFight()
    {
        // Watching is refused while matching, or while the score race room lists more than one
        // role. A one-member room does not block it.
        if (UserManager.Instance.RoomState == ROOM_STATE.RsMatching)
        {
            LogTipsManager.Instance.AddTipsContent("您正在匹配中，暂无法观战！");
            return;
        }

        if (UserManager.Instance.m_kScoreRaceRoomCache != null &&
            UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList != null &&
            UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count > 1)
        {
            LogTipsManager.Instance.AddTipsContent("您正在队伍中，暂无法观战！");
            return;
        }

        // The friend's role id goes into UIFight.m_iPreferRolelogicID before the enter-watch
        // request for their FightLogicID is sent.
        UIFight.m_iPreferRolelogicID = m_kFriendBaseInfo.RoleID;
        new Client2GameServer_ReqEnterWatchFight_Sender()
        {
            m_kMessage = { FightLogicID = m_kFriendBaseInfo.FightLogicID, }
        }.Send(NetHelper.GetGameServerSession());
    }

    void onClickButton_Delete()
    {
        // Nothing is deleted here. This only opens the confirm UI with this row's role id.
        UIManager.Instance.CreateUI<UISubFriend_Confirm>(UI_LAYOUT.Normal, iRoleLogicId);
    }

    void onClickButton_Chat()
    {
        // The static channel is set before the chat UI is created, so that UI opens on the friend
        // channel.
        UIMainChat._SelectChannel = CHAT_CHANNEL.CcFriend;
        UIManager.Instance.CreateSingleUI<UIMainChat>(UI_LAYOUT.Normal, iRoleLogicId);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Mirrors Start: four button listeners and three event subscriptions. Without these
        // removals, a recycled row would still redraw on events.
        m_kButton_Chat.onClick.RemoveListener(onClickButton_Chat);
        m_kButton_Delete.onClick.RemoveListener(onClickButton_Delete);
        m_kButton_PlayerDetailes.onClick.RemoveListener(onClickButton_PlayerDetailes);
        m_kButton_WatchFight.onClick.RemoveListener(onClickButton_WatchFight);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState,
            onEventCallBack_RltLookRole);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendFightState,
            onEventCallBack_RltLookRole);

        base.End();
    }
}
