/*
 * Fills one player's entry in the fight record panel with their on-board skill cards, benched
 * skill cards, active fate tags, total cost and win/lose status. Start takes the parent object and
 * the FightRecordRoleItem, reparents the UI under it, then runs the display methods in order. Each
 * display method reads from m_kRoleItem and writes into children looked up through m_kRcScript.
 * DisplayWinLose also reads cached player data from UIFight by the role's logic ID and greys the
 * panel when HP is at or below zero. End clears that grey state before calling base End.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubFightPlayerInfo_Item : UISubBase
{
    private GameObject m_kObject;
    private FightRecordRoleItem m_kRoleItem;
    private Text m_kTextWinStrak;
    /// <summary>
    /// Caps the number of fate icons at six. The counter in DisplayFate keeps counting past this
    /// cap, but no further icons are created.
    /// </summary>
    private readonly int iMaxFateItemNum = 6;

    /// <summary>
    /// Expects p[0] to be a GameObject and p[1] a FightRecordRoleItem; casts of other types throw.
    /// m_kTextWinStrak must be set before DisplayWinLose runs, which this call order ensures.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kObject = (GameObject)p[0];
        m_kRoleItem = (FightRecordRoleItem)p[1];
        m_kUIObject.transform.SetParent(m_kObject.transform, false);
        m_kTextWinStrak = m_kRcScript.Get("Text_WinStreak").GetComponent<Text>();
        DisplayLineUpSkill();
        DisplayLineDownSkill();
        DisplayFate();
        DisplayCost();
        DisplayWinLose();
    }
    /// <summary>
    /// Star level outweighs quality as long as quality stays below 100: star 2 with quality 3 gives
    /// 203, which beats star 1 with quality 5 at 105.
    /// </summary>
    private int GetCardGrad(FightRecordSkillItem kRoleSkillItem)
    {
        return 0 + kRoleSkillItem.m_iStarLevel * 100 + kRoleSkillItem.m_kObject.iQuality;
    }
    /// <summary>
    /// Uses the same key shape as the overload above, so both skill lists rank cards the same way.
    /// </summary>
    private int GetCardGrad(FightRoleSkillItem kRoleSkillItem)
    {
        return 0 + kRoleSkillItem.m_iStarLevel * 100 + kRoleSkillItem.SkillQuality;
    }
    private void DisplayLineUpSkill()
    {
        var cardSkillRoot = m_kRcScript.Get("Panel_SkillRoot");
        UIManager.ClearChildren(cardSkillRoot);

        // Copies the dictionary values into a list because a dictionary cannot be sorted in place.
        List<FightRecordSkillItem> kSortItemList = new List<FightRecordSkillItem>();
        foreach (var info in m_kRoleItem.m_kLineUpRecordSkillDic.Values)
            kSortItemList.Add(info);
        // Comparing right against left gives descending order, so the highest grade is drawn
        // first.
        kSortItemList.Sort((left, right) =>
        {
            return GetCardGrad(right).CompareTo(GetCardGrad(left));
        });
        foreach (var info in kSortItemList)
        {
            var cardSkillItemUI = ObjectPool.Instance.Fetch("UISubCommonSkillItem", "uiprefab");
            cardSkillItemUI.transform.SetParent(cardSkillRoot.transform, false);
            var kCardScript = cardSkillItemUI.GetComponent<ReferenceCollector>();

            kCardScript.Get("Image_SkillIcon").GetComponent<Image>().sprite = info.GetSmallIcon();
            kCardScript.Get("Text_Level").GetComponent<Text>().text = string.Format("{0}级", info.m_kSkillLevel);

            Color kStarColor = UILib.GetSkillStarColorByQuality(info.m_kObject.iQuality);
            Transform transform = kCardScript.Get("Panel_Star").transform;
            // Child 0 of the star panel shows only at stage 0, and child i shows when i is at most
            // the stage. Stage 2 therefore shows children 1 and 2. Every star is tinted with the
            // quality colour.
            transform.GetChild(0).gameObject.SetActive(info.m_kSkillStage == 0);
            transform.GetChild(0).GetComponent<Image>().color = kStarColor;
            for (int i = 1; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(i <= info.m_kSkillStage);
                transform.GetChild(i).GetComponent<Image>().color = kStarColor;
            }
        }
    }
    private void DisplayLineDownSkill()
    {
        var preCardSkillRoot = m_kRcScript.Get("Panel_PreSkillRoot");
        UIManager.ClearChildren(preCardSkillRoot);

        // This sorts the list held by m_kRoleItem itself, not a copy, so the role item's list
        // stays reordered afterwards.
        List<FightRoleSkillItem> kSortItemList = m_kRoleItem.m_kLineDownRoleSkillItemList;

        kSortItemList.Sort((left, right) =>
        {
            return GetCardGrad(right).CompareTo(GetCardGrad(left));
        });
        foreach (var info in kSortItemList)
        {
            var preCardSkillItemUI = ObjectPool.Instance.Fetch("UISubCommonSkillItem", "uiprefab");
            preCardSkillItemUI.transform.SetParent(preCardSkillRoot.transform, false);
            var kPreCardScript = preCardSkillItemUI.GetComponent<ReferenceCollector>();

            // The sprite name appends "_Level" and the star level to the small model name, so star
            // 2 ends in "_Level2".
            kPreCardScript.Get("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(info.SkillSmallModel + "_Level" + info.m_iStarLevel.ToString(), "DynUI_Utility");
            kPreCardScript.Get("Text_Level").GetComponent<Text>().text = string.Format("Lv{0}", info.SkillLevel);

            Color kStarColor = UILib.GetSkillStarColorByQuality(info.SkillQuality);
            Transform transform = kPreCardScript.Get("Panel_Star").transform;
            transform.GetChild(0).gameObject.SetActive(info.SkillStage == 0);
            transform.GetChild(0).GetComponent<Image>().color = kStarColor;
            for (int i = 1; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(i <= info.SkillStage);
                transform.GetChild(i).GetComponent<Image>().color = kStarColor;
            }
        }
    }
    private void DisplayFate()
    {
        var fateRoot = m_kRcScript.Get("Panel_LianXieRoot");
        UIManager.ClearChildren(fateRoot);

        int iFateNum = 0;

        foreach (KeyValuePair<int, List<int>> sectFateTakeEffectList in m_kRoleItem.m_kSectFateTakeEffectDict)
        {
            var sectInfo = Config_Sects.Instance.Get(sectFateTakeEffectList.Key);
            int iRequired = 0;
            // Scans the thresholds from last to first and keeps the first one that does not exceed
            // the member count. With kRequired {2,4,6} and 5 members it picks 4. If no threshold
            // is met, iRequired stays 0 and nothing is drawn.
            for (int i = sectInfo.kRequired.Count - 1; i >= 0; i--)
            {
                if (sectInfo.kRequired[i] <= sectFateTakeEffectList.Value.Count)
                {
                    iRequired = sectInfo.kRequired[i];
                    break;
                }
            }

            if (iRequired != 0)
            {
                // The pre-increment counts every active fate. Once the count passes six, the loop
                // skips the entry. Sects are handled before ways, so sects take the slots first.
                if(iMaxFateItemNum < ++iFateNum)
                {
                    continue;
                }
                var fateItemUI = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");
                fateItemUI.transform.SetParent(fateRoot.transform, false);
                var fateItemText = fateItemUI.transform.GetChild(0).GetComponent<Text>();
                fateItemText.text = iRequired.ToString() + sectInfo.kName;
                fateItemText.color = Color.white;
                fateItemUI.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(sectInfo.kFightReportBGIcon, "DynUI_Utility");
                fateItemUI.GetComponent<Image>().material = null;
            }

        }
        // Ways use the same threshold search as sects, but their tag text is dark grey instead of
        // white.
        foreach (KeyValuePair<int, List<int>> wayFateTakeEffectList in m_kRoleItem.m_kWayFateTakeEffectDict)
        {
            var wayInfo = Config_Ways.Instance.Get(wayFateTakeEffectList.Key);
            int iRequired = 0;
            for (int i = wayInfo.kRequired.Count - 1; i >= 0; i--)
            {
                if (wayInfo.kRequired[i] <= wayFateTakeEffectList.Value.Count)
                {
                    iRequired = wayInfo.kRequired[i];
                    break;
                }
            }

            if (iRequired != 0)
            {
                if (iMaxFateItemNum < ++iFateNum)
                {
                    continue;
                }
                var fateItemUI = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");
                fateItemUI.transform.SetParent(fateRoot.transform, false);
                var fateItemText = fateItemUI.transform.GetChild(0).GetComponent<Text>();
                fateItemText.text = iRequired.ToString() + wayInfo.kName;
                fateItemText.color = UILib.HexToColor("3A3A3A");
                fateItemUI.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(wayInfo.kFightReportBGIcon, "DynUI_Utility");
            }
        }
    }
    private void DisplayCost()
    {
        int iNum = 0;

        // Each skill adds its base cost times COMPOSE_COUNT raised to (star level minus 1). If
        // COMPOSE_COUNT were 3, a cost-2 skill at star 2 would add 6. The cast truncates the
        // double that Math.Pow returns.
        foreach (var info in m_kRoleItem.m_kLineUpRecordSkillDic)
            iNum += info.Value.m_kObject.iCost * (int)Math.Pow(FightConfig.COMPOSE_COUNT, info.Value.m_iStarLevel - 1);

        m_kRcScript.Get("Text_Cost").GetComponent<Text>().text = iNum.ToString();
    }
    private void DisplayWinLose()
    {
        // The streak label starts hidden and is shown only when a streak reaches three.
        m_kTextWinStrak.gameObject.SetActive(false);
        // When no cache entry exists for the role, the method logs and returns. This leaves the
        // grey state, the win-lose text and the attacker block as they were.
        if (!UIFight.m_kPlayerCacheData.TryGetValue(m_kRoleItem.m_iRoleLogicID, out UIFight_CacheData playerData))
        {
            LoggerLib.Error(string.Format("找不到玩家m_kRoleItem.m_iLogicID {0}", m_kRoleItem.m_iRoleLogicID));
            return;
        }
        // Grey marks a player whose HP has reached zero or below. The flag is set both ways
        // because the same UI can carry state from an earlier display.
        if (playerData.m_iCurrentHp <= 0)
        {
            m_kRcScript.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = true;
        }
        else
        {
            m_kRcScript.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = false;
        }
        int iWinStreak = playerData.m_iWinningStreak;
        int iLosingStreak = playerData.m_iLosingStreak;
        int iWinRound = playerData.m_iWinRound;
        int iLoseRound = playerData.m_iLoseRound;
        if (iWinStreak >= 3)
        {
            m_kTextWinStrak.text = string.Format("{0}连胜", iWinStreak);
            m_kTextWinStrak.gameObject.SetActive(true);
            m_kTextWinStrak.color = UILib.HexToColor("5bff3b");
        }
        // This check runs after the win-streak check, so if both streaks are three or more, the
        // losing-streak text and colour win.
        if (iLosingStreak >= 3)
        {
            m_kTextWinStrak.text = string.Format("{0}连败", iLosingStreak);
            m_kTextWinStrak.gameObject.SetActive(true);
            m_kTextWinStrak.color = UILib.HexToColor("ff7575");
        }
        m_kRcScript.Get("Text_WinLose").GetComponent<Text>().text = iWinRound.ToString() + "-" + iLoseRound.ToString();
        // The attacker block is hidden first and shown again only for a dead player whose killer
        // role is found through DeathBlowLogicID.
        m_kRcScript.Get("Image_AtkPlayerRoot").SetActive(false);

        if (playerData.m_iCurrentHp <= 0)
        {
            FightRoleItem kAttackerRole = FightManager.Instance.GetFightRoleItem(m_kRoleItem.DeathBlowLogicID);
            if(kAttackerRole!= null)
            {
                m_kRcScript.Get("Image_AtkPlayerRoot").SetActive(true);
                m_kRcScript.Get("Image_AtkPlayerIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kAttackerRole.PlayerCharacterHeadIconFrame, "DynUI_PlayerPic");
                m_kRcScript.Get("Image_AtkPlayerRoot").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kAttackerRole.PlayerCharacterHeadIcon, "DynUI_PlayerPic");
                m_kRcScript.Get("Text_AtkPlayerName").GetComponent<Text>().text = kAttackerRole.m_kRoleName;
                // The round shown is DeadRound from the record, not a value computed here.
                m_kRcScript.Get("Text_AtkPlayerRound").GetComponent<Text>().text = string.Format("于{0}轮淘汰", m_kRoleItem.DeadRound);
            }
        }
    }
    public override void Update(float dt)
    {
    }
    public override void End()
    {
        // Clears the grey flag before base End runs, so the panel does not stay grey after it
        // ends.
        m_kRcScript.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = false;
        base.End();
    }
}
