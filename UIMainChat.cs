/*
 * Runs the main chat window: a row of channel tabs switches between one shared message panel for
 * the public channels and a friend-list-plus-conversation panel for private chat. Start binds the
 * widgets, subscribes to chat events and calls SelectChatChannel, which fills either the public
 * list from the chat asset or the friend list through RefreshFriendChat. Picking a friend calls
 * ActionOpenPrivateChat, which rebuilds the conversation from that friend's stored relationship
 * content. Incoming events add single items, and the view follows new messages only when it is
 * already near the bottom. All message items go into one list, so every view switch ends and
 * rebuilds it, and End releases every listener and pooled object.
 */
using AutoGen;
using Common;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIMainChat : UIBase
{
    /// <summary>
    /// Backed by a static field, so the last chosen channel outlives End and is selected again by
    /// the next window's Start.
    /// </summary>
    public static Protocol.CHAT_CHANNEL _SelectChannel {
        get {
            return m_kSelectChannel;
        }
        set {
            m_kSelectChannel = value;
        }
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a boxed long: the friend to open, or 0 for none.
        this.m_iSelectFriendID = (long)p[0];
        this.m_kPanel_Details = this.m_kRcScript.Get("Panel_Details");
        this.m_kButton_ColseDetails = this.m_kRcScript.Get("Button_ColseDetails").GetComponent<Button>();
        this.m_kButton_ColseDetails.onClick.AddListener(new UnityAction(this.onClickButton_DisplayDetails));
        this.m_kButton_SendMessage = this.m_kRcScript.Get("Button_SendMessage").GetComponent<Button>();
        this.m_kButton_SendMessage.onClick.AddListener(new UnityAction(this.onClickButton_SendMessage));
        this.m_kButton_TeamRecruit = this.m_kRcScript.Get("Button_TeamRecruit").GetComponent<Button>();
        this.m_kButton_TeamRecruit.onClick.AddListener(new UnityAction(this.onClickButton_TeamRecruit));
        // The recruit button appears only while the game state is GameStateMain.
        this.m_kButton_TeamRecruit.gameObject.SetActive(GameManager.Instance.m_kGameState is GameStateMain);
        this.m_kButton_Voice = this.m_kRcScript.Get("Button_Voice").GetComponent<Button>();
        this.m_kScrollView_Emoji = this.m_kRcScript.Get("ScrollView_Emoji");
        this.m_kScrollView_Emoji.SetActive(false);
        this.m_kButton_Emoji = this.m_kRcScript.Get("Button_Emoji").GetComponent<Button>();
        this.m_kButton_Emoji.onClick.AddListener(delegate() {
            this.m_kScrollView_Emoji.SetActive(!this.m_kScrollView_Emoji.activeSelf);
        });
        this.m_kChatContent_World = this.m_kRcScript.Get("Content_WorldChat");
        this.m_kScrollView_WorldChat = this.m_kRcScript.Get("ScrollView_WorldChat").GetComponent<ScrollRect>();
        this.m_kScrollView_PrivateChat = this.m_kRcScript.Get("ScrollView_PrivateChat").GetComponent<ScrollRect>();
        this.m_kChatContent_FriendItem = this.m_kRcScript.Get("Content_FriendItem");
        this.m_kChatContent_PrivateChat = this.m_kRcScript.Get("Content_PrivateChat");
        this.m_kInputField_ChatContent = this.m_kRcScript.Get("InputField_ChatContent").GetComponent<InputField>();
        this.m_kInputField_ChatContent.text = "";
        this.m_kInputField_ChatContent.onValueChanged.AddListener(new UnityAction<string>(this.OnValueChanged_InputField_ChatContent));
        this.m_kInputField_Placeholder = this.m_kRcScript.Get("InputField_Placeholder").GetComponent<Text>();
        this.m_kButton_Cross = this.m_kRcScript.Get("Button_Cross");
        this.m_kButton_Friend = this.m_kRcScript.Get("Button_Friend");
        this.m_kButton_World = this.m_kRcScript.Get("Button_World");
        this.m_kButton_Faction = this.m_kRcScript.Get("Button_Faction");
        this.m_kButton_Team = this.m_kRcScript.Get("Button_Team");
        this.m_kButton_Battle = this.m_kRcScript.Get("Button_Battle");
        this.m_kButton_Faction.SetActive(false);
        // The team tab shows only with a room ID above 0, and the battle tab only while fighting
        // or watching a fight.
        this.m_kButton_Team.SetActive(UserManager.Instance.m_kUserAsset.m_iRoomID > 0L);
        this.m_kButton_Battle.SetActive(UserManager.Instance.m_kUserAsset.InFightLogicId != 0L || UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID != 0L);
        // This order matters: index i maps to channel value i + 2, so the world tab is value 2,
        // the friend tab 3, and so on up to the battle tab at 6.
        this.m_kSelectList.Add(this.m_kButton_World);
        this.m_kSelectList.Add(this.m_kButton_Friend);
        this.m_kSelectList.Add(this.m_kButton_Faction);
        this.m_kSelectList.Add(this.m_kButton_Team);
        this.m_kSelectList.Add(this.m_kButton_Battle);

        for (int i = 0; i < m_kSelectList.Count; i++)
        {
            // Copied into a per-iteration local so each tab's delegate keeps its own channel.
            CHAT_CHANNEL iSelectChannel = (CHAT_CHANNEL)(i + 2);
            m_kSelectList[i].GetComponent<Button>().onClick.AddListener(delegate () {
                onClickButton_SelectChannel(iSelectChannel);
            });
        }

        // MapField is a class, so this holds the same map instance as the user asset, and later
        // changes to relationships show up here.
        m_kRelationShipItemMap = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap;
        EventLib.AddListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, new Action<ST_CHAT_MESSAGE_ITEM>(this.onEventCallBack_RltNotifyChatMessage));
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, new Action<ST_PRIVATE_CHAT_MESSAGE_ITEM>(this.onEventCallBack_RltSendPrivateChatMessage));
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage, new Action<ST_PRIVATE_CHAT_MESSAGE_ITEM>(this.onEventCallBack_NotifyPrivateChatMessage));
        // The friend tab's mark is always enabled and shows the unread private-chat count.
        AssetDirtyManager.Instance.AddListener_DirtyMark(this.m_kButton_Friend, () => new ValueTuple<bool, int>(true, AssetDirtyManager.Instance.m_iUnreadPrivateChat));
        if (this.m_iSelectFriendID != 0L)
        {
            // Captured in a local because SelectChatChannel below may run RefreshFriendChat, which
            // resets m_iSelectFriendID to 0 before the delayed call runs.
            long iFriendID = this.m_iSelectFriendID;
            // Deferred until after a fixed update, so the friend list built by SelectChatChannel
            // exists first. If the friend has no item (a non-friend channel is selected, or the
            // friend is past the 10-item cap), one is created here and added to the dictionary.
            UtilsLib.InvokeDelay(delegate () {
                UISubMainChat_Private_FriendItem uisubMainChat_Private_FriendItem;
                if (!this.m_kUISubChatFriendItemDic.TryGetValue(iFriendID, out uisubMainChat_Private_FriendItem))
                {
                    Debug.Log("默认选择好友 失敗");
                    uisubMainChat_Private_FriendItem = new UISubMainChat_Private_FriendItem(iFriendID, new Action<long>(this.ActionOpenPrivateChat));
                    uisubMainChat_Private_FriendItem.Creator("UISubMainChat_Private_FriendItem");
                    uisubMainChat_Private_FriendItem.Start(new object[]
                    {
            this.m_kChatContent_FriendItem
                    });
                    this.m_kUISubChatFriendItemDic.Add(iFriendID, uisubMainChat_Private_FriendItem);
                    uisubMainChat_Private_FriendItem.onClickButton_PrivateChat();
                    uisubMainChat_Private_FriendItem.SetAsFirstSibling();
                    return;
                }
                uisubMainChat_Private_FriendItem.onClickButton_PrivateChat();
                uisubMainChat_Private_FriendItem.SetAsFirstSibling();
                return;
            }, new WaitForFixedUpdate());
        }
        this.InitChatEmoji();
        this.SelectChatChannel(_SelectChannel);
    }

    void onClickButton_TeamRecruit()
    {
        UIManager.Instance.CreateUI<UISubMainChat_RecruitTeam>(UI_LAYOUT.Top, new object[0]);
    }

    /// <summary>
    /// Caps input at ChatHelper.m_iMaxCharLength. Assigning the shortened text raises this handler
    /// again, and that second call updates the counter.
    /// </summary>
    void OnValueChanged_InputField_ChatContent(string arg0)
    {
        if (arg0.Length > ChatHelper.m_iMaxCharLength)
        {
            m_kInputField_ChatContent.text = arg0.Substring(0, ChatHelper.m_iMaxCharLength);
            return;
        }
        // The placeholder shows a length counter, e.g. 12 characters with a maximum of 50 gives
        // "12/50".
        m_kInputField_Placeholder.text = string.Format("{0}/{1}", arg0.Length, ChatHelper.m_iMaxCharLength);
    }

    /// <summary>
    /// Recycles any earlier emoji buttons first, so calling this again replaces the set instead of
    /// adding to it. It then fetches one pooled button per config entry under Content_ChatEmoji.
    /// </summary>
    void InitChatEmoji()
    {
        for (int i = 0; i < m_kUISubEmojiList.Count; i++)
        {
            m_kUISubEmojiList[i].GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kUISubEmojiList[i]);
        }
        m_kUISubEmojiList.Clear();

        foreach (var it in Config_ChatEmoji.Instance.m_kAllObject)
        {
            GameObject kobject = ObjectPool.Instance.Fetch("UISubMainChat_Emoji", "uiprefab");
            kobject.transform.SetParent(this.m_kRcScript.Get("Content_ChatEmoji").transform, false);
            // it is a fresh variable on each foreach pass, so each button adds its own emoji.
            kobject.GetComponent<Button>().onClick.AddListener(delegate () {
                onClickButton_AddEmoji(it.Value);
            });

            Sprite sprite = UIManager.Instance.GetImageSprite(it.Value.kAssetName, "DynUI_ChatEmoji");

            kobject.GetComponent<Image>().sprite = sprite;

            m_kUISubEmojiList.Add(kobject);
        }
    }

    void onClickButton_AddEmoji(Config_ChatEmoji_Object kobject)
    {
        // Emojis travel as text codes, e.g. ID 5 appends "[#5]". This goes through OnValueChanged,
        // so the length cap applies to the codes too.
        m_kInputField_ChatContent.text += string.Format("[#{0}]", kobject.iID);
        m_kScrollView_Emoji.SetActive(false);
    }

    /// <summary>
    /// Only messages for the selected channel are shown. Below 0.1 means the view is at or near the
    /// bottom, so it adds the item and tweens down to the newest. Otherwise it adds without
    /// scrolling, leaving a reader of older messages in place.
    /// </summary>
    void onEventCallBack_RltNotifyChatMessage(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        if (kMessage.Channel == _SelectChannel)
        {
            if (m_kScrollView_WorldChat.verticalNormalizedPosition < 0.1f)
            {
                AddChatItem(kMessage);

                // DOKill(false) stops a running scroll tween without jumping to its end, so tweens
                // don't stack when messages arrive quickly.
                this.m_kScrollView_WorldChat.DOKill(false);
                this.m_kScrollView_WorldChat.DOVerticalNormalizedPos(0f, 0.5f, false);
            }
            else
            {
                AddChatItem(kMessage);
            }
        }

    }

    void onEventCallBack_NotifyPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage)
    {
        //通知聊天消息
        if (kMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotChat)
        {
            // Private chat notices are ignored on other channels, since the friend list only
            // exists while the friend tab is open.
            if(CHAT_CHANNEL.CcFriend != _SelectChannel)
            {
                return;
            }

            UISubMainChat_Private_FriendItem uichatitem;
            // A sender with no item gets one. This path does not check m_iMaxChatFriendItemCount,
            // so the list can grow past 10.
            if (!m_kUISubChatFriendItemDic.TryGetValue(kMessage.SenderID, out uichatitem))
            {
                uichatitem = new UISubMainChat_Private_FriendItem(kMessage.SenderID, ActionOpenPrivateChat);
                uichatitem.Creator("UISubMainChat_Private_FriendItem");
                uichatitem.Start(m_kChatContent_FriendItem);

                m_kUISubChatFriendItemDic.Add(kMessage.SenderID, uichatitem);
            }

            uichatitem.SetAsFirstSibling();

            // Messages from the open conversation are added and marked read on the server at once.
            // Those from other friends only set the item's unread mark.
            if (kMessage.SenderID == m_iSelectFriendID)
            {

                //刷新私聊界面
                if (m_kScrollView_PrivateChat.verticalNormalizedPosition < 0.1f)
                {
                    AddPrivateChatItem(kMessage);

                    this.m_kScrollView_PrivateChat.DOKill(false);
                    this.m_kScrollView_PrivateChat.DOVerticalNormalizedPos(0f, 0.5f, false);
                }
                else
                {
                    AddPrivateChatItem(kMessage);
                }

                //请求已读取消息
                Client2GameServer_ReqReadPrivateChatMessage_Sender request = new Client2GameServer_ReqReadPrivateChatMessage_Sender();
                request.m_kMessage.TargetID = m_iSelectFriendID;
                request.Send(NetHelper.GetGameServerSession);
            }
            else
            {
                uichatitem.SetUnreadMessage(true);
            }
        }

        // When the deleted friend's conversation is open, the whole list is rebuilt, which also
        // clears the selection. Otherwise only that friend's item is ended and removed.
        if (kMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend)
        {
            if (m_kUISubChatFriendItemDic.ContainsKey(kMessage.SenderID))
            {
                if (kMessage.SenderID == m_iSelectFriendID)
                {
                    RefreshFriendChat();
                }
                else
                {
                    m_kUISubChatFriendItemDic[kMessage.SenderID].End();
                    m_kUISubChatFriendItemDic.Remove(kMessage.SenderID);
                }
            }
        }

    }

    /// <summary>
    /// Items are appended under the private content and tracked in the same list as public items,
    /// so switching views ends them too.
    /// </summary>
    void AddPrivateChatItem(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage)
    {
        UISubMainChat_Item uiChatItem = new UISubMainChat_Item(m_kChatContent_PrivateChat);
        uiChatItem.Creator("UISubMainChat_Item");
        uiChatItem.Start();
        uiChatItem.SetBaseInfo(kMessage, m_iSelectFriendID);

        m_kUISubChatItemList.Add(uiChatItem);
    }

    void AddChatItem(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        UISubMainChat_Item uiChatItem = new UISubMainChat_Item(m_kChatContent_World);
        uiChatItem.Creator("UISubMainChat_Item");
        uiChatItem.Start();
        uiChatItem.SetBaseInfo(kMessage);

        m_kUISubChatItemList.Add(uiChatItem);
    }


    /// <summary>
    /// Echo of a private message sent by this client or received. The receiver must already have an
    /// item in the dictionary when the sender is the local role, because the indexer is used
    /// directly.
    /// </summary>
    void onEventCallBack_RltSendPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessage)
    {
        //发送消息 通知
        if (kMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotChat)
        {
            if (kMessage.SenderID == UserManager.Instance.RoleLogicID)
            {
                m_kUISubChatFriendItemDic[kMessage.ReceviedID].SetAsFirstSibling();

                Debug.Log("消息发送成功 :" + kMessage.Content);
            }
            

            // Only messages in the open conversation are drawn. For others, only the list order
            // changes.
            if (m_iSelectFriendID != kMessage.ReceviedID)
            {
                return;
            }

            //自己发的消息
            if (m_kScrollView_PrivateChat.verticalNormalizedPosition < 0.1f)
            {
                AddPrivateChatItem(kMessage);

                this.m_kScrollView_PrivateChat.DOKill(false);
                this.m_kScrollView_PrivateChat.DOVerticalNormalizedPos(0f, 0.5f, false);
            }
            else
            {
                AddPrivateChatItem(kMessage);
            }
        }
    }

    /// <summary>
    /// The close-details button shuts the whole chat window.
    /// </summary>
    void onClickButton_DisplayDetails()
    {
        this.End();
    }

    void onClickButton_SendMessage()
    {
        string strContent = m_kInputField_ChatContent.text;
        // The emoji panel closes on every send attempt, even with empty input.
        m_kScrollView_Emoji.SetActive(false);
        if (string.IsNullOrEmpty(strContent))
        {
            return;
        }

        // Checks against the channel's sending rules come before masking. If this check or any
        // later guard fails, the method returns and the typed text stays.
        if (!ChatHelper.CheckSendChatContent(UserManager.Instance.m_kUserAsset, _SelectChannel, strContent))
        {
            return;
        }

        // Masked words are replaced before either request is built, so both channels send the
        // converted text.
        strContent = MaskedWordHelper.ConversionMaskedWord(strContent);

        if (CHAT_CHANNEL.CcFriend == _SelectChannel)
        {

            ST_ROLE_RELATIONSHIP_ITEM refRelation;
            // Private sends need a selected role in the relationship map that is currently a
            // friend. With no selection (ID 0) the tip is shown, and a non-friend is refused
            // silently.
            if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(m_iSelectFriendID, out refRelation))
            {

                LogTipsManager.Instance.AddTipsContent("需要先选择一名好友!");

                return;
            }

            if (refRelation.CurrentType != RELATIONSHIP_TYPE.RtFriend)
            {
                return;
            }

            //发送消息给服务器
            Client2GameServer_ReqSendPrivateChatMessage_Sender request = new Client2GameServer_ReqSendPrivateChatMessage_Sender();

            request.m_kMessage.OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotChat;
            request.m_kMessage.ReceviedID = m_iSelectFriendID;
            request.m_kMessage.Content = strContent;

            request.Send(NetHelper.GetGameServerSession);
        }
        else
        {
            //发送消息给服务器
            Client2GameServer_ReqSendChatMessage_Sender request = new Client2GameServer_ReqSendChatMessage_Sender();

            request.m_kMessage.Channel = _SelectChannel;
            request.m_kMessage.Content = strContent;

            request.Send(NetHelper.GetGameServerSession);
        }

        // The input is cleared only after a request has been sent.
        m_kInputField_ChatContent.text = "";   //重置输入框
    }

    /// <summary>
    /// Callback given to each friend item. It does nothing for an unknown role or for the
    /// conversation already open, so a repeated click does not rebuild the view.
    /// </summary>
    void ActionOpenPrivateChat(long iRoleID)
    {
        if (!m_kRelationShipItemMap.ContainsKey(iRoleID))
        {
            Debug.Log("ActionOpenPrivateChat 未找到相应数据" + iRoleID);
            return;
        }

        if( m_iSelectFriendID == iRoleID)
        {
            return;
        }

        m_iSelectFriendID = iRoleID;

        this.m_kScrollView_PrivateChat.gameObject.SetActive(true);

        ST_ROLE_RELATIONSHIP_ITEM kRelationShipItem = m_kRelationShipItemMap[iRoleID];

        m_kPrivateContentList.Clear();

        for (int i = 0; i < kRelationShipItem.ContentList.Count; i++)
        {
            // A record belonging to another role is logged as an error but still processed.
            if ((kRelationShipItem.ContentList[i].SenderID != iRoleID) && (kRelationShipItem.ContentList[i].ReceviedID != iRoleID))
            {
                Debug.LogError("数据不匹配！");
            }

            // Only chat records are drawn. Other operation types, such as friend deletion, stay
            // out of the conversation.
            if(kRelationShipItem.ContentList[i].OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotChat)
            {
                m_kPrivateContentList.Add(kRelationShipItem.ContentList[i]);
            }
        }

        //请求已读取消息
        if (kRelationShipItem.MessageUnreadCount > 0)
        {
            Client2GameServer_ReqReadPrivateChatMessage_Sender request = new Client2GameServer_ReqReadPrivateChatMessage_Sender();
            request.m_kMessage.TargetID = iRoleID;
            request.Send(NetHelper.GetGameServerSession);
        }

        // Ends every shown item, public or private, before the selected conversation is redrawn.
        foreach (var it in m_kUISubChatItemList)
        {
            it.End();
        }
        m_kUISubChatItemList.Clear();

        for (int i = 0; i < m_kPrivateContentList.Count; i++)
        {
            AddPrivateChatItem(m_kPrivateContentList[i]);
        }

        // Up to 6 messages are pinned to the top and the view sits at 1 (top). With 7 or more, the
        // pivot moves to the bottom and the view sits at 0, showing the newest.
        this.m_kChatContent_PrivateChat.GetComponent<RectTransform>().pivot = ((m_kPrivateContentList.Count > 6) ? new Vector2(0f, 0f) : new Vector2(0f, 1f));
        this.m_kScrollView_PrivateChat.verticalNormalizedPosition = (float)((m_kPrivateContentList.Count > 6) ? 0 : 1);
    }

    void onClickButton_SelectChannel(CHAT_CHANNEL iSelectChannel)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        this.SelectChatChannel(iSelectChannel);
    }

    /// <summary>
    /// Sets the shared channel, lights the check mark (first child) on the matching tab, then shows
    /// either the private panel or the public panel. Every non-friend channel shares the public
    /// panel.
    /// </summary>
    void SelectChatChannel(CHAT_CHANNEL iSelectChannel)
    {
        UIMainChat._SelectChannel = iSelectChannel;

        for (int i = 0; i < this.m_kSelectList.Count; i++)
        {
            CHAT_CHANNEL chat_CHANNEL = (CHAT_CHANNEL)(i + 2);
            this.m_kSelectList[i].transform.GetChild(0).gameObject.SetActive(UIMainChat._SelectChannel == chat_CHANNEL);
        }

        this.m_kRcScript.Get("Panel_WorldChat").SetActive(!(UIMainChat._SelectChannel == CHAT_CHANNEL.CcFriend));
        this.m_kRcScript.Get("Panel_PrivateChat").SetActive(UIMainChat._SelectChannel == CHAT_CHANNEL.CcFriend);

        if (UIMainChat._SelectChannel == CHAT_CHANNEL.CcFriend)
        {
            this.RefreshFriendChat();

        }
        else
        {
            foreach (var it in m_kUISubChatItemList)
            {
                it.End();
            }
            m_kUISubChatItemList.Clear();

            // Public history is read from the chat asset for the selected channel each time. The
            // item list was emptied first, so only this channel is drawn.
            List<ST_CHAT_MESSAGE_ITEM> chatMessage = UserManager.Instance.m_kChatAsset.GetChatMessage(UIMainChat._SelectChannel);
            for (int j = 0; j < chatMessage.Count; j++)
            {
                this.AddChatItem(chatMessage[j]);
            }
            // Same rule as the private view: more than 6 messages anchor to the bottom, and the
            // view starts at the newest.
            this.m_kChatContent_World.GetComponent<RectTransform>().pivot = ((chatMessage.Count > 6) ? new Vector2(0f, 0f) : new Vector2(0f, 1f));
            this.m_kScrollView_WorldChat.verticalNormalizedPosition = (float)((chatMessage.Count > 6) ? 0 : 1);
        }
    }

    /// <summary>
    /// Rebuilds the friend list from scratch. It also clears the selected friend, hides the
    /// conversation and resets the shared selection image, so after this no conversation is open.
    /// </summary>
    void RefreshFriendChat()
    {
        foreach (var it in m_kUISubChatFriendItemDic)
        {
            it.Value.End();
        }
        m_kUISubChatFriendItemDic.Clear();

        this.m_kRcScript.Get("Text_FriendCount").GetComponent<Text>().text = "好友列表";

        // Sort key, highest first: the time of the last message, then 1 for friends with no
        // messages, then 0 for strangers. For example, a friend with a message at tick 500 comes
        // before one with an empty history.
        var kRelationShipSortList = m_kRelationShipItemMap.OrderByDescending((p) => {
            if (p.Value.CurrentType == RELATIONSHIP_TYPE.RtStranger)
            {
                //为陌生人
                return 0L;
            }
            return p.Value.ContentList.Count == 0 ? 1L : p.Value.ContentList[p.Value.ContentList.Count - 1].TimeTick;
        }).ToDictionary(o => o.Key, p => p.Value);

        //清空当前ID
        m_iSelectFriendID = 0;
        this.m_kScrollView_PrivateChat.gameObject.SetActive(false);
        UISubMainChat_Private_FriendItem.m_kImage_Selected = null;
        //排除 非好友
        foreach (var it in kRelationShipSortList)
        {
            // Only friends get items, and at most m_iMaxChatFriendItemCount of them. The sort puts
            // the most recently active first, so those are the ones kept.
            if (it.Value.CurrentType == RELATIONSHIP_TYPE.RtFriend)
            {
                if (m_kUISubChatFriendItemDic.Count >= m_iMaxChatFriendItemCount)
                {
                    break;
                }

                UISubMainChat_Private_FriendItem sub = new UISubMainChat_Private_FriendItem(it.Key, ActionOpenPrivateChat);
                sub.Creator("UISubMainChat_Private_FriendItem");
                sub.Start(m_kChatContent_FriendItem);
                //设置私聊条目未读消息
                sub.SetUnreadMessage(it.Value.MessageUnreadCount > 0);

                m_kUISubChatFriendItemDic.Add(it.Key, sub);
            }
        }

        m_kScrollView_PrivateChat.verticalNormalizedPosition = 0;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Undoes everything Start and the views set up: event and dirty-mark listeners, button
    /// handlers, message items, pooled emoji buttons and friend items, in that order, before
    /// base.End. The static channel is not reset.
    /// </summary>
    public override void End()
    {
        // A new delegate with the same target and method is equal to the one added in Start, so
        // these calls name the same handlers.
        EventLib.RemoveListener<ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, new Action<ST_CHAT_MESSAGE_ITEM>(this.onEventCallBack_RltNotifyChatMessage));
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, new Action<ST_PRIVATE_CHAT_MESSAGE_ITEM>(this.onEventCallBack_RltSendPrivateChatMessage));
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage, new Action<ST_PRIVATE_CHAT_MESSAGE_ITEM>(this.onEventCallBack_NotifyPrivateChatMessage));
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(this.m_kButton_Friend);
        m_kInputField_ChatContent.onValueChanged.RemoveListener(new UnityAction<string>(this.OnValueChanged_InputField_ChatContent));

        this.m_kButton_TeamRecruit.onClick.RemoveListener(new UnityAction(this.onClickButton_TeamRecruit));

        this.m_kButton_ColseDetails.onClick.RemoveAllListeners();
        this.m_kButton_SendMessage.onClick.RemoveListener(new UnityAction(this.onClickButton_SendMessage));
        this.m_kButton_Emoji.onClick.RemoveAllListeners();

        foreach (var it in m_kUISubChatItemList)
        {
            it.End();
        }
        m_kUISubChatItemList.Clear();

        for (int i = 0; i < m_kSelectList.Count; i++)
        {
            m_kSelectList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kSelectList.Clear();

        for (int i = 0; i < m_kUISubEmojiList.Count; i++)
        {
            m_kUISubEmojiList[i].GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kUISubEmojiList[i]);
        }
        m_kUISubEmojiList.Clear();

        foreach (var it in m_kUISubChatFriendItemDic)
        {
            it.Value.End();
        }
        m_kUISubChatFriendItemDic.Clear();

        base.End();
    }

    System.Collections.Generic.List<Protocol.ST_CHAT_MESSAGE_ITEM>[] m_kAllChannelMessage = new System.Collections.Generic.List<Protocol.ST_CHAT_MESSAGE_ITEM>[7];
    /// <summary>
    /// Limits only RefreshFriendChat. Items added by incoming messages or the default-friend path
    /// are not counted against it.
    /// </summary>
    readonly int m_iMaxChatFriendItemCount = 10;                    //最大玩家显示数
    System.Collections.Generic.List<GameObject> m_kSelectList = new System.Collections.Generic.List<GameObject>();
    System.Collections.Generic.List<GameObject> m_kUISubEmojiList = new System.Collections.Generic.List<GameObject>();
    /// <summary>
    /// Holds public and private message items alike, since only one view is visible at a time.
    /// </summary>
    System.Collections.Generic.List<UISubMainChat_Item> m_kUISubChatItemList = new System.Collections.Generic.List<UISubMainChat_Item>();

    /// <summary>
    /// Keyed by role ID. It holds the friend items now shown, and incoming messages and sends look
    /// up their item here.
    /// </summary>
    System.Collections.Generic.Dictionary<long, UISubMainChat_Private_FriendItem> m_kUISubChatFriendItemDic = new System.Collections.Generic.Dictionary<long, UISubMainChat_Private_FriendItem>();
    /// <summary>
    /// Scratch list of the open conversation's chat records, refilled by each
    /// ActionOpenPrivateChat.
    /// </summary>
    System.Collections.Generic.List<ST_PRIVATE_CHAT_MESSAGE_ITEM> m_kPrivateContentList = new System.Collections.Generic.List<ST_PRIVATE_CHAT_MESSAGE_ITEM>();

    static Protocol.CHAT_CHANNEL m_kSelectChannel = Protocol.CHAT_CHANNEL.CcWorld;
    /// <summary>
    /// 0 means no conversation is open. Start sets it from p[0], ActionOpenPrivateChat sets it, and
    /// RefreshFriendChat clears it.
    /// </summary>
    Int64 m_iSelectFriendID = 0;       //发起私聊的用户ID

    GameObject m_kPanel_Details;
    Button m_kButton_ColseDetails;
    Button m_kButton_SendMessage;
    InputField m_kInputField_ChatContent;

    Button m_kButton_TeamRecruit;



    Button m_kButton_Voice;
    Button m_kButton_Emoji;
    GameObject m_kChatContent_World;
    GameObject m_kScrollView_Emoji;
    ScrollRect m_kScrollView_WorldChat;
    ScrollRect m_kScrollView_PrivateChat;

    Text m_kInputField_Placeholder;


    GameObject m_kButton_Friend;
    GameObject m_kButton_Cross;

    GameObject m_kButton_World;
    GameObject m_kButton_Faction;
    GameObject m_kButton_Team;
    GameObject m_kButton_Battle;


    GameObject m_kChatContent_FriendItem;
    GameObject m_kChatContent_PrivateChat;
    MapField<long, ST_ROLE_RELATIONSHIP_ITEM> m_kRelationShipItemMap;
}
