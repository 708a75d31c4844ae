using System;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 私聊好友条目: one friend of the private chat list: name, an unread mark, and the selection
/// highlight, of which one stands at a time.
/// </summary>
public class UISubMainChat_Private_FriendItem : UISubBase
{
    /// <summary> The highlight of the selected friend, null when none is. </summary>
    public static GameObject m_kImage_Selected;

    long m_iRoleID;
    Action<long> m_kOpenPrivateChat;
    GameObject m_kImage_Select;
    GameObject m_kImage_Unread;

    public UISubMainChat_Private_FriendItem(long iRoleID, Action<long> kOpenPrivateChat)
    {
        m_iRoleID = iRoleID;
        m_kOpenPrivateChat = kOpenPrivateChat;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);
        m_kImage_Select = m_kRcScript.Get("Image_Select");
        m_kImage_Select.SetActive(false);
        m_kImage_Unread = m_kRcScript.Get("Image_Unread");
        ST_LOOK_ROLE_INFO kRoleInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(m_iRoleID);
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = kRoleInfo != null ? kRoleInfo.RoleName : m_iRoleID.ToString();
        m_kRcScript.Get("Button_PrivateChat").GetComponent<Button>().onClick.AddListener(onClickButton_PrivateChat);
    }

    public void onClickButton_PrivateChat()
    {
        if (m_kImage_Selected != null)
            m_kImage_Selected.SetActive(false);
        m_kImage_Selected = m_kImage_Select;
        m_kImage_Selected.SetActive(true);
        SetUnreadMessage(false);
        m_kOpenPrivateChat?.Invoke(m_iRoleID);
    }

    public void SetUnreadMessage(bool bUnread)
    {
        m_kImage_Unread.SetActive(bUnread);
    }

    public void SetAsFirstSibling()
    {
        m_kUIObject.transform.SetAsFirstSibling();
    }
}
