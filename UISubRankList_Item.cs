/*
 * Controls one leaderboard row. UIMainRankList creates it for a row GameObject and calls Start
 * with itself as p[0]. It then calls SetBaseInfo each time the row is bound to a role and a list
 * index. The row's text, icons and watch button follow the role data and the tab type. Selection
 * is shared by all rows through two static fields, so one highlight moves between rows and a
 * rebound row shows it when its index matches. Selecting a row also asks the parent list to show
 * that role's character.
 */
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;

public class UISubRankList_Item : UISubBase
{
    private Button m_kButton_Item;
    private Button m_kButton_PlayDetail;
    private Button m_kButton_WatchFight;
    private Text m_kText_RankScore;
    private Image m_kImage_RankIcon;
    private Image m_kImage_HeadIcon;
    private Image m_kImage_Frame;
    private Text m_kText_PlayerName;
    private Text m_kText_Ranking;
    private Text m_kText_RankLabel;
    private GameObject m_kSelfImage_Select;
    /// <summary>
    /// Shared across all rows: the highlight currently shown and the zero-based selected index.
    /// Because the index starts at 0, the first rank is highlighted before any click.
    /// </summary>
    private static GameObject m_kCurrentImage_Select;
    private static int iSelectRank = 0;
    private ST_RANK_ROLE_INFO m_kRoleBasInfo;
    private int m_iRank = 0;
    private UIMainRankList m_kuiMainRankList;
    
    
    public override void        Start(params object[] p)
    {
        base.Start(p);
        
        m_kuiMainRankList = (UIMainRankList)p[0];
        m_kButton_Item = m_kRcScript.Get("Button_Item").GetComponent<Button>();
        m_kButton_PlayDetail = m_kRcScript.Get("Button_PlayDetail").GetComponent<Button>();
        m_kButton_WatchFight = m_kRcScript.Get("Button_WatchFight").GetComponent<Button>();
        m_kText_RankScore = m_kRcScript.Get("Text_RankScore").GetComponent<Text>();
        m_kImage_RankIcon = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();
        m_kImage_Frame = m_kRcScript.Get("Image_Frame").GetComponent<Image>();
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Ranking = m_kRcScript.Get("Text_Ranking").GetComponent<Text>();
        m_kText_RankLabel = m_kRcScript.Get("Text_RankLabel").GetComponent<Text>();
        m_kSelfImage_Select = m_kRcScript.Get("Image_Select");
    }
    

    /// <summary>
    /// Only detaches the button listeners; the parent calls this for every row on each Refresh.
    /// </summary>
    public override void        End()
    {
        RemoveAllListeners();
    }

    private void RemoveAllListeners()
    {
        m_kButton_Item.onClick.RemoveAllListeners();
        m_kButton_PlayDetail.onClick.RemoveAllListeners();
        m_kButton_WatchFight.onClick.RemoveAllListeners();
    }

