/*
 * Keeps per-contact private chat state in RelationShipItemMap, keyed by the other role's id.
 * TryGetRelationShipItem is the single lookup and creates a stranger entry when none exists, so
 * receiving, sending and reading always work on an entry. Received and sent messages update the
 * contact's type, unread count and history according to OpearType, with the history capped at 20.
 * RelationShipHelper_Event holds event name strings.
 */
using Common;
using Protocol;
using System.Collections.Generic;

/// <summary>
/// Event name constants; each value equals its field name.
/// </summary>
public static class RelationShipHelper_Event
{
    /// <summary>
    /// 发送私聊结果
    /// </summary>
    public static string RltSendPrivateChatMessage = "RltSendPrivateChatMessage";

    /// <summary>
    /// 查看角色
    /// </summary>
    public static string RltLookRole = "RltLookRole";

    /// <summary>
    /// 搜索角色
    /// </summary>
    public static string RltSearchRole = "RltSearchRole";

    /// <summary>
    /// 读取私聊
    /// </summary>
    public static string RltReadPrivateChatMessage = "RltReadPrivateChatMessage";

    /// <summary>
    /// 推荐好友
    /// </summary>
    public static string RltRecommendole = "RltRecommendole";

    /// <summary>
    /// 通知新的私聊信息
    /// </summary>
    public static string NotifyPrivateChatMessage = "NotifyPrivateChatMessage";

    /// <summary>
    /// 通知朋友关系状态
    /// </summary>
    public static string NotifyFriendOnlineState = "NotifyFriendOnlineState";

    public static string NotifyFriendFightState = "NotifyFriendFightState";
    public static string NotifyFriendRoleInfoChange = "NotifyFriendRoleInfoChange";
}

public static class RelationShipHelper
{
    /// <summary>
    /// 最低发送等级
    /// </summary>
    public static int m_iLimitLevel = 5;


    /// <summary>
    /// Checked with Length: 60 characters pass and 61 are rejected.
    /// </summary>
    public static int m_iMaxCharLength = 60;

