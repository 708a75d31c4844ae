/*
 * A small menu opened at an anchor object for one selected player. Which buttons are visible
 * depends on whether it was opened from a team, chat or rank view. Start expects four parameters
 * in order: anchor GameObject, player ID (long), fight logic ID (long) and menu type. Button
 * clicks send game-server requests. A look-role reply opens the player information UI and closes
 * the menu, an add-friend reply closes it with a hint, and a touch outside it also closes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;
using Protocol;

/*
* @file UITips_Common_MiniMenu
* @brief Common文件夹下UITips_Common_MiniMenu的逻辑处理
*/
public class UITips_Common_MiniMenu : UIBase {
    
	private GameObject m_kPar;
	private long m_kSelectedPlayerId;
	/// <summary>
	/// Fight to watch. 0 hides the watch button in chat mode.
	/// </summary>
	private long m_iOtherFightOrWatchLogicID;
	private MiniMenu_Type m_kMiniMenu_Type = MiniMenu_Type.UI_Team;
    public enum MiniMenu_Type
    {
        UI_Team,
        UI_Chat,
        UI_Rank,
    }
	private Button m_kButton_LookDetails;
	private Button m_kButton_AddFriend;
	private Button m_kButton_KickTeam;
	private Button m_kButton_WatchFight;