    //数据基础显示
    public void SetBaseInfo(ST_RANK_ROLE_INFO kRecordInfo,int iRank,int iRankType)
    {
        // Listeners are removed and re-added on each bind, so a row that is bound many times still
        // has one handler per button.
        AddComponentLinsteners();
        m_iRank = iRank;
        m_kRoleBasInfo = kRecordInfo;
        string kRankScoreContent = "";
        m_kText_PlayerName.text = m_kRoleBasInfo.BaseInfo.Name;
        // iRank is the zero-based list index, so it is shown plus one.
        m_kText_Ranking.text = (iRank+1).ToString();
        // The watch button is offered only when the role has a nonzero fight ID.
        m_kButton_WatchFight.gameObject.SetActive(m_kRoleBasInfo.FightLogicID != 0);
        string kLabel;
        switch (iRankType)
        {
            case 1:
                kLabel = "段位：";
                // Tab 1 derives the rank from the role's RankScore rather than reading a stored
                // rank.
                var rankRow = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kRoleBasInfo.BaseInfo.RankScore));
                var rankSprite = UIManager.Instance.GetImageSprite(rankRow.kSmallIcon, "DynUI_Common");
                m_kImage_RankIcon.sprite = rankSprite;
                kRankScoreContent = rankRow.kSmallName.ToString();
                break;
            case 2:
                kLabel = "夺冠：";
                kRankScoreContent = m_kRoleBasInfo.ScoreRaceWinFirstCount.ToString();
                break;
            case 3:
                kLabel = "连胜：";
                kRankScoreContent = m_kRoleBasInfo.ScoreRaceWinStreakMaxCount.ToString();
                break;
            default:
                kLabel = "";
                break;
        }
        
        m_kText_RankLabel.text = kLabel;
        m_kImage_RankIcon.gameObject.SetActive(iRankType == 1);
        m_kText_RankScore.text = kRankScoreContent;
        //头像
        Config_PlayerCharacterAsset_HeadIcon_Object kData = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleBasInfo.BaseInfo.CharacterHeadIconID);
        Sprite icon = UIManager.Instance.GetImageSprite(kData.kAssetName, "DynUI_PlayerPic");
        m_kImage_HeadIcon.sprite = icon;
        //头像框
        Config_PlayerCharacterAsset_Frame_Object kDataFrame = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleBasInfo.BaseInfo.CharacterFrameID);
        icon = UIManager.Instance.GetImageSprite(kDataFrame.kAssetName, "DynUI_PlayerPic");
        m_kImage_Frame.sprite = icon;
        // Restores the shared highlight when this row is rebound to the selected index.
        m_kSelfImage_Select.SetActive(m_iRank == iSelectRank);
    }

    private void AddComponentLinsteners()
    {
        RemoveAllListeners();
        m_kButton_Item.onClick.AddListener(onClickButtonRefreshSpine);
        m_kButton_PlayDetail.onClick.AddListener(onClickButton_PlayDetail);
        m_kButton_WatchFight.onClick.AddListener(onClickButton_WatchFight);
    }
    
    private void onClickButton_WatchFight()
    {
        // Watching is refused while the player is matching, or while the cached room holds more
        // than one role.
        if (UserManager.Instance.RoomState == Protocol.ROOM_STATE.RsMatching)
        {
            LogTipsManager.Instance.AddTipsContent("您正在匹配中，暂无法观战！");
            return;
        }
        if (UserManager.Instance.m_kScoreRaceRoomCache != null &&
            UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList != null && 
            UserManager.Instance.m_kScoreRaceRoomCache.RoleInfoList.Count > 1)
        {
            LogTipsManager.Instance.AddTipsContent("您正在队伍中，暂无法观战！");
            return;
        }

        // Records this row's role in UIFight before requesting to watch that role's fight.
        UIFight.m_iPreferRolelogicID = m_kRoleBasInfo.BaseInfo.RoleID;
        Client2GameServer_ReqEnterWatchFight_Sender kSender = new Client2GameServer_ReqEnterWatchFight_Sender();
        kSender.m_kMessage.FightLogicID = m_kRoleBasInfo.FightLogicID;
        kSender.Send(NetHelper.GetGameServerSession());
    }
    
    private void onClickButton_PlayDetail()
    {
        UIManager.Instance.CreateUI<UITips_Common_MiniMenu>(UI_LAYOUT.Tip, m_kButton_PlayDetail.gameObject,
            m_kRoleBasInfo.BaseInfo.RoleID, m_kRoleBasInfo.FightLogicID, UITips_Common_MiniMenu.MiniMenu_Type.UI_Rank);
    }

    /// <summary>
    /// Public so the parent can select the first row or the player's own row. It records the index,
    /// moves the shared highlight from the previous row to this one and passes the role's skin ID
    /// to ChangePlayerSpine.
    /// </summary>
    public void onClickButtonRefreshSpine()
    {
        iSelectRank = m_iRank;
        if(m_kCurrentImage_Select != null)
            m_kCurrentImage_Select.SetActive(false);
        m_kCurrentImage_Select = m_kSelfImage_Select;
        m_kCurrentImage_Select.SetActive(true);
        m_kuiMainRankList.ChangePlayerSpine(m_kRoleBasInfo.BaseInfo.CharSkinID);
    }
}