    /// <summary>
    /// 检测私聊内容
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="kContent"></param>
    public static bool CheckSendPrivateChatContent(UserAsset kUserAsset, string kContent)
    {
        // Failures broadcast a NormalHint event with the text to show and return false.
        if (kContent == "")
        {
            EventLib.Broadcast(UserAsset_Event.NormalHint, "聊天信息不能为空");
            return false;
        }

        if (kContent.Length > m_iMaxCharLength)
        {
            EventLib.Broadcast(UserAsset_Event.NormalHint, "聊天信息超过字数上限");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Always returns true. A missing id gets a new entry with no unread messages and the stranger
    /// type, added to the map, so later calls find it.
    /// </summary>
    public static bool TryGetRelationShipItem(UserAsset kUserAsset, long iLogicID, out ST_ROLE_RELATIONSHIP_ITEM kOutRelationShipItem)
    {
        if (kUserAsset.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(iLogicID, out kOutRelationShipItem))
            return true;

        kOutRelationShipItem = new ST_ROLE_RELATIONSHIP_ITEM();
        kOutRelationShipItem.MessageUnreadCount = 0;
        kOutRelationShipItem.CurrentType = RELATIONSHIP_TYPE.RtStranger;
        kUserAsset.m_kRoleDetailedData.RelationShipItemMap.Add(iLogicID, kOutRelationShipItem);
        return true;
    }
    /// <summary>
    /// 接收私聊记录
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="kChatMessage"></param>
    public static bool ReceviedPrivateChat(UserAsset kUserAsset,
    ST_PRIVATE_CHAT_MESSAGE_ITEM kChatMessage)
    {
        ST_ROLE_RELATIONSHIP_ITEM kRelationShipItem;
        TryGetRelationShipItem(kUserAsset, kChatMessage.SenderID, out kRelationShipItem);

        switch (kChatMessage.OpearType)
        {
            case PRIVATE_CHAT_OPEAR_TYPE.PcotChat:
                {
                    // Chat from a stranger is ignored: it is neither counted as unread nor stored.
                    if (kRelationShipItem.CurrentType == RELATIONSHIP_TYPE.RtStranger)
                    {
                        return true;
                    }

                    kRelationShipItem.MessageUnreadCount++;
                    break;
                }
            case PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend:
                {
                    // A friend request clears earlier history and then becomes its only entry.
                    kRelationShipItem.ContentList.Clear();
                    break;
                }
            case PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend:
                {
                    kRelationShipItem.CurrentType = RELATIONSHIP_TYPE.RtFriend;
                    break;
                }

            case PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend:
                {
                    // Removal drops the whole entry, including history and unread count. Nothing
                    // is stored, and the next lookup recreates a stranger entry.
                    kRelationShipItem.CurrentType = RELATIONSHIP_TYPE.RtStranger;
                    kUserAsset.m_kRoleDetailedData.RelationShipItemMap.Remove(kChatMessage.SenderID);
                    return true;
                }
        }

        // Any other type, including ones not listed, is stored. Adding the 21st entry removes the
        // oldest at index 0, leaving 20.
        kRelationShipItem.ContentList.Add(kChatMessage);
        if (kRelationShipItem.ContentList.Count > m_iMaxPrivateContentCount)
        {
            kRelationShipItem.ContentList.RemoveAt(0);
        }

        return true;
    }

    /// <summary>
    /// 最大缓存私聊记录
    /// </summary>
    static int m_iMaxPrivateContentCount = 20;

    /// <summary>
    /// 发送私聊内容
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="kChatMessage"></param>
    public static bool SendPrivateChatContent(UserAsset kUserAsset, ST_PRIVATE_CHAT_MESSAGE_ITEM kChatMessage)
    {
        ST_ROLE_RELATIONSHIP_ITEM kRelationShipItem;
        // Same handling as ReceviedPrivateChat, keyed by the receiver, with two differences. Sent
        // messages never raise the unread count, and a chat to a stranger is kept with its Content
        // replaced by a fixed notice.
        TryGetRelationShipItem(kUserAsset, kChatMessage.ReceviedID, out kRelationShipItem);

        switch (kChatMessage.OpearType)
        {
            case PRIVATE_CHAT_OPEAR_TYPE.PcotChat:
                {
                    if (kRelationShipItem.CurrentType == RELATIONSHIP_TYPE.RtStranger)
                    {
                        kChatMessage.Content = "我们还不是好友";
                    }
                    break;
                }
            case PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend:
                {
                    kRelationShipItem.ContentList.Clear();
                    break;
                }
            case PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend:
                {
                    kRelationShipItem.CurrentType = RELATIONSHIP_TYPE.RtFriend;
                    break;
                }

            case PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend:
                {
                    kRelationShipItem.CurrentType = RELATIONSHIP_TYPE.RtStranger;
                    kUserAsset.m_kRoleDetailedData.RelationShipItemMap.Remove(kChatMessage.ReceviedID);
                    return true;
                }
        }

        kRelationShipItem.ContentList.Add(kChatMessage);
        if (kRelationShipItem.ContentList.Count > m_iMaxPrivateContentCount)
        {
            kRelationShipItem.ContentList.RemoveAt(0);
        }

        return true;
    }

    /// <summary>
    /// 读取私聊信息
    /// 清空未读信息
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iTargetID"></param>
    public static bool TryReadPrivateChat(UserAsset kUserAsset, long iTargetID)
    {
        ST_ROLE_RELATIONSHIP_ITEM kRelationShipItem;
        // The lookup always succeeds and creates an entry if needed, so reading an unknown id adds
        // a stranger entry with zero unread.
        if (!TryGetRelationShipItem(kUserAsset, iTargetID, out kRelationShipItem))
        {
            return false;
        }

        kRelationShipItem.MessageUnreadCount = 0;
        return true;
    }
}
