/*
 * Drives the friends window, which has three tabs sharing one index: 0 is the friend list, 1 is
 * the add-friend search and 2 is incoming friend requests. Start binds the widgets and tab
 * buttons, subscribes to relationship events, and opens tab 0. Each Refresh method shows one
 * panel, ends the rows it built before, and rebuilds them from the relationship map. The search
 * tab is the exception: its rows are rebuilt from server replies that arrive as events. End
 * removes every subscription and ends all rows before calling the base.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Protocol;
using Common;
using AutoGen;
using Google.Protobuf.Collections;
using System.Linq;
public class UIMainFriend : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);

        // The panels are the three tab pages, and the Content objects are the parents that the
        // sub-item rows attach to.
        m_kPanel_AddFriend = m_kRcScript.Get("Panel_AddFriend");
        m_kPanel_FriendRequest = m_kRcScript.Get("Panel_FriendRequest");
        m_kPanel_FriendList = m_kRcScript.Get("Panel_FriendList");
        m_kContent_AddFriend= m_kRcScript.Get("Content_AddFriend");
        m_kContent_FriendRequest = m_kRcScript.Get("Content_FriendRequest");
        m_kContent_FriendList = m_kRcScript.Get("Content_FriendList");

        m_kInputField_NameOrID = m_kRcScript.Get("InputField_PlayerNameOrID").GetComponent<InputField>();
        m_kToggle_RefineSearch = m_kRcScript.Get("Toggle_RefineSearch").GetComponent<Toggle>();
        m_kButton_Search = m_kRcScript.Get("Button_Search");
        m_kButton_Search.GetComponent<Button>().onClick.AddListener(onClickm_kButton_Search);
        m_kButton_Return = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(onClickButton_Return);
        m_kButton_FriendRequest = m_kRcScript.Get("Button_FriendRequest");

        // The order of these adds fixes the tab indices used by m_iSelectButton and by the switch
        // in onClickButton_Select: friend list 0, add friend 1, requests 2.
        m_kSelectButtonList.Add(m_kRcScript.Get("Button_FriendsList"));
        m_kSelectButtonList.Add(m_kRcScript.Get("Button_AddFriend"));
        m_kSelectButtonList.Add(m_kButton_FriendRequest);

        m_iSelectButton = 0;
        for (int i = 0; i < m_kSelectButtonList.Count; ++i)
        {
            // Copies the loop index so each lambda captures its own value; a lambda capturing i
            // directly would see its final value, 3.
            int iSelect = i;
            // Child 1 of each tab button serves as its selected marker, and only the tab matching
            // m_iSelectButton shows it.
            m_kSelectButtonList[i].transform.GetChild(1).gameObject.SetActive(i == m_iSelectButton);
            m_kSelectButtonList[i].GetComponent<Button>().onClick.AddListener(
                () =>
                {
                    onClickButton_Select(iSelect);
                }
                );
        }

        // These handlers are removed in End with the same delegates, so the method group names
        // must stay in step there.
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage,
            onEventCallBack_RltSendPrivateChatMessage);
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage,
            onEventCallBack_NotifyPrivateChatMessage);
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltSearchRole,
            onEventCallBack_RltSearchRole);
        EventLib.AddListener<RepeatedField<ST_LOOK_ROLE_INFO>>(RelationShipHelper_Event.RltRecommendole,
            onEventCallBack_RltRecommendole);

        // The friend request tab's dirty mark comes from this callback, which reports
        // AssetDirtyManager's m_iHaveFriendRequst.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_FriendRequest,
            () =>
            {
                return (true, AssetDirtyManager.Instance.m_iHaveFriendRequst);
            });

        // Keeps a reference to the user asset's relationship map, so every refresh reads this map
        // object rather than a snapshot taken here.
        m_kRelationShipItemMap = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap;
        // Tab 0 was selected above, so the friend list is built first.
        RefreshFriendList();
    }
    /// <summary>
    /// An agreed or deleted friendship changes both the friend list and the request list, so
    /// whichever of those two tabs is open gets rebuilt. Tab 1 is left alone because its rows come
    /// from search replies.
    /// </summary>
    void onEventCallBack_NotifyPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kAgreeMessage)
    {
        if (kAgreeMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend ||
            kAgreeMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend)
        {
            if (m_iSelectButton == 0)
            {
                RefreshFriendList();
            }
            else if (m_iSelectButton == 2)
            {
                RefreshFriendRequest();
            }
        }
    }
    void onEventCallBack_RltRecommendole(RepeatedField<ST_LOOK_ROLE_INFO> RoleInfoList)
    {
        // A null or empty reply returns before anything is cleared, so the rows and empty-state
        // image from the previous search stay as they were.
        if (RoleInfoList == null || RoleInfoList.Count == 0)
        {
            return;
        }

        // Old rows are ended before the list is cleared, so each one removes its own event and
        // click listeners.
        for (int i = 0; i < m_kUISubAddFriendItemList.Count; ++i)
        {
            m_kUISubAddFriendItemList[i].End();
        }
        m_kUISubAddFriendItemList.Clear();

        for (int i = 0; i < RoleInfoList.Count; ++i)
        {
            UISubFriend_AddFriend_Item kUI = new UISubFriend_AddFriend_Item();
            kUI.Creator("UISubFriend_AddFriend_Item");
            kUI.Start(m_kContent_AddFriend, RoleInfoList[i]);
            m_kUISubAddFriendItemList.Add(kUI);
        }

        // This line is reached only with at least one reply entry, so it always hides the
        // empty-state image.
        m_kRcScript.Get("Image_NoAddFriend").SetActive(m_kUISubAddFriendItemList.Count == 0);
    }
    /// <summary>
    /// Replaces the search results with the single role the server found; a null reply keeps the
    /// current rows.
    /// </summary>
    void onEventCallBack_RltSearchRole(ST_LOOK_ROLE_INFO RoleInfo)
    {
        if (RoleInfo == null)
        {
            return;
        }

        for (int i = 0; i < m_kUISubAddFriendItemList.Count; ++i)
        {
            m_kUISubAddFriendItemList[i].End();
        }
        m_kUISubAddFriendItemList.Clear();

        UISubFriend_AddFriend_Item kUI = new UISubFriend_AddFriend_Item();
        kUI.Creator("UISubFriend_AddFriend_Item");
        kUI.Start(m_kContent_AddFriend, RoleInfo);
        m_kUISubAddFriendItemList.Add(kUI);

        m_kRcScript.Get("Image_NoAddFriend").SetActive(m_kUISubAddFriendItemList.Count == 0);
    }
    /// <summary>
    /// Handles the reply to a message this client sent. Agree and delete results rebuild the open
    /// list or request tab, as in the notify handler. An add-friend result whose sender is the
    /// local role also broadcasts a success hint.
    /// </summary>
    void onEventCallBack_RltSendPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kAgreeMessage)
    {
        if (kAgreeMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend||
            kAgreeMessage.OpearType== PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend)
        {
            if (m_iSelectButton == 0)
            {
                RefreshFriendList();
            }
            else if (m_iSelectButton == 2)
            {
                RefreshFriendRequest();
            }
        }

        if (kAgreeMessage.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend && kAgreeMessage.SenderID == UserManager.Instance.RoleLogicID)
        {
            EventLib.Broadcast(UserAsset_Event.NormalHint, "发送好友申请成功");
        }
    }
    void onClickm_kButton_Search()
    {
        // With refine search off, the input text is ignored and the server is asked for
        // recommended roles. The reply arrives through onEventCallBack_RltRecommendole.
        if (m_kToggle_RefineSearch.isOn == false)
        {
            Client2GameServer_ReqRecommendRoles_Sender sender = new Client2GameServer_ReqRecommendRoles_Sender();
            sender.Send(NetHelper.GetGameServerSession);
        }
        else
        {
            // With refine search on, empty text sends nothing.
            if (string.IsNullOrEmpty(m_kInputField_NameOrID.text))
            {
                return;
            }

            Client2GameServer_ReqSearchRole_Sender sender = new Client2GameServer_ReqSearchRole_Sender();
            // Text is sent as a role ID only when StringHelper.CheckUserNameSize rejects it as a
            // name and it parses as a long; any other text is sent as a name. In either case, text
            // matching the local role's ID or name shows a tip and returns before anything is
            // sent.
            if (Common.StringHelper.CheckUserNameSize(m_kInputField_NameOrID.text, false) == false &&
                long.TryParse(m_kInputField_NameOrID.text, out long playerroleid))
            {
                sender.m_kMessage.RoleID = playerroleid;
                if(playerroleid == UserManager.Instance.RoleLogicID)
                {
                    LogTipsManager.Instance.AddTipsContent("不能添加自己");
                    return;
                }
            }
            else
            {
                sender.m_kMessage.Name = m_kInputField_NameOrID.text;
                if (m_kInputField_NameOrID.text == UserManager.Instance.m_kUserAsset.m_kRoleName)
                {
                    LogTipsManager.Instance.AddTipsContent("不能添加自己");
                    return;
                }
            }

            // The reply arrives through onEventCallBack_RltSearchRole.
            sender.Send(NetHelper.GetGameServerSession);
        }
    }
    void onClickButton_Return()
    {
        End();
    }

    void onClickButton_Select(int iSelect)
    {
        // Clicking the tab that is already open does nothing: no sound and no rebuild.
        if (m_iSelectButton == iSelect)
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);

        m_iSelectButton = iSelect;
        for (int i = 0; i < m_kSelectButtonList.Count; ++i)
        {
            m_kSelectButtonList[i].transform.GetChild(1).gameObject.SetActive(i == m_iSelectButton);
        }

        //切换Panel
        switch (m_iSelectButton)
        {
            case 0: //好友列表
                RefreshFriendList();
                break;
            case 1://添加好友
                RefreshAddFriend();
                break;
            case 2://好友申请
                RefreshFriendRequest();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the request panel and rebuilds its rows from the relationship map.
    /// </summary>
    void RefreshFriendRequest()
    {
        m_kPanel_AddFriend.SetActive(false);
        m_kPanel_FriendRequest.SetActive(true);
        m_kPanel_FriendList.SetActive(false);

        for (int i = 0; i < m_kUISubFriendReqItemList.Count; ++i)
        {
            m_kUISubFriendReqItemList[i].End();
        }
        m_kUISubFriendReqItemList.Clear();

        foreach (var item in m_kRelationShipItemMap)
        {
            long ikey = item.Key;
            ST_ROLE_RELATIONSHIP_ITEM kRoleRelationShipItem = item.Value;
            // A row is built for each add-friend message sent by another role inside an entry
            // still typed as stranger. Rows are made per message, so an entry holding two such
            // messages yields two rows with the same key.
            if (kRoleRelationShipItem.CurrentType == Protocol.RELATIONSHIP_TYPE.RtStranger)
            {
                for (int i = 0; i < kRoleRelationShipItem.ContentList.Count; ++i)
                {
                    if (kRoleRelationShipItem.ContentList[i].OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend &&
                       kRoleRelationShipItem.ContentList[i].SenderID != UserManager.Instance.RoleLogicID)
                    {
                        UISubFriend_FriendRequest_Item kUI = new UISubFriend_FriendRequest_Item(ikey);
                        kUI.Creator("UISubFriend_FriendRequest_Item");
                        kUI.Start(m_kContent_FriendRequest);
                        m_kUISubFriendReqItemList.Add(kUI);
                    }
                }
            }
        }

        // The scroll view and the empty-state image are toggled as opposites from the row count.
        m_kRcScript.Get("ScrollView_FriendRequest").SetActive(m_kUISubFriendReqItemList.Count != 0);
        m_kRcScript.Get("Image_NoRequstFriend").SetActive(m_kUISubFriendReqItemList.Count == 0);
    }

    void RefreshAddFriend()
    {
        m_kPanel_AddFriend.SetActive(true);
        m_kPanel_FriendRequest.SetActive(false);
        m_kPanel_FriendList.SetActive(false);

        // Switching to this tab resets the search: the input is cleared, the refine toggle is
        // turned off and the previous rows are ended. The list is always empty after the clear, so
        // the empty-state image is always shown here.
        m_kInputField_NameOrID.text = "";
        m_kToggle_RefineSearch.isOn = false;

        for (int i = 0; i < m_kUISubAddFriendItemList.Count; ++i)
        {
            m_kUISubAddFriendItemList[i].End();
        }
        m_kUISubAddFriendItemList.Clear();
        m_kRcScript.Get("Image_NoAddFriend").SetActive(m_kUISubAddFriendItemList.Count == 0);
    }

    /// <summary>
    /// Shows the friend list panel and builds one row per friend, taking the entries in descending
    /// score order.
    /// </summary>
    void RefreshFriendList()
    {
        m_kPanel_AddFriend.SetActive(false);
        m_kPanel_FriendRequest.SetActive(false);
        m_kPanel_FriendList.SetActive(true);

        for (int i = 0; i < m_kUISubFriendItemList.Count; ++i)
        {
            m_kUISubFriendItemList[i].End();
        }
        m_kUISubFriendItemList.Clear();

        // The key is 0 for entries with no cached look info or that aren't friends. For a friend
        // it starts at LastLoginTime; when the friend is online it is multiplied by 10, plus 1 if
        // FightLogicID is non-zero. It is then multiplied by 100 and the score race rank is added.
        // Example: login time 500, online, FightLogicID non-zero, rank 7 gives 5001, then 500107;
        // the same friend offline gives 50007. Because the lambda returns both 0d and long, the
        // keys are doubles.
        foreach (var item in m_kRelationShipItemMap.OrderByDescending(objDic => {
            ST_LOOK_ROLE_INFO objInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(objDic.Key);
            if(objInfo == null)
            {
                return 0d;
            }
            if(objDic.Value.CurrentType!=RELATIONSHIP_TYPE.RtFriend)
            {
                return 0d;
            }
            long lScore = System.Convert.ToInt64(objInfo.LastLoginTime);
            if (objInfo.IsOnline)
            {
                lScore = lScore * 10 + System.Convert.ToInt32(objInfo.FightLogicID != 0);
            }
            lScore = lScore * 100 + ScoreRaceHelper.CalScoreRaceRank(objInfo.DetailInfo.ScoreRaceRankScore);
            return lScore;
        }).ToDictionary(k => k.Key, v => v.Value))
        {
            // The sorted entries are collected by ToDictionary before this loop. Non-friend
            // entries, which all scored 0, are skipped here.
            long ikey = item.Key;
            ST_ROLE_RELATIONSHIP_ITEM kRoleRelationShipItem = item.Value;

            if (kRoleRelationShipItem.CurrentType == Protocol.RELATIONSHIP_TYPE.RtFriend)
            {
                UISubFriend_FriendList_Item kUI = new UISubFriend_FriendList_Item(ikey);
                kUI.Creator("UISubFriend_FriendList_Item");
                kUI.Start(m_kContent_FriendList);
                m_kUISubFriendItemList.Add(kUI);
            }
        }

        // The empty-state image shows when no entry is a friend.
        m_kRcScript.Get("Image_NoFriend").SetActive(m_kUISubFriendItemList.Count == 0);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the event subscriptions so later server replies no longer call into this window. The
    /// tab buttons lose all their click listeners, including the per-tab lambdas, which have no
    /// stored reference to remove them by. Every row in all three lists is ended before base.End.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage,
           onEventCallBack_NotifyPrivateChatMessage);
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage,
            onEventCallBack_RltSendPrivateChatMessage);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltSearchRole,
            onEventCallBack_RltSearchRole);
        EventLib.RemoveListener<RepeatedField<ST_LOOK_ROLE_INFO>>(RelationShipHelper_Event.RltRecommendole,
            onEventCallBack_RltRecommendole);

        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_FriendRequest);

        m_kButton_Search.GetComponent<Button>().onClick.RemoveListener(onClickm_kButton_Search);
        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(onClickButton_Return);
        for (int i = 0; i < m_kSelectButtonList.Count; ++i)
        {
            m_kSelectButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kSelectButtonList.Clear();

        for (int i = 0; i < m_kUISubFriendReqItemList.Count; ++i)
        {
            m_kUISubFriendReqItemList[i].End();
        }
        m_kUISubFriendReqItemList.Clear();

        for (int i = 0; i < m_kUISubFriendItemList.Count; ++i)
        {
            m_kUISubFriendItemList[i].End();
        }
        m_kUISubFriendItemList.Clear();

        for (int i = 0; i < m_kUISubAddFriendItemList.Count; ++i)
        {
            m_kUISubAddFriendItemList[i].End();
        }
        m_kUISubAddFriendItemList.Clear();

        base.End();
    }

    /// <summary>
    /// Holds the tab buttons in index order 0 to 2; the list is cleared in End.
    /// </summary>
    private List<GameObject> m_kSelectButtonList = new List<GameObject>();
    /// <summary>
    /// Index of the open tab, matching the button order; Start sets it to 0.
    /// </summary>
    private int m_iSelectButton;

    private GameObject m_kPanel_AddFriend;
    private GameObject m_kPanel_FriendRequest;
    private GameObject m_kPanel_FriendList;

    /// <summary>
    /// Rows currently built for each tab. Each list is ended and cleared before its tab is rebuilt,
    /// and again in End.
    /// </summary>
    private List<UISubFriend_FriendRequest_Item> m_kUISubFriendReqItemList = new List<UISubFriend_FriendRequest_Item>();
    private List<UISubFriend_FriendList_Item> m_kUISubFriendItemList = new List<UISubFriend_FriendList_Item>();
    private List<UISubFriend_AddFriend_Item> m_kUISubAddFriendItemList = new List<UISubFriend_AddFriend_Item>();

    private GameObject m_kContent_AddFriend;
    private GameObject m_kContent_FriendRequest;
    private GameObject m_kContent_FriendList;

    private InputField m_kInputField_NameOrID;
    private Toggle m_kToggle_RefineSearch;

    private GameObject m_kButton_Search;
    private GameObject m_kButton_Return;
    private MapField<long, ST_ROLE_RELATIONSHIP_ITEM> m_kRelationShipItemMap;

    private GameObject m_kButton_FriendRequest;
}
