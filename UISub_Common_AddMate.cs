/*
 * Popup for a team invitation. Start reads the room owner's role ID and the invite message, shows
 * the owner's name from the chat cache or else requests a role lookup, and listens for the
 * room-join result and for room-exit notices. Accepting while already in a room only sends an exit
 * request; the exit notice for the local role runs accept again, which then reads the room id from
 * the message's hyperlink and asks to join. Refusing sends a private chat reply to the owner; a
 * join result, refusing or returning closes the popup.
 */
using System;
using Protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using AutoGen;
using Common;

public class UISub_Common_AddMate : UIBase
{
    private long m_iRoomOwenerID;
    private string m_kMessgeStr;

    private Button m_kButton_Return;
    private Button m_kButton_Refuse;
    private Button m_kButton_Enter;
    private Text m_kText_Content;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a boxed long and p[1] a string, or these casts throw.
        m_iRoomOwenerID = (long)p[0];
        m_kMessgeStr = (string)p[1];
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        m_kButton_Refuse = m_kRcScript.Get("Button_Refuse").GetComponent<Button>();
        m_kButton_Refuse.onClick.AddListener(onClickButton_Refuse);
        m_kButton_Enter = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButton_Enter.onClick.AddListener(onClickButton_Enter);
        m_kText_Content = m_kRcScript.Get("Text_Content").GetComponent<Text>();

        EventLib.AddListener<Protocol.ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom, onEventCallback_RltJoinScoreRaceRoom);
        EventLib.AddListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);

        // On a cache miss only the lookup request goes out; Start sets no content text in that
        // case.
        ST_LOOK_ROLE_INFO st = UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iRoomOwenerID);
        if (st == null)
        {
            new Client2GameServer_ReqLookRole_Sender()
            {
                m_kMessage =
                        {
                            RoleID = m_iRoomOwenerID
                        }
            }.Send(NetHelper.GetGameServerSession);
        }
        else
        {
            m_kText_Content.text = "玩家 " + st.RoleName + " 邀请你加入他的队伍！";
        }
    }

    /// <summary>
    /// Reacts only to the exit of the local role and then runs accept again, so once the room ID no
    /// longer reads above zero that second pass sends the join request.
    /// </summary>
    private void onEventCallback_NotifyExitScoreRaceRoom(long id)
    {
        if (UserManager.Instance.RoleLogicID == id)
        {
            onClickButton_Enter();
        }
    }

    /// <summary>
    /// Any join result closes the popup; kRoomInfo is not read.
    /// </summary>
    private void onEventCallback_RltJoinScoreRaceRoom(Protocol.ST_SCORE_RACE_ROOM kRoomInfo)
    {
        Debug.Log("成功加入 匹配房間");
        End();
    }

    private void onClickButton_Return()
    {
        End();
    }

    /// <summary>
    /// Two steps: while m_iRoomID is above zero this call sends only an exit request, and the join
    /// happens in a later call.
    /// </summary>
    private void onClickButton_Enter()
    {
        if (UserManager.Instance.m_kUserAsset.m_iRoomID > 0)
        {
            new Client2GameServer_ReqExitScoreRaceRoom_Sender().Send(NetHelper.GetGameServerSession());
        }
        else
        {
            // TryParse leaves id at 0 when the "id" attribute is missing or not a number, and the
            // check below then sends nothing.
            Int32.TryParse(new ChatText.HyperlinkInfo(m_kMessgeStr).GetHrefAttribute("id"), out int id);
            if (id != 0)
            {
                new Client2GameServer_ReqJoinScoreRaceRoom_Sender()
                {
                    m_kMessage =
                    {
                        RoomID = id,
                    }
                }.Send(NetHelper.GetGameServerSession);
            }
        }
    }

    private void onClickButton_Refuse()
    {
        // The refusal reaches the owner as an ordinary private chat message before the popup
        // closes.
        new Client2GameServer_ReqSendPrivateChatMessage_Sender()
        {
            m_kMessage =
            {
                OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotChat,
                ReceviedID = m_iRoomOwenerID,
                Content = "玩家正忙，拒绝了你的邀请",
            }
        }.Send(NetHelper.GetGameServerSession);
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButton_Refuse.onClick.RemoveListener(onClickButton_Refuse);
        m_kButton_Enter.onClick.RemoveListener(onClickButton_Enter);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);

        EventLib.RemoveListener<Protocol.ST_SCORE_RACE_ROOM>(GameManager_Event.RltJoinScoreRaceRoom, onEventCallback_RltJoinScoreRaceRoom);
        EventLib.RemoveListener<long>(GameManager_Event.NotifyExitScoreRaceRoom, onEventCallback_NotifyExitScoreRaceRoom);
        base.End();
    }
}
