/*
 * Confirmation dialog for removing a friend. Start expects the target role ID in p[0]. Confirm
 * sends a delete-friend private chat message to that role, and Cancel closes the dialog. The
 * dialog also closes when a delete-friend send result arrives, and End unhooks both buttons and
 * that event.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using Protocol;
using AutoGen;

public class UISubFriend_Confirm : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        // The cast unboxes, so p[0] must be a boxed long; a boxed int would throw
        // InvalidCastException.
        m_iRequstID = (long)p[0];

        m_kRcScript.Get("Button_Cancel").GetComponent<Button>().onClick.AddListener(onClickButton_Cancel);
        m_kRcScript.Get("Button_Confirm").GetComponent<Button>().onClick.AddListener(onClickButton_Confirm);

        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, onEventCallBack_RltSendPrivateChatMessage);
    }

    void onEventCallBack_RltSendPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kAgreeMessage)
    {
        // Any delete-friend result closes the dialog, because the receiver isn't compared with
        // m_iRequstID.
        if (kAgreeMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend)
        {
            End();
        }
    }

    void onClickButton_Cancel()
    {
        End();
    }

    void onClickButton_Confirm()
    {
        Client2GameServer_ReqSendPrivateChatMessage_Sender kSender = new Client2GameServer_ReqSendPrivateChatMessage_Sender()
        {
            m_kMessage = { OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend, Content = "你已将玩家移出好友列表", ReceviedID = m_iRequstID }
        };
        // The dialog stays open until that send result event arrives.
        kSender.Send(NetHelper.GetGameServerSession);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Cancel").GetComponent<Button>().onClick.RemoveListener(onClickButton_Cancel);
        m_kRcScript.Get("Button_Confirm").GetComponent<Button>().onClick.RemoveListener(onClickButton_Confirm);

        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, onEventCallBack_RltSendPrivateChatMessage);
        base.End();
    }

    private long m_iRequstID;
}
