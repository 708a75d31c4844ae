/*
 * Lets the player post a team-recruitment notice to the world channel, the party channel, or both.
 * The notice is built from the two dropdown captions, the team-count label and the current
 * score-race room ID. Start looks up the widgets by name and subscribes to room and chat events;
 * join, exit and kick notifications redraw the count, and End removes the same subscriptions. If
 * no room exists when Send is pressed, a create request goes out first and m_bAddMate makes the
 * room-created reply call the send handler again. The panel closes itself when a chat message from
 * the local role arrives.
 */
using UnityEngine.UI;
using UnityEngine;
using Common;
using Protocol;
using AutoGen;
using DG.Tweening;


public class UISubMainChat_RecruitTeam : UIBase
{

    /// <summary>
    /// Denominator of the team-count label; this class only displays it and does not check the
    /// member count against it.
    /// </summary>
    const int TeamMaxNum = 4;
    /// 返回按钮
    private Button m_kButton_Return;

    /// 发送按钮
    private Button m_kButton_Send;

    /// <summary>
    /// Set when a send had to wait for room creation. The room-created handler clears it before
    /// retrying, so one reply triggers at most one retry.
    /// </summary>
    private bool m_bAddMate;

    /// 世界按钮
    private Toggle m_kToggle_World;

    /// 组队聊天按钮
    private Toggle m_kToggle_Party;

    /// 内容
    private Dropdown m_kDropdown_Content;

    /// 模式
    private Dropdown m_kDropdown_Model;

    /// 队伍人数
    private Text m_kText_TeamCount;


    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_Send = m_kRcScript.Get("Button_Send").GetComponent<Button>();
        m_kButton_Send.onClick.AddListener(onClickButton_Send);

        m_kToggle_World = m_kRcScript.Get("Toggle_World").GetComponent<Toggle>();

        m_kToggle_Party = m_kRcScript.Get("Toggle_Party").GetComponent<Toggle>();

        m_kDropdown_Content = m_kRcScript.Get("Dropdown_Content").GetComponent<Dropdown>();

        m_kDropdown_Model = m_kRcScript.Get("Dropdown_Model").GetComponent<Dropdown>();

        m_kText_TeamCount = m_kRcScript.Get("Text_TeamCount").GetComponent<Text>();

