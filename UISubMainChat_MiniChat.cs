/*
 * Keeps one Text filled with the newest world chat messages, one "name:content" line each, and
 * rebuilds it at Start and on every chat message notification; the button opens the chat screen.
 * End removes the listener and the button hookup that Start adds, so it only balances a Start that
 * has already run.
 */
using System.Collections.Generic;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 迷你聊天: the latest world chat lines on the main menu and the JiangHu screen; a click opens the
/// chat screen.
/// </summary>
public class UISubMainChat_MiniChat : UISubBase
{
    const int m_iMaxLineCount = 3;
    Text m_kText_Chat;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kParUi = (UIBase)p[0];
        m_kText_Chat = m_kRcScript.Get("Text_Chat").GetComponent<Text>();
        m_kRcScript.Get("Button_Chat").GetComponent<Button>().onClick.AddListener(() => UIManager.Instance.CreateSingleUI<UIMainChat>(UI_LAYOUT.Normal, 0L));
        EventLib.AddListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_NotifyChatMessage);
        Refresh();
    }

    public override void End()
    {
        EventLib.RemoveListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_NotifyChatMessage);
        m_kRcScript.Get("Button_Chat").GetComponent<Button>().onClick.RemoveAllListeners();
    }

    void onEventCallBack_NotifyChatMessage(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        Refresh();
    }

    void Refresh()
    {
        List<ST_CHAT_MESSAGE_ITEM> kList = UserManager.Instance.m_kChatAsset.GetChatMessage(CHAT_CHANNEL.CcWorld);
        List<string> kLines = new List<string>();
        // Starts at most three messages from the end and never below zero: five messages give
        // indices 2 to 4, and two give 0 and 1. A missing sender leaves the name before the colon
        // empty.
        for (int i = System.Math.Max(0, kList.Count - m_iMaxLineCount); i < kList.Count; i++)
            kLines.Add(string.Format("{0}:{1}", kList[i].SenderInfo?.RoleName, kList[i].Content));
        m_kText_Chat.text = string.Join("\n", kLines);
    }
}
