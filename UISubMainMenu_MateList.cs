/*
 * Runs a slide-out friends panel that lists friend entries from the role's relationship map,
 * ordered by online state, fight state, last login and rank. Friends without cached role data get
 * a role lookup request and a null placeholder. When the lookup answer arrives the list is marked
 * dirty. Update checks the dirty flag every 500 ms and rebuilds the list. Once no placeholders
 * remain, it slides the panel into view. Open and close run through named animations, and a lone
 * touch on Image_BK closes the panel.
 */
using Protocol;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using AutoGen;

public class UISubMainMenu_MateList : UISubBase
{
    private Animation m_kAnimation;
    private RectTransform m_kUIObjectTrans;
    private Button m_kButton_OpenAndClose;

    /// <summary>
    /// Maps role ID to its item. A null value marks a friend whose role data was requested but has
    /// not arrived yet.
    /// </summary>
    private Dictionary<long, UISubMainMenu_MateInfo_Item> m_kUISubFriendItemDic = new Dictionary<long, UISubMainMenu_MateInfo_Item>();

    private MapField<long, ST_ROLE_RELATIONSHIP_ITEM> m_kRelationShipItemMap;

    // 好友可能变化时设脏
    private bool bFriendListDirty = false;
    /// <summary>
    /// True only when the last rebuild created an item for every friend, with no null placeholders.
    /// Update waits on this before sliding the panel in.
    /// </summary>
    private bool bFriendListReady = false;
    /// <summary>
    /// Milliseconds left until Update next checks the dirty and ready flags.
    /// </summary>
    private float m_bDirtyCutDown;

    private bool m_bIsOpen = false;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kAnimation = m_kUIObject.GetComponent<Animation>();
        // When the panel is already wider than 200, the close clip is started and jumped to its
        // end, so the panel starts closed without playing visibly.
        if (m_kRcScript.Get("Panel_BigFriend").GetComponent<RectTransform>().sizeDelta.x > 200)
        {
            m_kAnimation.Play("UIAnim__MianMenuFriend_Close");
            m_kAnimation["UIAnim__MianMenuFriend_Close"].time = m_kAnimation["UIAnim__MianMenuFriend_Close"].length;
        }

        m_kUIObjectTrans = m_kUIObject.GetComponent<RectTransform>();
        // Starts at x 0. Update tweens it to x 200 once the list is ready.
        m_kUIObjectTrans.anchoredPosition = new Vector2(0, 0);

        m_kButton_OpenAndClose = m_kRcScript.Get("Button_OpenAndClose").GetComponent<Button>();
        m_kButton_OpenAndClose.onClick.AddListener(onClickButton_OpenAndClose);

