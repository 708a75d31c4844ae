using Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天条目: one message in the world or private chat list; the local player's own messages use
/// the right-hand layout. The message is shown as UILib.ReceveChangeMessage turns it (a recruit's
/// room as its join link, emojis); the join link opens the invitation with the sender as the room's
/// owner.
/// </summary>
public class UISubMainChat_Item : UISubBase
{
    GameObject m_kParent;
    ChatText m_kText_Content;
    long m_iSenderID;
    string m_kContent;

    public UISubMainChat_Item(GameObject kParent)
    {
        m_kParent = kParent;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kParent.transform, false);
    }

    public void SetBaseInfo(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        bool bSelf = kMessage.SenderInfo != null && kMessage.SenderInfo.RoleID == UserManager.Instance.RoleLogicID;
        SetBaseInfo(bSelf, kMessage.SenderInfo?.RoleID ?? 0, kMessage.SenderInfo?.RoleName, kMessage.Content);
    }

    public void SetBaseInfo(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage, long iFriendID)
    {
        bool bSelf = kMessage.SenderID == UserManager.Instance.RoleLogicID;
        string kName = bSelf ? UserManager.Instance.m_kUserAsset.m_kRoleName
            : UserManager.Instance.m_kChatAsset.GetCacheLookRole(iFriendID)?.RoleName;
        SetBaseInfo(bSelf, kMessage.SenderID, kName, kMessage.Content);
    }

    void SetBaseInfo(bool bSelf, long iSenderID, string kName, string kContent)
    {
        m_iSenderID = iSenderID;
        m_kRcScript.Get("Left").SetActive(!bSelf);
        m_kRcScript.Get("Right").SetActive(bSelf);
        Transform kSide = m_kRcScript.Get(bSelf ? "Right" : "Left").transform;
        kSide.Find("Text_Name").GetComponent<Text>().text = kName;
        m_kText_Content = kSide.Find("Text_Content").GetComponent<ChatText>();
        m_kText_Content.onGetSprite += onGetSprite;
        m_kText_Content.onHrefClick += onHrefClick;
        m_kContent = UILib.ReceveChangeMessage(kContent);
        m_kText_Content.text = m_kContent;
    }

    Sprite onGetSprite(string kName)
    {
        return UIManager.Instance.GetImageSprite(kName, "DynUI_ChatEmoji");
    }

    void onHrefClick(string kData)
    {
        UIManager.Instance.CreateUI<UISub_Common_AddMate>(UI_LAYOUT.Tip, m_iSenderID, m_kContent);
    }

    public override void End()
    {
        m_kText_Content.onGetSprite -= onGetSprite;
        m_kText_Content.onHrefClick -= onHrefClick;
        base.End();
    }
}
