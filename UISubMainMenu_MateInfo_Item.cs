/*
 * One friend row in the main menu. It shows the friend's name, level, rank, frame and head icon,
 * plus an online state that decides which status dot, watch button and invite button are visible.
 * Room and friend-info events keep that state current, and End removes them all. Inviting needs a
 * room, so when none is cached a create request is sent and m_bAddMate makes the room-created
 * reply run the invite again. Watching is refused while matching or while in a team larger than
 * one; otherwise it asks the server to enter the friend's fight.
 */
using UnityEngine.UI;
using UnityEngine;
using Common;
using Protocol;
using System;
using DG.Tweening;
using AutoGen;

public class UISubMainMenu_MateInfo_Item : UISubBase
{
    /// <summary>
    /// Snapshot of the friend, replaced whole when a change notification for the same RoleID
    /// arrives.
    /// </summary>
    ST_LOOK_ROLE_INFO m_kFriendBaseInfo;

    Button m_kButton_AddMate;

    /// <summary>
    /// Pending-invite flag, cleared before the retry so one room-created reply triggers exactly one
    /// invite.
    /// </summary>
    bool m_bAddMate;

    Button m_kButton_OpenMiniMenu;

    Button m_kButton_Watch;

    public UISubMainMenu_MateInfo_Item(ST_LOOK_ROLE_INFO kFriendBaseInfo)
    {
        m_kFriendBaseInfo = kFriendBaseInfo;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        GameObject kParent = (GameObject)p[0];
        m_kUIObject.transform.SetParent(kParent.transform, false);

        m_kButton_AddMate = m_kRcScript.Get("Button_AddMate").GetComponent<Button>();
        m_kButton_AddMate.onClick.AddListener(onClickButton_AddMate);

        m_kButton_Watch = m_kRcScript.Get("Button_Watch").GetComponent<Button>();
        m_kButton_Watch.onClick.AddListener(onClickButton_Watch);

        m_kButton_OpenMiniMenu = m_kRcScript.Get("Button_OpenMiniMenu").GetComponent<Button>();
        m_kButton_OpenMiniMenu.onClick.AddListener(onClickButton_OpenMiniMenu);

        EventLib.AddListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom, onEventCallback_RltCreatorScoreRaceRoom);
        EventLib.AddListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom, onEventCallback_RltJoinScoreRaceRoom);

        EventLib.AddListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom, onEventCallback_NotifyJoinScoreRaceRoom);

        EventLib.AddListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);
        EventLib.AddListener<long>(GameManager_Event.NotifyKickScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        EventLib.AddListener<long, ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendRoleInfoChange, onEventCallback_NotifyFriendRoleInfoChange);

        RefreshFriendInfo();
    }

    private void onEventCallback_NotifyFriendRoleInfoChange(long RoleID, ST_LOOK_ROLE_INFO RoleInfo)
    {
        // Every row receives every friend's change; each row keeps only the one matching its own
        // RoleID.
        if (RoleID == m_kFriendBaseInfo.RoleID)
        {
            m_kFriendBaseInfo = RoleInfo;
            RefreshFriendInfo();
        }
    }

    #region 观战
    void onClickButton_Watch()
    {
        //判断是否已经在匹配
        if (UserManager.Instance.RoomState == ROOM_STATE.RsMatching)
        {
            LogTipsManager.Instance.AddTipsContent("您正在匹配中，暂无法观战！");
            return;
        }

        //判断是否在队伍中
        if (UserManager.Instance.m_kScoreRaceRoomCache != null && null != UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList && 1 < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count)
        {
            LogTipsManager.Instance.AddTipsContent("您正在队伍中，暂无法观战！");
            return;
        }

        // A room holding only the player does not block watching, since the team check needs more
        // than one role. The friend's RoleID is stored on the fight screen before the request goes
        // out.
        UIFight.m_iPreferRolelogicID = m_kFriendBaseInfo.RoleID;

        //进入观战
        Client2GameServer_ReqEnterWatchFight_Sender kReqEnterWatchFight_Sender = new Client2GameServer_ReqEnterWatchFight_Sender();
        kReqEnterWatchFight_Sender.m_kMessage.FightLogicID = m_kFriendBaseInfo.FightLogicID;
        kReqEnterWatchFight_Sender.Send(NetHelper.GetGameServerSession());
    }

    #endregion

    void onClickButton_OpenMiniMenu()
    {
        // Opens the shared mini menu anchored to this row's button, passing the friend's role and
        // fight IDs and the chat menu type.
        UIManager.Instance.CreateUI<UITips_Common_MiniMenu>(UI_LAYOUT.Tip, m_kButton_OpenMiniMenu.gameObject, m_kFriendBaseInfo.RoleID, m_kFriendBaseInfo.FightLogicID, UITips_Common_MiniMenu.MiniMenu_Type.UI_Chat);
    }

    /// <summary>
    /// Any join result refreshes the row, since the player's own room membership decides whether
    /// this friend can be invited.
    /// </summary>
    private void onEventCallback_RltJoinScoreRaceRoom(ST_SCORE_RACE_ROOM obj)
    {
        OnlineState();
    }

    private void onEventCallback_NotifyExitScoreRaceRoom(long FightLogicID)
    {
        // The long argument is compared with this friend's FightLogicID; only a match refreshes
        // the row.
        if (FightLogicID == m_kFriendBaseInfo.FightLogicID)
        {
            OnlineState();
        }
    }

    private void onEventCallback_NotifyJoinScoreRaceRoom(ST_SCORE_RACE_ROOM_ROLE kScoreRoomRole)
    {
        if (kScoreRoomRole.RoleInfo.RoleID == m_kFriendBaseInfo.RoleID)
        {
            OnlineState();
        }
    }

    private void onEventCallback_RltCreatorScoreRaceRoom(ST_SCORE_RACE_ROOM obj)
    {
        if (m_bAddMate)
        {
            m_bAddMate = false;
            onClickButton_AddMate();
        }
    }

    void RefreshFriendInfo()
    {
        // Returns with a warning once the row is marked destroyed, before any widget is touched.
        if (m_bDestroy)
        {
            LoggerLib.Warn("UISubMainMenu_MateInfo_Item is m_bDestroy");
            return;
        }

        m_kRcScript.Get("Text_MateName").GetComponent<Text>().text = m_kFriendBaseInfo.RoleName;
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("{0}级", m_kFriendBaseInfo.DetailInfo.Level);
        ST_ROLE_DETAILED_DATA kRoleRacing = m_kFriendBaseInfo.DetailInfo;

        // The friend's rank score is converted to a rank ID, whose config row supplies the short
        // name and small icon.
        Config_ScoreRaceRank_Object paiwei = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kFriendBaseInfo.DetailInfo.ScoreRaceRankScore));
        m_kRcScript.Get("Text_Rank").GetComponent<Text>().text = paiwei.kSmallName;
        Sprite icon = UIManager.Instance.GetImageSprite(paiwei.kSmallIcon, "DynUI_Common");
        m_kRcScript.Get("Image_Rank").GetComponent<Image>().sprite = icon;

        //刷新头像信息
        string kCharacterFrameAssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(kRoleRacing.CharacterFrameID)?.kAssetName;
        // The frame and the head icon are each skipped when the config has no row or no asset
        // name, leaving the previous sprite in place.
        if (kCharacterFrameAssetName != null)
        {
            Sprite Sprite_Frame = UIManager.Instance.GetImageSprite(kCharacterFrameAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = Sprite_Frame;
        }
        kCharacterFrameAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(kRoleRacing.CharacterHeadIconID)?.kAssetName;
        if (kCharacterFrameAssetName != null)
        {
            Sprite Sprite_HeadIcon = UIManager.Instance.GetImageSprite(kCharacterFrameAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = Sprite_HeadIcon;
        }

        OnlineState();
    }

    void OnlineState()
    {
        if (m_bDestroy)
        {
            LoggerLib.Warn("UISubMainMenu_MateInfo_Item is m_bDestroy");
            return;
        }

        bool IsNoMate = true;
        // IsNoMate stays true unless the player has a room (m_iRoomID > 0) and the friend's RoleID
        // is among that room's roles.
        if (UserManager.Instance.m_kUserAsset.m_iRoomID > 0)
        {
            //已经有房间了 判定好友是否已经在房间里了

            for (int i = 0; i < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count; ++i)
            {
                if (UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i].RoleInfo.RoleID == m_kFriendBaseInfo.RoleID)
                {
                    IsNoMate = false;
                    break;
                }
            }
        }

        // An offline friend shows gray only. Online with FightLogicID 0 shows green and, if not
        // already in the team, the invite button. Online with a nonzero FightLogicID shows yellow.
        // The watch button depends only on FightLogicID being nonzero, whatever the online flag.
        m_kRcScript.Get("Button_Watch").SetActive(m_kFriendBaseInfo.FightLogicID != 0);
        m_kRcScript.Get("Image_Gray").SetActive(!m_kFriendBaseInfo.IsOnline);
        m_kRcScript.Get("Image_Green").SetActive(m_kFriendBaseInfo.IsOnline && m_kFriendBaseInfo.FightLogicID == 0);
        m_kRcScript.Get("Image_Yellow").SetActive(m_kFriendBaseInfo.IsOnline && m_kFriendBaseInfo.FightLogicID != 0);
        m_kRcScript.Get("Button_AddMate").SetActive(m_kFriendBaseInfo.IsOnline && m_kFriendBaseInfo.FightLogicID == 0 && IsNoMate);
    }

    void onClickButton_AddMate()
    {
        if (UserManager.Instance.m_kScoreRaceRoomCache == null)
        {
            m_bAddMate = true;
            //创建房间发送
            Client2GameServer_ReqCreatorScoreRaceRoom_Sender kReqCreatorScoreRaceRoom_Sender = new Client2GameServer_ReqCreatorScoreRaceRoom_Sender();
            kReqCreatorScoreRaceRoom_Sender.m_kMessage.BattleMode = UIMainMenu.s_iCurrentMode;
            kReqCreatorScoreRaceRoom_Sender.Send(NetHelper.GetGameServerSession());
            return;
        }

        //同一个队伍拉人报错
        for (int i = 0; i < UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count; i++)
        {
            // A friend already in the room gets a toast instead of a second invite.
            if (UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList[i].RoleInfo.RoleID == m_kFriendBaseInfo.RoleID)
            {
                LogTipsManager.Instance.AddTipsContent("该玩家已在队伍中");
                return;
            }
        }

        // The text is [组队招募] followed by the room ID in brackets with a literal $ before it, e.g.
        // "[$1234]". It is sent as a private team-request message to this friend.
        string sZuduiTuple = $"[组队招募][${UserManager.Instance.m_kScoreRaceRoomCache.RoomID}]";


        Client2GameServer_ReqSendPrivateChatMessage_Sender kReqSendPrivateChatMessage_Sender = new Client2GameServer_ReqSendPrivateChatMessage_Sender();
        kReqSendPrivateChatMessage_Sender.m_kMessage.OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotRequestTeam;
        kReqSendPrivateChatMessage_Sender.m_kMessage.ReceviedID = m_kFriendBaseInfo.RoleID;
        kReqSendPrivateChatMessage_Sender.m_kMessage.Content = $"{sZuduiTuple}";
        kReqSendPrivateChatMessage_Sender.m_kMessage.IsIgnoreMask = true;//组队聊天无视屏蔽词
        kReqSendPrivateChatMessage_Sender.Send(NetHelper.GetGameServerSession);

        // The invite button is disabled for 5 seconds after each invite, so repeated clicks cannot
        // resend at once.
        m_kButton_AddMate.interactable = false;
        UtilsLib.InvokeDelay(() =>
        {
            m_kButton_AddMate.interactable = true;
        }, new WaitForSeconds(5));
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the six event subscriptions from Start, including the shared exit/kick handler
    /// twice, and the three button listeners.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom, onEventCallback_RltCreatorScoreRaceRoom);
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom, onEventCallback_RltJoinScoreRaceRoom);

        EventLib.RemoveListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom, onEventCallback_NotifyJoinScoreRaceRoom);

        EventLib.RemoveListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);
        EventLib.RemoveListener<long>(GameManager_Event.NotifyKickScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        EventLib.RemoveListener<long, ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendRoleInfoChange, onEventCallback_NotifyFriendRoleInfoChange);

        m_kButton_AddMate.onClick.RemoveListener(onClickButton_AddMate);
        m_kButton_OpenMiniMenu.onClick.RemoveListener(onClickButton_OpenMiniMenu);

        m_kButton_Watch.onClick.RemoveListener(onClickButton_Watch);

        base.End();
    }
}
