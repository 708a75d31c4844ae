/*
 * Shows one teammate in a score-race room: name, level, frame, head icon, rank icon and name, and
 * a ready marker. SetMateTitleInfo stores the room-role data and fills every widget. SetReady and
 * the mini-menu button both read that stored data. Clicking the button opens a tip-layer mini menu
 * anchored to it, passing the role ID and fight logic ID.
 */
using Protocol;
using UnityEngine.UI;

public class UISubMainMenu_MateTitleInfo : UISubBase
{
    private Text m_kText_MateName;
    private Text m_kText_Level;
    private Text m_kText_Rank;
    private Image m_kImage_Frame;
    private Image m_kImage_HeadPic;
    private Image m_kImage_Rank;

    private Button m_kButton_OpenMiniMenu;

    /// <summary>
    /// Null until SetMateTitleInfo runs. SetReady and the button handler dereference it, so they
    /// depend on that call having happened first.
    /// </summary>
    private ST_SCORE_RACE_ROOM_ROLE m_kRoomRoleInfo;

    public long RoleLogicId
    {
        // Returns 0 when no room-role data has been set yet.
        get { return m_kRoomRoleInfo?.RoleInfo.RoleID ?? 0; }
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kText_MateName = m_kRcScript.Get("Text_MateName").GetComponent<Text>();
        m_kText_Level = m_kRcScript.Get("Text_Level").GetComponent<Text>();
        m_kText_Rank = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kImage_Frame = m_kRcScript.Get("Image_Frame").GetComponent<Image>();
        m_kImage_HeadPic = m_kRcScript.Get("Image_HeadPic").GetComponent<Image>();
        m_kImage_Rank = m_kRcScript.Get("Image_Rank").GetComponent<Image>();
        m_kButton_OpenMiniMenu = m_kRcScript.Get("Button_OpenMiniMenu").GetComponent<Button>();
        m_kButton_OpenMiniMenu.onClick.AddListener(onClickButton_OpenMiniMenu);
    }

    private void onClickButton_OpenMiniMenu()
    {
        // Passes the button object as the menu anchor, together with the role and fight IDs from
        // the stored data.
        UIManager.Instance.CreateUI<UITips_Common_MiniMenu>(UI_LAYOUT.Tip,
            m_kButton_OpenMiniMenu.gameObject,
            m_kRoomRoleInfo.RoleInfo.RoleID, 
            m_kRoomRoleInfo.RoleInfo.FightLogicID, 
            UITips_Common_MiniMenu.MiniMenu_Type.UI_Team);
    }

    public void SetReady()
    {
        m_kRcScript.Get("Text_Ready").SetActive(m_kRoomRoleInfo.IsReady);
    }

    public void SetMateTitleInfo(ST_SCORE_RACE_ROOM_ROLE kRoomRoleInfo)
    {
        m_kRoomRoleInfo = kRoomRoleInfo;

        m_kText_MateName.text = m_kRoomRoleInfo.RoleInfo.RoleName;
        m_kText_Level.text = $"{m_kRoomRoleInfo.RoleInfo.DetailInfo.Level}级";
        // The frame is changed only when the config has an entry with an asset name. Otherwise the
        // previous sprite is kept. The head icon below follows the same rule.
        var frame = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoomRoleInfo.RoleInfo.DetailInfo.CharacterFrameID)?.kAssetName;
        if (frame!=null)
        {
            var pic = UIManager.Instance.GetImageSprite(frame, "DynUI_PlayerPic");
            m_kImage_Frame.sprite = pic;
        }
        var headIcon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoomRoleInfo.RoleInfo.DetailInfo.CharacterHeadIconID)?.kAssetName;
        if (headIcon!=null)
        {
            var pic = UIManager.Instance.GetImageSprite(headIcon, "DynUI_PlayerPic");
            m_kImage_HeadPic.sprite = pic;
        }

        // The stored rank score is turned into a rank by ScoreRaceHelper. That rank selects the
        // config row that supplies both the small icon and the small name.
        var kScoreRaceCsv = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kRoomRoleInfo.RoleInfo.DetailInfo.ScoreRaceRankScore));
        var pPic = UIManager.Instance.GetImageSprite(kScoreRaceCsv.kSmallIcon, "DynUI_Common");
        m_kText_Rank.text = kScoreRaceCsv.kSmallName;
        m_kImage_Rank.sprite = pPic;

        m_kRcScript.Get("Text_Ready").SetActive(m_kRoomRoleInfo.IsReady);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Removes every listener on the button, not just the one Start added.
        m_kButton_OpenMiniMenu.GetComponent<Button>().onClick.RemoveAllListeners();
    }
}