	public override void Start(params object[] p)
	{
		// Assigned before base.Start, so they are already in place when it runs.
		m_kOpenAudioName = "Yinxiao_ui04";
		m_kCloseAudioName = "Yinxiao_ui04_1";
		base.Start(p);
		m_kPar = (GameObject)p[0];
		// Unboxing needs an exact match: a boxed int in p[1] or p[2] throws InvalidCastException.
		m_kSelectedPlayerId = (long)p[1];
        m_iOtherFightOrWatchLogicID = (long)p[2];
		m_kMiniMenu_Type = (MiniMenu_Type)p[3];
		// The menu is placed at the anchor's world position.
		m_kUIObject.transform.position = m_kPar.transform.position;
		m_kButton_LookDetails = m_kRcScript.Get("Button_LookDetails").GetComponent<Button>();
		m_kButton_LookDetails.onClick.AddListener(onClickButton_LookDetails);
		m_kButton_AddFriend = m_kRcScript.Get("Button_AddFriend").GetComponent<Button>();
		m_kButton_AddFriend.onClick.AddListener(onClickButton_AddFriend);
		m_kButton_KickTeam = m_kRcScript.Get("Button_KickTeam").GetComponent<Button>();
		m_kButton_KickTeam.onClick.AddListener(onClickButton_KickTeam);
		m_kButton_WatchFight = m_kRcScript.Get("Button_WatchFight").GetComponent<Button>();
		m_kButton_WatchFight.onClick.AddListener(onClickButton_WatchFight);
		EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage,onEventCallBack_RltSendPrivateChatMessage);
		EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole,onEventCallBack_RltLookRole);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        InitButton();
	}

	/// <summary>
	/// 观战玩家
	/// </summary>
	private void onClickButton_WatchFight()
	{
        // Watching is refused while matching, or while the cached score race room lists more than
        // one role; a room with only one role passes.
        if (UserManager.Instance.RoomState == ROOM_STATE.RsMatching)
        {
            LogTipsManager.Instance.AddTipsContent("您正在匹配中，暂无法观战！");
            return;
        }
        if (UserManager.Instance.m_kScoreRaceRoomCache != null && UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList != null && UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count > 1)
        {
            LogTipsManager.Instance.AddTipsContent("您正在队伍中，暂无法观战！");
            return;
        }
        // The selected player is stored on UIFight before the watch request for their fight is
        // sent.
        UIFight.m_iPreferRolelogicID = m_kSelectedPlayerId;

        var session = NetHelper.GetGameServerSession();
        Client2GameServer_ReqEnterWatchFight_Sender reqEnterWatchFight = new Client2GameServer_ReqEnterWatchFight_Sender();
        reqEnterWatchFight.m_kMessage.FightLogicID = m_iOtherFightOrWatchLogicID;
        reqEnterWatchFight.Send(session);
    }

	/// <summary>
	/// 初始化按钮显示
	/// </summary>
	private void InitButton()
	{
		// Every button is hidden first and the switch shows only the ones for the type, so an
		// unlisted type leaves all hidden.
		m_kButton_KickTeam.gameObject.SetActive(false);
		m_kButton_AddFriend.gameObject.SetActive(false);
		m_kButton_LookDetails.gameObject.SetActive(false);
        m_kButton_WatchFight.gameObject.SetActive(false);
        switch (m_kMiniMenu_Type) 
		{
			case MiniMenu_Type.UI_Team:
			{
				// Kick is shown only to the room owner; onClickButton_KickTeam checks ownership
				// again.
				m_kButton_KickTeam.gameObject.SetActive(UserManager.Instance.IsRoomOwener);
				m_kButton_LookDetails.gameObject.SetActive(true);
				// Add Friend is shown when there is no relationship entry or the entry is not a
				// friend.
				if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(m_kSelectedPlayerId, out ST_ROLE_RELATIONSHIP_ITEM kRelationValue))
				{
					m_kButton_AddFriend.gameObject.SetActive(kRelationValue.CurrentType != RELATIONSHIP_TYPE.RtFriend);
				}
				else
				{
					m_kButton_AddFriend.gameObject.SetActive(true);
				}
				break;
			}
			case MiniMenu_Type.UI_Chat:
			{
				if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(m_kSelectedPlayerId, out ST_ROLE_RELATIONSHIP_ITEM kRelationValue))
				{
					m_kButton_AddFriend.gameObject.SetActive(kRelationValue.CurrentType != RELATIONSHIP_TYPE.RtFriend);
				}
				else
				{
					m_kButton_AddFriend.gameObject.SetActive(true);
				}
				m_kButton_LookDetails.gameObject.SetActive(true);
				// Watch appears only in chat mode with a nonzero fight ID.
				m_kButton_WatchFight.gameObject.SetActive(m_iOtherFightOrWatchLogicID != 0);
				break;
			}
			case MiniMenu_Type.UI_Rank:
			{
                m_kButton_LookDetails.gameObject.SetActive(true);
                break;
			}
			default:  break;
		}
	}

	private void onClickButton_KickTeam()
	{
        if (UserManager.Instance.IsRoomOwener)
        {
			var session = NetHelper.GetGameServerSession();
			Client2GameServer_ReqKickScoreRaceRoom_Sender reqKickScoreRaceRoom = new Client2GameServer_ReqKickScoreRaceRoom_Sender();
			reqKickScoreRaceRoom.m_kMessage.RoloID = m_kSelectedPlayerId;
			reqKickScoreRaceRoom.Send(session);
			// Closes right after sending, without waiting for a reply.
			End();
        }
	}

	private void onEventCallBack_RltLookRole(ST_LOOK_ROLE_INFO kMessage)
	{
		// The three reply values are passed together as one tuple parameter.
		UIManager.Instance.CreateUI<UIPlayerInformation>(UI_LAYOUT.Normal, (kMessage.RoleID, kMessage.RoleName, kMessage.DetailInfo));
        End();
	}
	
	private void onEventCallBack_RltSendPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage)
	{
		// Only add-friend results close the menu; any other private chat result is ignored.
		if (kMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend)
        {
			EventLib.Broadcast(UserAsset_Event.NormalHint, "发送好友申请成功");
			End();
        }
	}

	private void onClickButton_AddFriend()
	{
        var session = NetHelper.GetGameServerSession();
        Client2GameServer_ReqSendPrivateChatMessage_Sender req = new Client2GameServer_ReqSendPrivateChatMessage_Sender();
		req.m_kMessage.OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend;
		req.m_kMessage.ReceviedID = m_kSelectedPlayerId;
		req.m_kMessage.Content = "申请添加好友";

		req.Send(session);
	}

	private void onClickButton_LookDetails()
	{
        var session = NetHelper.GetGameServerSession();
        Client2GameServer_ReqLookRole_Sender req = new Client2GameServer_ReqLookRole_Sender();
		req.m_kMessage.RoleID = m_kSelectedPlayerId;

		req.Send(session);
	}


	public override void Update(float dt)
	{

	}	

    void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // 点击小窗口以外的区域时关闭
        if (clickui != null && clickui.Contains("UITips_Common_MiniMenu"))
        {
            return;
        }
        End();
    }

    public override void End()
    {
        // Each listener from Start is removed before base.End.
        m_kButton_WatchFight.onClick.RemoveListener(onClickButton_WatchFight);
        m_kButton_KickTeam.onClick.RemoveListener(onClickButton_KickTeam);
        m_kButton_LookDetails.onClick.RemoveListener(onClickButton_LookDetails);
        m_kButton_AddFriend.onClick.RemoveListener(onClickButton_AddFriend);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, onEventCallBack_RltSendPrivateChatMessage);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);
        base.End();
    }
}
