/*
 * Fills one row of a jianghu rank list. Start caches the widgets and hides the watch-fight button.
 * SetBaseInfo fills the row from a rank entry and rebinds its clicks: one opens a mini menu for
 * the player, the other selects the row. Selection lives in static fields shared by all rows, so
 * only one highlight shows at a time. Selecting a row also asks the owning list to show that
 * player's skin.
 */
using UnityEngine;
using Protocol;
using UnityEngine.UI;
using Common;

public class UISubJiangHuRankList_Item : UISubBase
{
    /// <summary>
    /// The owning list, passed as the first Start argument and told about skin changes on
    /// selection.
    /// </summary>
    private UIJiangHuRankList m_kuiMainRankList;

    private Button m_kButton_Item;
    private Button m_kButton_PlayDetail;
    private Text m_kText_RankScore;
    private Image m_kImage_RankIcon;
    private Image m_kImage_HeadIcon;
    private Image m_kImage_Frame;
    private Text m_kText_PlayerName;
    private Text m_kText_Ranking;
    private Text m_kText_RankLabel;

    private GameObject m_kSelfImage_Select;
    /// <summary>
    /// Highlight object of the row selected last, shared by all rows so the next selection can hide
    /// it.
    /// </summary>
    private static GameObject m_kCurrentImage_Select;
    /// <summary>
    /// Rank of the selected row. Because it starts at 0, the rank-0 row shows its highlight until
    /// another row is selected.
    /// </summary>
    private static int iSelectRank;

    ST_RANK_ROLE_INFO m_kRoleBasInfo;
    int m_iRank;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kuiMainRankList = (UIJiangHuRankList)(p[0]);

        m_kButton_Item = m_kRcScript.Get("Button_Item").GetComponent<Button>();
        m_kButton_PlayDetail = m_kRcScript.Get("Button_PlayDetail").GetComponent<Button>();
        m_kText_RankScore = m_kRcScript.Get("Text_RankScore").GetComponent<Text>();
        m_kImage_RankIcon = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();
        m_kImage_Frame = m_kRcScript.Get("Image_Frame").GetComponent<Image>();
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Ranking = m_kRcScript.Get("Text_Ranking").GetComponent<Text>();
        m_kText_RankLabel = m_kRcScript.Get("Text_RankLabel").GetComponent<Text>();
        m_kSelfImage_Select = m_kRcScript.Get("Image_Select");
        m_kRcScript.Get("Button_WatchFight").SetActive(false);
    }

    public override void End()
    {
        // End only unbinds the button clicks.
        RemoveAllListeners();
    }
    private void RemoveAllListeners()
    {
        m_kButton_Item.onClick.RemoveAllListeners();
        m_kButton_PlayDetail.onClick.RemoveAllListeners();
    }

    /// <summary>
    /// iRank is zero-based. Rank type 1 shows the lord score and 2 shows the occupy score; any
    /// other type leaves the label and the score empty.
    /// </summary>
    public void SetBaseInfo(ST_RANK_ROLE_INFO kRecordInfo, int iRank, int iRankType)
    {
        // Unbinds before binding, so calling this again on a reused row does not stack handlers.
        AddComponentLinsteners();
        m_iRank = iRank;
        m_kRoleBasInfo = kRecordInfo;
        string str = "";
        m_kText_PlayerName.text = m_kRoleBasInfo.BaseInfo.Name;

        // Rank 0 is shown as "1".
        m_kText_Ranking.text = (iRank+1).ToString();
        string strLabel;
        switch (iRankType)
        {
            case 1:
                strLabel = "职位：";
                str = m_kRoleBasInfo.JianghuLordScore.ToString();
                break;
            case 2:
                strLabel = "占领：";
                str = m_kRoleBasInfo.JianghuOccupyScore.ToString();
                break;
            default:
                strLabel = "";
                break;
        }
        m_kText_RankLabel.text = strLabel;
        m_kImage_RankIcon.gameObject.SetActive(false);
        m_kText_RankScore.text = str;

        // The head-icon and frame ids are looked up in config, and the sprites are loaded from the
        // player picture atlas.
        Config_PlayerCharacterAsset_HeadIcon_Object cfg = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleBasInfo.BaseInfo.CharacterHeadIconID);
        Sprite spr = UIManager.Instance.GetImageSprite(cfg.kAssetName, "DynUI_PlayerPic");
        m_kImage_HeadIcon.sprite = spr;

        Config_PlayerCharacterAsset_Frame_Object cfgFrame = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleBasInfo.BaseInfo.CharacterFrameID);
        spr = UIManager.Instance.GetImageSprite(cfgFrame.kAssetName, "DynUI_PlayerPic");
        m_kImage_Frame.sprite = spr;

        // Restores the highlight by rank, so a row refilled with the selected rank shows it again.
        m_kSelfImage_Select.SetActive(m_iRank == iSelectRank);
    }

    private void AddComponentLinsteners()
    {
        RemoveAllListeners();
        m_kButton_Item.onClick.AddListener(onClickButtonRefreshSpine);
        m_kButton_PlayDetail.onClick.AddListener(onClickButton_PlayDetail);
    }
    private void onClickButton_PlayDetail()
    {
        UIManager.Instance.CreateUI<UITips_Common_MiniMenu>(UI_LAYOUT.Tip, 
        new object[] { m_kButton_PlayDetail.gameObject,m_kRoleBasInfo.BaseInfo.RoleID,m_kRoleBasInfo.FightLogicID, UITips_Common_MiniMenu.MiniMenu_Type.UI_Rank});
    }
    /// <summary>
    /// Hides the previous highlight, records this row's rank and highlight as the selection, then
    /// passes the player's skin id to the owning list.
    /// </summary>
    public void onClickButtonRefreshSpine()
    {
        iSelectRank = m_iRank;
        if(m_kCurrentImage_Select != null)
        {
            m_kCurrentImage_Select.SetActive(false);
        }
        m_kCurrentImage_Select = m_kSelfImage_Select;
        m_kCurrentImage_Select.SetActive(true);
        m_kuiMainRankList.ChangePlayerSpine(m_kRoleBasInfo.BaseInfo.CharSkinID);
    }
}