        m_kRelationShipItemMap = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap;

        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage, onEventCallBack_NotifyPrivateChatMessage);
        EventLib.AddListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, onEventCallBack_NotifyPrivateChatMessage);
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState, onEventCallBack_FriendListItemSort);
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendFightState, onEventCallBack_FriendListItemSort);

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        RefreshFriendList();
    }

    private void onEventCallBack_FriendListItemSort(ST_LOOK_ROLE_INFO kLookRoleInfo)
    {
        RefreshFriendList();
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // Closes only when the touch hit exactly one element and that element is Image_BK. Touches
        // that also hit other UI are ignored.
        if (clickui != null && clickui.Count == 1 && clickui.Contains("Image_BK"))
        {
            if (m_bIsOpen)
            {
                m_bIsOpen = false;
                m_kAnimation.Play("UIAnim__MianMenuFriend_Close");
            }
        }
    }

    /// <summary>
    /// Only accept-friend and delete-friend messages change who is a friend, so only they rebuild
    /// the list.
    /// </summary>
    private void onEventCallBack_NotifyPrivateChatMessage(ST_PRIVATE_CHAT_MESSAGE_ITEM kMessageInfo)
    {
        if (kMessageInfo.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend ||
            kMessageInfo.OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend)
        {
            RefreshFriendList();
        }
    }

    private void onEventCallBack_RltLookRole(ST_LOOK_ROLE_INFO kFriendBaseInfo)
    {
        // Reacts only to lookups for IDs that are still null placeholders. Filled entries and
        // unknown IDs are ignored, and the rebuild itself waits for the next Update check.
        if (m_kUISubFriendItemDic.ContainsKey(kFriendBaseInfo.RoleID))
        {
            if (m_kUISubFriendItemDic[kFriendBaseInfo.RoleID] != null)
            {
                return;
            }
            else
            {
                bFriendListDirty = true;
            }
        }
    }

    private void RefreshFriendList()
    {
        // Every existing item is ended and dropped, so each refresh rebuilds the whole list.
        foreach (var kvp in m_kUISubFriendItemDic)
        {
            kvp.Value?.End();
        }
        m_kUISubFriendItemDic.Clear();

        var kFriendListInfo = m_kRelationShipItemMap.OrderByDescending(objDic => 
        {
            // Entries with no cached data or that are not friends get key 0 and sink to the
            // bottom.
            var friendInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(objDic.Key);
            if (friendInfo == null) return 0L;
            if (objDic.Value.CurrentType != RELATIONSHIP_TYPE.RtFriend) return 0L;

            // For example, with LastLoginTime 5, online and FightLogicID 0, the key is
            // (5*10+1)*100 - rank, which is 5097 at rank 3. The same friend offline gets 5*100 - 3
            // = 497. Being online adds a factor of 10, and not fighting adds 1 before the ×100.
            long order = friendInfo.LastLoginTime;
            if (friendInfo.IsOnline)
            {
                int fightBit = (friendInfo.FightLogicID != 0 ? 0 : 1);
                order = order * 10 + fightBit;
            }
            order = order * 100 - ScoreRaceHelper.CalScoreRaceRank(friendInfo.DetailInfo.ScoreRaceRankScore);
            return order;
        }).ToDictionary(k => k.Key, v => v.Value);

        // Set true first. Any friend still missing cached data clears it during the loop below.
        bFriendListReady = true;
        foreach (var kvp in kFriendListInfo)
        {
            if (kvp.Value.CurrentType == RELATIONSHIP_TYPE.RtFriend)
            {
                var pLookRoleInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(kvp.Key);
                if (pLookRoleInfo == null)
                {
                    // The answer comes back as RltLookRole. The null placeholder lets
                    // onEventCallBack_RltLookRole recognise it and mark the list dirty.
                    new Client2GameServer_ReqLookRole_Sender() { m_kMessage = { RoleID = kvp.Key } }.Send(NetHelper.GetGameServerSession);
                    m_kUISubFriendItemDic.Add(kvp.Key, null);
                    bFriendListReady = false;
                }
                else
                {
                    var uiitem = new UISubMainMenu_MateInfo_Item(pLookRoleInfo);
                    uiitem.Creator("UISubMainMenu_MateInfo_Item");
                    uiitem.Start(m_kRcScript.Get("Content_MateList"));
                    m_kUISubFriendItemDic.Add(kvp.Key, uiitem);
                }
            }
        }
        bFriendListDirty = false;
    }

    private void onClickButton_OpenAndClose()
    {
        ChangeOpenState();
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // The countdown makes the dirty and ready checks run at most once per 500 ms instead of
        // every frame.
        m_bDirtyCutDown -= dt;
        if (m_bDirtyCutDown <= 0.0f)
        {
            // dt is in milliseconds, so the next check comes half a second later.
            m_bDirtyCutDown = 500f;

            if (bFriendListDirty)
            {
                RefreshFriendList();
            }

            if (bFriendListReady)
            {
                // Runs on every 500 ms tick while ready, tweening toward x 200 over 0.2 s.
                m_kUIObjectTrans.DOAnchorPos(new Vector2(200, 0), .2f);
            }
        }
    }

    public void ChangeOpenState()
    {
        if (m_bIsOpen)
        {
            m_kAnimation.Play("UIAnim__MianMenuFriend_Close");
        }
        else
        {
            m_kAnimation.Play("UIAnim__MianMenuFriend_Open");
        }
        // The flag is toggled after choosing the clip, so the clip played matches the state before
        // the click.
        m_bIsOpen = !m_bIsOpen;
    }

    public override void End()
    {
        m_kButton_OpenAndClose.onClick.RemoveListener(onClickButton_OpenAndClose);

        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.NotifyPrivateChatMessage, onEventCallBack_NotifyPrivateChatMessage);
        EventLib.RemoveListener<ST_PRIVATE_CHAT_MESSAGE_ITEM>(RelationShipHelper_Event.RltSendPrivateChatMessage, onEventCallBack_NotifyPrivateChatMessage);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState, onEventCallBack_FriendListItemSort);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendFightState, onEventCallBack_FriendListItemSort);

        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        // Null placeholders have no UI to end, so only real items are ended.
        foreach (var kvp in m_kUISubFriendItemDic)
        {
            if (kvp.Value != null)
            {
                kvp.Value.End();
            }
        }
        m_kUISubFriendItemDic.Clear();
    }
}
