/*
 * One row for a pending friend request, keyed by the requester's role id. It follows the friend
 * list row's pattern: draw from the chat asset cache, or hide the row and request the role from
 * the game server, redrawing when a matching RltLookRole event arrives. It shows name, online
 * marker, rank and portrait. Its two buttons each send a private-chat message of a different
 * operation type to the requester. Only RltLookRole is subscribed, so later online changes do not
 * redraw this row.
 */
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubFriend_FriendRequest_Item : UISubBase
{
    private GameObject      m_kParent;
    /// <summary>
    /// Null until loaded, and the row stays inactive meanwhile.
    /// </summary>
    private ST_LOOK_ROLE_INFO m_iRequstRoleInfo;

    private Text m_kText_PlayerName;
    private Text m_kText_Rank;
    private Image m_kImage_RankIcon;
    private Image m_kImage_HeadFrame;
    private Image m_kImage_HeadIcon;
    private Button m_kButton_Consent;
    private Button m_kButton_Ignore;
    private long iRoleLogicId;

    public UISubFriend_FriendRequest_Item(long key)
    {
        iRoleLogicId = key;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kParent = (GameObject)p[0];
        m_kUIObject.transform.SetParent(m_kParent.transform, false);

        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Rank       = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kImage_RankIcon  = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadFrame = m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>();
        m_kImage_HeadIcon  = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();

        m_kButton_Consent = m_kRcScript.Get("Button_Consent").GetComponent<Button>();
        m_kButton_Ignore  = m_kRcScript.Get("Button_Ignore").GetComponent<Button>();

        m_kButton_Consent.onClick.AddListener(onClickButton_Consent);
        m_kButton_Ignore.onClick.AddListener(onClickButton_Ignore);

        // Only the look-role reply is handled here. Online and fight notifications are not
        // subscribed.
        EventLib.AddListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);

        m_iRequstRoleInfo = UserManager.Instance.m_kChatAsset.GetCacheLookRole(iRoleLogicId);
        // On a cache miss the row is hidden and the role is requested. The listener added above
        // receives the reply.
        if (m_iRequstRoleInfo is null)
        {
            //  之后作加载
            m_kUIObject.SetActive(false);
            new Client2GameServer_ReqLookRole_Sender()
            {
                m_kMessage = { RoleID = iRoleLogicId }
            }.Send(NetHelper.GetGameServerSession);
            return;
        }

        DisplayInfo();
    }

    void onEventCallBack_RltLookRole(ST_LOOK_ROLE_INFO kLookRoleInfo)
    {
        // Replies for other roles are ignored.
        if (iRoleLogicId != kLookRoleInfo.RoleID)
        {
            return;
        }

        m_iRequstRoleInfo    = kLookRoleInfo;
        DisplayInfo();
    }

    private void DisplayInfo()
    {
        // Unlike the friend list row, this one does no reordering, shows no login time and has no
        // watch button.
        m_kUIObject.SetActive(true);
        m_kText_PlayerName.text = m_iRequstRoleInfo.RoleName;
        m_kText_PlayerName.color = UILib
                                  .HexToColor(m_iRequstRoleInfo.IsOnline ? "fff6ae" : "E3E3E2");
        m_kRcScript.Get("Image_Online").SetActive(m_iRequstRoleInfo.IsOnline);
        m_kRcScript.Get("Image_Logout").SetActive(!m_iRequstRoleInfo.IsOnline);

        // The rank comes from the score via CalScoreRaceRank, and its config row gives the icon
        // and name.
        var kConfig_ScoreRaceRank = Config_ScoreRaceRank.Instance
                                                        .Get(ScoreRaceHelper
                                                            .CalScoreRaceRank(m_iRequstRoleInfo.DetailInfo
                                                                .ScoreRaceRankScore));
        var kRankImage = UIManager.Instance.GetImageSprite(kConfig_ScoreRaceRank.kSmallIcon, "DynUI_Common");
        m_kImage_RankIcon.sprite = kRankImage;
        m_kText_Rank.text        = kConfig_ScoreRaceRank.kSmallName;

        //  头像
        var strAssetName = Config_PlayerCharacterAsset_Frame
                           .Instance
                           .Get(m_iRequstRoleInfo.DetailInfo.CharacterFrameID)
                          ?.kAssetName;
        // The portrait images are replaced only when a config entry exists for the id.
        if (strAssetName != null)
        {
            var kHeadIconFrameImage = UIManager.Instance.GetImageSprite(strAssetName, "DynUI_PlayerPic");
            m_kImage_HeadFrame.sprite = kHeadIconFrameImage;
        }

        strAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance
                                                           .Get(m_iRequstRoleInfo.DetailInfo.CharacterHeadIconID)
                                                          ?.kAssetName;
        if (strAssetName != null)
        {
            var kHeadIconImage = UIManager.Instance.GetImageSprite(strAssetName, "DynUI_PlayerPic");
            m_kImage_HeadIcon.sprite = kHeadIconImage;
        }
    }

    private void onClickButton_Ignore()
    {
        // Sends PcotDelFriend with a fixed notice to the requester. The row itself is neither
        // hidden nor removed here.
        new Client2GameServer_ReqSendPrivateChatMessage_Sender()
        {
            m_kMessage =
            {
                OpearType  = PRIVATE_CHAT_OPEAR_TYPE.PcotDelFriend,
                Content    = "你已被玩家移出好友列表",
                ReceviedID = iRoleLogicId
            }
        }.Send(NetHelper.GetGameServerSession);
    }

    private void onClickButton_Consent()
    {
        // Sends PcotAgreeFriend with a fixed notice. As with Ignore, the row is left as it is.
        new Client2GameServer_ReqSendPrivateChatMessage_Sender()
        {
            m_kMessage =
            {
                OpearType  = PRIVATE_CHAT_OPEAR_TYPE.PcotAgreeFriend,
                ReceviedID = iRoleLogicId,
                Content    = "你和玩家成为了好友"
            }
        }.Send(NetHelper.GetGameServerSession);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Removes the two button listeners and the one event listener added in Start.
        m_kButton_Consent.onClick.RemoveListener(onClickButton_Consent);
        m_kButton_Ignore.onClick.RemoveListener(onClickButton_Ignore);
        EventLib.RemoveListener<ST_LOOK_ROLE_INFO>(RelationShipHelper_Event.RltLookRole, onEventCallBack_RltLookRole);

        base.End();
    }
}
