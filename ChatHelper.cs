/*
 * Checks chat text before it is sent. It rejects empty or over-long text, and for the cross-server
 * and world channels it rejects roles below that channel's level limit. Each rejection broadcasts
 * a NormalHint event carrying the message and returns false.
 */
using Common;

/// <summary>
/// 聊天帮助类, 用于聊天相关功能
/// </summary>
public static class ChatHelper
{
    /// <summary>
    /// 跨服开放等级 
    /// </summary>
    public static int m_iCrossLimitLevel = 0;

    /// <summary>
    /// 世界开放等级
    /// </summary>
    public static int m_iWorldLimitLevel = 0;

    /// <summary>
    /// 最大字数长度
    /// </summary>
    public static int m_iMaxCharLength = 60;

    /// <summary>
    /// 检查发送内容合法性
    /// </summary>
    public static bool CheckSendChatContent(UserAsset kUserAsset, Protocol.CHAT_CHANNEL kChatChannle, string kContent)
    {
        // 检查文本长度
        if (kContent == "")
        {
            Common.EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "聊天信息不能为空"});
            return false;
        }

        // Length counts UTF-16 code units, so a character outside the basic plane uses two of the
        // 60.
        if (kContent.Length > m_iMaxCharLength)
        {
            Common.EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "聊天信息超过字数上限"});
            return false;
        }
        
        // Only the cross-server and world channels have level gates. With both limits at their
        // default of 0, any level passes.
        switch (kChatChannle)
        {
            case Protocol.CHAT_CHANNEL.CcCorss:
                if (kUserAsset.m_kRoleDetailedData.Level < m_iCrossLimitLevel)
                {
                    Common.EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "等级不足"});
                    return false;
                }
                break;

            case Protocol.CHAT_CHANNEL.CcWorld:
                if (kUserAsset.m_kRoleDetailedData.Level < m_iWorldLimitLevel)
                {
                    Common.EventLib.Broadcast(UserAsset_Event.NormalHint, new object[] { "等级不足"});
                    return false;
                }
                break;
        }

        return true;
    }
}
