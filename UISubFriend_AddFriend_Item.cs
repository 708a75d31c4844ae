/*
 * Builds one add-friend result row for a role reported by the server. Start expects the parent
 * content object in p[0] and the ST_LOOK_ROLE_INFO in p[1]. It attaches the row, hides the add
 * button when the role is already a friend, and fills in name, online state, rank and portrait.
 * While the row is alive it follows online-state notifications for its role. Its add button sends
 * an add-friend private chat message, whose result returns as a RltSendPrivateChatMessage event.
 * End removes the listeners that Start added.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Common;
using AutoGen;

public class UISubFriend_AddFriend_Item : UISubBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kParent = (GameObject)p[0];
        m_kRoleInfo = (ST_LOOK_ROLE_INFO)p[1];
        // SetParent with worldPositionStays false keeps the row's local layout values instead of
        // preserving its world position.
        m_kUIObject.transform.SetParent(m_kParent.transform, false);

        // A role missing from the local relationship map, or present with any other type, counts
        // as not a friend and keeps the add button visible.
        ST_ROLE_RELATIONSHIP_ITEM kStRelationshipItem = null;
        bool bRtFriend = false;
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap.TryGetValue(m_kRoleInfo.RoleID, out kStRelationshipItem))
        {
            bRtFriend = kStRelationshipItem.CurrentType == RELATIONSHIP_TYPE.RtFriend;
        }
        m_kRcScript.Get("Button_AddFriend").SetActive(!bRtFriend);

        m_kText_LogoutTime = m_kRcScript.Get("Text_LogoutTime").GetComponent<Text>();
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Rank = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kImage_RankIcon = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadFrame = m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();
        m_kButton_AddFriend = m_kRcScript.Get("Button_AddFriend").GetComponent<Button>();

        m_kButton_AddFriend.onClick.AddListener(onClickButton_AddFriend);

        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState, onEventCallBack_NotifyFriendOnlineState);

        DisplayInfo();
    }

    /// <summary>
    /// Notifications for every role arrive here, and only the one matching this row's role is
    /// applied. The stored IsOnline is overwritten, then the same colors, label and icons as in
    /// DisplayInfo are set.
    /// </summary>
    void onEventCallBack_NotifyFriendOnlineState(ST_LOOK_ROLE_INFO kLookRoleInfo)
    {
        if(kLookRoleInfo.RoleID == m_kRoleInfo.RoleID)
        {
            m_kRoleInfo.IsOnline = kLookRoleInfo.IsOnline;
            m_kText_PlayerName.color = UILib.HexToColor(m_kRoleInfo.IsOnline ? "fff6ae" : "E3E3E2");
            m_kText_LogoutTime.color = UILib.HexToColor(m_kRoleInfo.IsOnline ? "D8FAFF" : "b6d9e0");
            m_kText_LogoutTime.text = m_kRoleInfo.IsOnline ? "在线" : "离线";
            m_kRcScript.Get("Image_Online").SetActive(m_kRoleInfo.IsOnline);
            m_kRcScript.Get("Image_Logout").SetActive(!m_kRoleInfo.IsOnline);
        }
    }
    void DisplayInfo()
    {
        m_kText_PlayerName.text = m_kRoleInfo.RoleName;
        m_kText_PlayerName.color = UILib.HexToColor(m_kRoleInfo.IsOnline ? "fff6ae" : "E3E3E2");
        m_kText_LogoutTime.color = UILib.HexToColor(m_kRoleInfo.IsOnline ? "D8FAFF" : "b6d9e0");
        m_kText_LogoutTime.text = m_kRoleInfo.IsOnline ? "在线" : "离线";
        m_kRcScript.Get("Image_Online").SetActive(m_kRoleInfo.IsOnline);
        m_kRcScript.Get("Image_Logout").SetActive(!m_kRoleInfo.IsOnline);

        // The rank config is chosen through ScoreRaceHelper.CalScoreRaceRank, the same rank value
        // that the friend list sort adds to its score.
        Config_ScoreRaceRank_Object rankCfg = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kRoleInfo.DetailInfo.ScoreRaceRankScore));
        Sprite kRankSprite = UIManager.Instance.GetImageSprite(rankCfg.kSmallIcon, "DynUI_Common");
        m_kImage_RankIcon.sprite = kRankSprite;
        m_kText_Rank.text = rankCfg.kSmallName;

        // The frame and head icon are set only when their config entry exists; otherwise each
        // image keeps its prefab sprite. strFrameName is reused for the head icon's asset name.
        string strFrameName = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleInfo.DetailInfo.CharacterFrameID)?.kAssetName;
        if (strFrameName != null)
        {
            Sprite kSpriteHeadFrame = UIManager.Instance.GetImageSprite(strFrameName, "DynUI_PlayerPic");
            m_kImage_HeadFrame.sprite = kSpriteHeadFrame;
        }
       
        strFrameName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleInfo.DetailInfo.CharacterHeadIconID)?.kAssetName;
        if (strFrameName != null)
        {
            Sprite kSpriteHead = UIManager.Instance.GetImageSprite(strFrameName, "DynUI_PlayerPic");
            m_kImage_HeadIcon.sprite = kSpriteHead;
        }
    }

    /// <summary>
    /// Sends an add-friend request to this row's role. The row itself doesn't change; the friends
    /// window shows a hint when the reply names the local role as sender.
    /// </summary>
    void onClickButton_AddFriend()
    {
        Client2GameServer_ReqSendPrivateChatMessage_Sender kSender = new Client2GameServer_ReqSendPrivateChatMessage_Sender()
        {
            m_kMessage = { OpearType = PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend, ReceviedID = m_kRoleInfo.RoleID, Content = "申请添加好友" }
        };
        kSender.Send(NetHelper.GetGameServerSession);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.NotifyFriendOnlineState, onEventCallBack_NotifyFriendOnlineState);

        m_kButton_AddFriend.onClick.RemoveListener(onClickButton_AddFriend);
        base.End();
    }
    private GameObject m_kParent;
    private ST_LOOK_ROLE_INFO m_kRoleInfo;

    //UI资源
    private Text m_kText_LogoutTime;
    private Text m_kText_PlayerName;
    private Text m_kText_Rank;
    private Image m_kImage_RankIcon;
    private Image m_kImage_HeadFrame;
    private Image m_kImage_HeadIcon;
    private Button m_kButton_AddFriend;

}
