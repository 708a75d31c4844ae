/*
 * Builds a scoreboard of fight players from the shared UIFight player cache, with one title row
 * and one detail sub-UI per player. Living players come first, ordered by current HP, and dead
 * players follow, ordered by rank. Start uses the current game state to choose whether refreshes
 * come from playback round steps or from the summary event, subscribes to that one and draws once.
 * End removes that same listener, ungreys the background rows and ends every detail sub-UI. Each
 * refresh clears both panels and respawns all rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using System.Linq;
using UnityEngine.UI;

public class UIFightPlayersInfo : UIBase
{
    /// <summary>
    /// Holds the detail sub-UIs created by SpawnInfoContent so that End can end each of them.
    /// </summary>
    private List<UISubFightPlayerInfo_Item> m_kUISubFightPlayerInfo_ItemList = new List<UISubFightPlayerInfo_Item>();

    private GameObject m_kButtonClose;
    private GameObject m_kPanel_InfoContent;
    private GameObject m_kPanel_PlayerTitle;

    private UIFight m_kUiFight;

    /// <summary>
    /// Captured once in Start; End relies on it to remove the same listener that Start added.
    /// </summary>
    private bool m_bGameStateFightPlayBack;
    /// <summary>
    /// Background rows: child n is tinted and marked for the nth displayed player, and these rows
    /// persist across refreshes.
    /// </summary>
    private Transform m_kBGRoot;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";
        base.Start(p);

        m_kUiFight = UIManager.Instance.GetSingleUI<UIFight>();

        // An index past the last sibling puts the panel last, so Unity UI draws it above its
        // siblings.
        m_kUIObject.transform.SetSiblingIndex(100);

        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);

        m_kPanel_InfoContent = m_kRcScript.Get("Panel_InfoContent");
        m_kPanel_PlayerTitle = m_kRcScript.Get("Panel_PlayerTitle");

        if (m_bGameStateFightPlayBack)
        {
			EventLib.AddListener<int>(FightEvent.FightPlayBackStepRound, onEventCallbackPlayBackStepRound);
        }
        else
        {
			EventLib.AddListener(FightEvent.SumaryState, onEventCallbackSumaryState);
        }

        RefreshAll();

        m_kRcScript.Get("Panel_PlayerDetail").GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;
    }

	private void onEventCallbackPlayBackStepRound(int m_iPlayRound)
    {
        RefreshAll();
    }

    void RefreshAll()
    {
        // Reorders the shared cache by descending current HP and writes it back, so the loop below
        // visits entries in that order.
        UIFight.m_kPlayerCacheData = UIFight.m_kPlayerCacheData.OrderByDescending(p => p.Value.m_iCurrentHp).ToDictionary(p => p.Key, o => o.Value);

        m_kBGRoot = m_kRcScript.Get("Image_BG2").transform;
        // Rows start at child 1 because titles are numbered from 1. Hiding each row's second child
        // clears the local-player marker left by the previous refresh.
        for (int i = 1; i < m_kBGRoot.childCount; i++)
        {
            m_kBGRoot.GetChild(i).GetChild(1).gameObject.SetActive(false);
        }

        // Both panels are rebuilt from scratch each time, so repeated refreshes do not stack rows.
        UIManager.ClearChildren(m_kPanel_PlayerTitle);
        UIManager.ClearChildren(m_kPanel_InfoContent);

        // Running row number shared by living and dead players, so dead rows continue the
        // numbering after the living ones.
        int Count = 0;

        var DeadPlayerRecordRoleItemList = new List<FightRecordRoleItem>();

        foreach (var item in UIFight.m_kPlayerCacheData)
        {
            FightRecordRoleItem kFightRecordRoleItem = null;
            FightRoleItem kFightRoleItem = null;
            FightManager.Instance.m_kFightInstance.m_kRoleItemDict.TryGetValue(item.Key, out kFightRoleItem);

            if (m_bGameStateFightPlayBack)
            {
                // In playback the role data comes from GetFightRecordItem(int.MaxValue).
                // Otherwise, or when no entry exists, it is built from the live fight role below.
                FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic.TryGetValue(item.Key, out kFightRecordRoleItem);
            }

            // The mirror role is left off the board entirely.
            if( item.Key != FightConfig.MIRROR_ROLE_ID )
            {
                if (kFightRecordRoleItem == null)
                {
                    kFightRecordRoleItem = new FightRecordRoleItem(
                        kFightRoleItem,
                        null
                        );
                }

                // Players at exactly 0 HP are held back and shown after all living players.
                if (item.Value.m_iCurrentHp == 0)
                {
                    DeadPlayerRecordRoleItemList.Add(kFightRecordRoleItem);
                    continue;
                }

                SpawnPlayerTitle(kFightRecordRoleItem, ++Count);
                SpawnInfoContent(kFightRecordRoleItem);
            }

        }

        // Dead players are ordered by ascending m_iRank. With ranks 5 and 4 after three living
        // rows, rank 4 gets row 4 and rank 5 gets row 5.
        DeadPlayerRecordRoleItemList.Sort((a ,b)=>{
            return a.m_iRank.CompareTo(b.m_iRank);
        });

        for (int i = 0; i < DeadPlayerRecordRoleItemList.Count  ; i++)
        {
            var item = DeadPlayerRecordRoleItemList[i];
            SpawnPlayerTitle(item, ++Count);
            SpawnInfoContent(item);
        }
    }

	private void onEventCallbackSumaryState()
    {
        RefreshAll();
    }

    /// <summary>
    /// Fills a pooled title row for one player. iSortCount selects the matching background child,
    /// so it must be at least 1 and within the background's child count.
    /// </summary>
    void SpawnPlayerTitle(FightRecordRoleItem kRoleItem, int iSortCount)
    {
        GameObject kUIFightPlayerInfo_TitleItemTmp = ObjectPool.Instance.Fetch("UISubFightPlayerTitle_Item", "uiprefab");
        kUIFightPlayerInfo_TitleItemTmp.transform.SetParent(m_kPanel_PlayerTitle.transform, false);
        ReferenceCollector kUIFightPlayerInfo_TitleItemRC = kUIFightPlayerInfo_TitleItemTmp.GetComponent<ReferenceCollector>();

        Text kText_PlayerName = kUIFightPlayerInfo_TitleItemRC.Get("Text_PlayerName").GetComponent<Text>();
        kText_PlayerName.text = kRoleItem.RoleName;

        // Dead here means HP at or below 0. Dead rows get a grey name, the dead label, no rank
        // icon, and grey tint on both the row and its background.
        bool bDead = UIFight.m_kPlayerCacheData[kRoleItem.m_iRoleLogicID].m_iCurrentHp <= 0;

        kText_PlayerName.color = bDead ? UILib.HexToColor("CFCFCF") : Color.white;

        kUIFightPlayerInfo_TitleItemRC.Get("Text_Dead").SetActive(bDead);
        kUIFightPlayerInfo_TitleItemRC.Get("Image_RankStagePic").SetActive(!bDead);
        kUIFightPlayerInfo_TitleItemRC.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = bDead;
        m_kBGRoot.GetChild(iSortCount).GetComponent<CustomUIGrey>().isGray = bDead;

        // Only the local player's background row shows its second child as a marker.
        if (kRoleItem.m_iRoleLogicID == UserManager.Instance.RoleLogicID)
        {
            m_kBGRoot.GetChild(iSortCount).GetChild(1).gameObject.SetActive(true);
        }

        string kIconPath = kRoleItem.PlayerHeadIcon;
        // The icon and frame sprites are replaced only when a path is given; otherwise the image
        // is left as it is.
        if (kIconPath != null)
        {
            Sprite kIcon = UIManager.Instance.GetImageSprite(kIconPath, "DynUI_PlayerPic");
            Image kImage_PlayerIcon = kUIFightPlayerInfo_TitleItemRC.Get("Image_PlayerIcon").GetComponent<Image>();
            kImage_PlayerIcon.sprite = kIcon;
        }

        kIconPath = kRoleItem.PlayerFrame;
        if (kIconPath != null)
        {
            Sprite kFrame = UIManager.Instance.GetImageSprite(kIconPath, "DynUI_PlayerPic");
            Image kImage_PlayerFrame = kUIFightPlayerInfo_TitleItemRC.Get("Image_PlayerFrame").GetComponent<Image>();
            kImage_PlayerFrame.sprite = kFrame;
        }
        
        var kSmallRankData = Config_ScoreRaceRank.Instance.Get(kRoleItem.RoleRaceRank);

        Text kText_RaceRank = kUIFightPlayerInfo_TitleItemRC.Get("Text_RaceRank").GetComponent<Text>();
        kText_RaceRank.text = kSmallRankData.kSmallName;

        Sprite kSmallRankIcon = UIManager.Instance.GetImageSprite(kSmallRankData.kSmallIcon, "DynUI_Common");
        Image kSmallRankIconImage = kUIFightPlayerInfo_TitleItemRC.Get("Image_RankStagePic").GetComponent<Image>();
        kSmallRankIconImage.sprite = kSmallRankIcon;

        Text kText_HP = kUIFightPlayerInfo_TitleItemRC.Get("Text_HP").GetComponent<Text>();
        // Shows the cached current HP, read from the sorted shared cache rather than from the role
        // item.
        float fMaxHp = UIFight.m_kPlayerCacheData[kRoleItem.m_iRoleLogicID].m_iCurrentHp;
        kText_HP.text = fMaxHp.ToString();

        Text kText_Count = kUIFightPlayerInfo_TitleItemRC.Get("Text_Count").GetComponent<Text>();
        kText_Count.text = kRoleItem.m_iMaxLineUpCount.ToString();

        Text kText_Money = kUIFightPlayerInfo_TitleItemRC.Get("Text_Money").GetComponent<Text>();
        kText_Money.text = kRoleItem.m_iCoin.ToString();
    }

    /// <summary>
    /// Creates a detail sub-UI under the info panel, passing the panel and the role item as its
    /// start arguments, and records it so End can end it.
    /// </summary>
    void SpawnInfoContent(FightRecordRoleItem kRoleItem)
    {
        UISubFightPlayerInfo_Item kUISubFightPlayerInfo_Item = new UISubFightPlayerInfo_Item();
        kUISubFightPlayerInfo_Item.Creator("UISubFightPlayerInfo_Item");
        kUISubFightPlayerInfo_Item.Start(new object[]
        {
            m_kPanel_InfoContent,
            kRoleItem
        });
        m_kUISubFightPlayerInfo_ItemList.Add(kUISubFightPlayerInfo_Item);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        if (m_bGameStateFightPlayBack)
        {
			EventLib.RemoveListener<int>(FightEvent.FightPlayBackStepRound, onEventCallbackPlayBackStepRound);
        }
        else
        {
			EventLib.RemoveListener(FightEvent.SumaryState, onEventCallbackSumaryState);
        }

        m_kButtonClose.GetComponent<Button>().onClick.RemoveAllListeners();

        // Background rows are not cleared by the panel rebuild, so their grey tint is reset here.
        foreach (var item in m_kBGRoot.GetComponentsInChildren<CustomUIGrey>())
        {
            item.isGray = false;
        }

        for (int i = 0; i < m_kUISubFightPlayerInfo_ItemList.Count; i++)
        {
            m_kUISubFightPlayerInfo_ItemList[i].End();
        }
        m_kUISubFightPlayerInfo_ItemList.Clear();

        base.End();
    }

    void onClickButtonClose()
    {
        End();
    }
}