        EventLib.AddListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom, onEventCallback_RltCreatorScoreRaceRoom);

        EventLib.AddListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_RltNotifyChatMessage);

        EventLib.AddListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom, onEventCallback_NotifyJoinScoreRaceRoom);

        // Exit and kick notifications share one handler, which ignores its argument and just
        // redraws the count.
        EventLib.AddListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        EventLib.AddListener<long>(GameManager_Event.NotifyKickScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        RefreshTeamNum();
    }

    /// <summary>
    /// Shows members/TeamMaxNum. With no cached room the player counts as a lone member, giving
    /// "1/4"; a cached room with three roles in RoleInfoList gives "3/4".
    /// </summary>
    void RefreshTeamNum()
    {
        int iNow = 1;
        if (UserManager.Instance.m_kScoreRaceRoomCache != null)
        {
            iNow = UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count;
        }
        m_kText_TeamCount.text = string.Format("{0}/{1}", iNow, TeamMaxNum);
    }

    private void onEventCallback_NotifyExitScoreRaceRoom(long obj)
    {
        RefreshTeamNum();
    }

    private void onEventCallback_NotifyJoinScoreRaceRoom(ST_SCORE_RACE_ROOM_ROLE obj)
    {
        RefreshTeamNum();
    }

    private void onEventCallBack_RltNotifyChatMessage(ST_CHAT_MESSAGE_ITEM kChatMessage)
    {
        // Any chat message whose sender is the local role counts as confirmation, whatever its
        // channel. A toast is shown and End closes the panel, which also unregisters every
        // listener.
        if (kChatMessage.SenderInfo.RoleID == UserManager.Instance.RoleLogicID)
        {
            LogTipsManager.Instance.AddTipsContent("发送成功");

            End();
        }
    }

    private void onEventCallback_RltCreatorScoreRaceRoom(ST_SCORE_RACE_ROOM obj)
    {
        if (m_bAddMate)
        {
            m_bAddMate = false;
            onClickButton_Send();
        }
    }

    void onClickButton_Send()
    {
        // Without a room there is no room ID to advertise. A create request is sent with the mode
        // selected on the main menu, and the recruitment text is sent later from the room-created
        // callback instead.
        if (UserManager.Instance.m_kScoreRaceRoomCache == null)
        {
            m_bAddMate = true;
            //创建房间发送
            Client2GameServer_ReqCreatorScoreRaceRoom_Sender kReqCreatorScoreRaceRoom_Sender = new Client2GameServer_ReqCreatorScoreRaceRoom_Sender();
            kReqCreatorScoreRaceRoom_Sender.m_kMessage.BattleMode = UIMainMenu.s_iCurrentMode;
            kReqCreatorScoreRaceRoom_Sender.Send(NetHelper.GetGameServerSession());
            return;
        }

        // The layout is [组队招募][mode caption][人数count text] followed by the content caption, then
        // the room ID in brackets with a literal $ before it. For room 1234 this ends in
        // "[$1234]", because the $ sits outside the interpolation hole.
        string sZuduiTuple = $"[组队招募][{m_kDropdown_Model.captionText.text}][人数{m_kText_TeamCount.text}]{m_kDropdown_Content.captionText.text}[${UserManager.Instance.m_kScoreRaceRoomCache.RoomID}]";

        // The two toggles are checked independently. With both on, the same text is sent twice,
        // once per channel; with neither on, nothing is sent and the panel stays open.
        if (m_kToggle_World.isOn)
        {
            Client2GameServer_ReqSendChatMessage_Sender kReqSendChatMessage_Sender = new Client2GameServer_ReqSendChatMessage_Sender();
            kReqSendChatMessage_Sender.m_kMessage.Channel = CHAT_CHANNEL.CcWorld;
            kReqSendChatMessage_Sender.m_kMessage.Content = $"{sZuduiTuple}";
            kReqSendChatMessage_Sender.m_kMessage.IsIgnoreMask = true;//组队聊天无视屏蔽词
            kReqSendChatMessage_Sender.Send(NetHelper.GetGameServerSession);
        }
        if (m_kToggle_Party.isOn)
        {
            Client2GameServer_ReqSendChatMessage_Sender kReqSendChatMessage_Sender = new Client2GameServer_ReqSendChatMessage_Sender();
            kReqSendChatMessage_Sender.m_kMessage.Channel = CHAT_CHANNEL.CcParty;
            kReqSendChatMessage_Sender.m_kMessage.Content = $"{sZuduiTuple}";
            kReqSendChatMessage_Sender.m_kMessage.IsIgnoreMask = true;//组队聊天无视屏蔽词
            kReqSendChatMessage_Sender.Send(NetHelper.GetGameServerSession);
        }
    }

    void onClickButton_Return()
    {
        End();
    }

    /// <summary>
    /// Removes every event subscription added in Start and both button listeners before the base
    /// teardown. The toggles and dropdowns never had listeners added.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<ST_SCORE_RACE_ROOM_ROLE>(GameManager_Event.NotifyJoinScoreRaceRoom, onEventCallback_NotifyJoinScoreRaceRoom);

        EventLib.RemoveListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);
        EventLib.RemoveListener<long>(GameManager_Event.NotifyKickScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        EventLib.RemoveListener<ST_SCORE_RACE_ROOM>(GameManager_Event.RltCreatorScoreRaceRoom, onEventCallback_RltCreatorScoreRaceRoom);

        EventLib.RemoveListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_RltNotifyChatMessage);

        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_Send.onClick.RemoveListener(onClickButton_Send);

        base.End();
    }
}
