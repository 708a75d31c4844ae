using Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天条目: one message in the world or private chat list; the local player's own messages use
/// the right-hand layout.
/// </summary>
public class UISubMainChat_Item : UISubBase
{
    GameObject m_kParent;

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
        SetBaseInfo(bSelf, kMessage.SenderInfo?.RoleName, kMessage.Content);
    }

    public void SetBaseInfo(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage, long iFriendID)
    {
        bool bSelf = kMessage.SenderID == UserManager.Instance.RoleLogicID;
        string kName = bSelf ? UserManager.Instance.m_kUserAsset.m_kRoleName
            : UserManager.Instance.m_kChatAsset.GetCacheLookRole(iFriendID)?.RoleName;
        SetBaseInfo(bSelf, kName, kMessage.Content);
    }

    void SetBaseInfo(bool bSelf, string kName, string kContent)
    {
        m_kRcScript.Get("Left").SetActive(!bSelf);
        m_kRcScript.Get("Right").SetActive(bSelf);
        Transform kSide = m_kRcScript.Get(bSelf ? "Right" : "Left").transform;
        kSide.Find("Text_Name").GetComponent<Text>().text = kName;
        kSide.Find("Text_Content").GetComponent<Text>().text = kContent;
    }
}
