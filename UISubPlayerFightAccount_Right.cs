/*
 * Fills the right-hand row for one player on the results screen: ranked tier and score change,
 * lineup skills, active sect and way bonds, total skill cost, and streak with round record. Start
 * attaches the row to the given panel, reads the record's skill info and fetches the tier and
 * reward configs. It then writes the tier and score and runs the four Display steps in order. End
 * clears the skill and bond containers those steps filled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerFightAccount_Right : UISubBase
{
    /// <summary>
    /// 队伍列表构建背景
    /// </summary>
    private GameObject m_kPanel_InfoContent;
    /// <summary>
    /// 队伍列表构建数据
    /// </summary>
    private PlayerFightHistoryAdapter m_kPlayerRecordInfo;
    /// <summary>
    /// 战斗id
    /// </summary>
    private int m_iBattleId;
    /// <summary>
    /// 构建技能用数据
    /// </summary>
    private SkillInfoAdapter m_kRoleSkillRecordInfo = new SkillInfoAdapter();

    public UISubPlayerFightAccount_Right(int iBattleId)
    {
        m_iBattleId = iBattleId;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPanel_InfoContent = (GameObject)p[0];
        m_kPlayerRecordInfo = (PlayerFightHistoryAdapter)p[1];
        this.m_kUIObject.transform.SetParent(m_kPanel_InfoContent.transform, false);
        // Every Display step below reads its lineup and bond data from this record's skill info.
        m_kRoleSkillRecordInfo = m_kPlayerRecordInfo.m_kRoleSkillRecordInfo;
        //排位段位
        Config_ScoreRaceRank_Object config = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kPlayerRecordInfo.m_iRoleRankScore));
        Config_BattleFields_Object kBattleFieldObject = Config_BattleFields.Instance.Get(m_iBattleId);
        // A missing battle config logs and returns before the tier, score, skills, bonds, cost and
        // streaks are written.
        if (kBattleFieldObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_BattleFields_Object{m_iBattleId}");
            return;
        }
        Config_FightReward_Object kReward = Config_FightReward.Instance.Get(kBattleFieldObject.kRankRewardList[m_kPlayerRecordInfo.m_iRank-1]);
        //段位图片
        Sprite ksprite = UIManager.Instance.GetImageSprite(config.kSmallIcon, "DynUI_Common");
        m_kRcScript.Get("Image_Rank").GetComponent<Image>().sprite = ksprite;
        //段位名
        m_kRcScript.Get("Text_Rank").GetComponent<Text>().text = config.kSmallName;
        //排位积分变化
        Text kText_Score = m_kRcScript.Get("Text_Score").GetComponent<Text>();
        // The format +#;-#;0 adds a sign to nonzero values: 15 shows "+15", -8 shows "-8" and 0
        // shows "0". Negative scores are red; zero and positive scores are green.
        string iScore = kReward.iRankScore.ToString("+#;-#;0");
        Color kColor = kReward.iRankScore < 0 ? UILib.HexToColor("E95555") : UILib.HexToColor("7CE77C");
        // Players still alive and not in first place have no settled reward, so the change shows
        // as a white "?".
        if (m_kPlayerRecordInfo.m_iCurrentHP > 0 && m_kPlayerRecordInfo.m_iRank != 1)
        {
            iScore = "?";
            kColor = Color.white;
        }
        kText_Score.text = iScore;
        kText_Score.color = kColor;


        //构建技能
        DisplayLineUpSkill();
        //构建缘分
        DisplayFate();
        //花费积分
        DisplayCost();
        //连胜连败
        DisplayWinLose();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// 组件卸载
    /// </summary>
    public override void End()
    {
        UIManager.ClearChildren(m_kRcScript.Get("Panel_SkillRoot"), 0);
        UIManager.ClearChildren(m_kRcScript.Get("Panel_JiBan"), 0);
        base.End();
    }
    

    /// <summary>
    /// 构建技能
    /// </summary>
    private void DisplayLineUpSkill()
    {
        GameObject iconRoot = m_kRcScript.Get("Panel_SkillRoot");
        Transform kNullRoot = m_kRcScript.Get("Panel_SkillNullRoot").transform;
        // Previous skill items are cleared before new ones are added.
        UIManager.ClearChildren(iconRoot, 0);

        m_kRoleSkillRecordInfo.SkillItemSort();
        int count = 0;
        // Each lineup skill hides the placeholder at its index and adds a pooled skill item, so
        // the lineup must not hold more skills than the placeholder root has children. The icon
        // name joins the small model, "_Level" and the start level; for example, model X at start
        // level 2 gives X_Level2.
        foreach (var item in m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            kNullRoot.GetChild(count++).GetComponent<Image>().enabled = false;
            GameObject item_used = ObjectPool.Instance.Fetch("UISubCommonSkillItem", "uiprefab");
            item_used.transform.SetParent(iconRoot.transform, false);
            ReferenceCollector kItemRC = item_used.GetComponent<ReferenceCollector>();
            kItemRC.Get("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(item.SkillSmallModel + "_Level" + item.StartLevel, "DynUI_Utility");
            kItemRC.Get("Text_Level").GetComponent<Text>().text = $"{item.SkillLevel}级";
            Color skillStarColor = UILib.GetSkillStarColorByQuality(item.m_kSkillObject.iQuality);
            Transform panel_Star = kItemRC.Get("Panel_Star").transform;
            // Star child 0 shows only at stage 0. Children 1 and up show when their index is at
            // most the stage, so stage 2 lights children 1 and 2. All stars use the quality color.
            panel_Star.GetChild(0).gameObject.SetActive(item.SkillStage == 0);
            panel_Star.GetChild(0).GetComponent<Image>().color = skillStarColor;
            for (int i = 1; i < panel_Star.childCount; i++ )
            {
                panel_Star.GetChild(i).gameObject.SetActive(i <= item.SkillStage);
                panel_Star.GetChild(i).GetComponent<Image>().color = skillStarColor;
            }
        }
        // Placeholders past the last skill are re-enabled so that empty slots still show.
        while (count < kNullRoot.childCount)
        {
            kNullRoot.GetChild(count++).GetComponent<Image>().enabled = true;
        }
    }

    private void DisplayFate()
    {
        GameObject kPanel_JiBan = m_kRcScript.Get("Panel_JiBan");
        UIManager.ClearChildren(kPanel_JiBan, 0);
        //获取门派缘分
        foreach (var item in m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict)
        {
            List<int> kRequiredSectFates = Config_Sects.Instance.Get(item.Key).kRequired;
            // A bond is shown only when its skill count reaches the first threshold in kRequired:
            // with thresholds 2, 4 and 6, a count of 1 is skipped and a count of 3 is shown. Sect
            // bonds pass true and way bonds pass false to UISubBuffStats.
            if (item.Value.Count < kRequiredSectFates[0])
            {
                continue;
            }

            UISubBuffStats m_kUISubBuffStats = new UISubBuffStats(true, 0.7f);
            m_kUISubBuffStats.Creator("UISubBuffStats");
            m_kUISubBuffStats.Start(kPanel_JiBan, item.Key, item.Value.Count);
        }
        //获取流派缘分
        foreach (var item in m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict)
        {
            List<int> kRequiredWayFates = Config_Ways.Instance.Get(item.Key).kRequired;
            if (item.Value.Count < kRequiredWayFates[0])
            {
                continue;
            }

            UISubBuffStats m_kUISubBuffStats = new UISubBuffStats(false, 0.7f);
            m_kUISubBuffStats.Creator("UISubBuffStats");
            m_kUISubBuffStats.Start(kPanel_JiBan, item.Key, item.Value.Count);
        }
    }

    private void DisplayCost()
    {
        // Sums SkillPrice over the lineup; an empty lineup shows 0.
        int cost = 0;
        foreach (var item in m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            cost += item.SkillPrice;
        }
        //技能花费
        m_kRcScript.Get("Text_Cost").GetComponent<Text>().text = cost.ToString();
    }

    private void DisplayWinLose()
    {
        GameObject WinStreakObject = m_kRcScript.Get("Text_WinStreak");
        Text m_kText_WinStreak = WinStreakObject.GetComponent<Text>();
        WinStreakObject.SetActive(false);
        // The loss check runs second, so if both streaks are 3 or more, the loss text and color
        // are shown; if both are below 3, the label stays hidden.
        if (m_kPlayerRecordInfo.m_iWinningStreak >= 3)
        {
            m_kText_WinStreak.text = $"{m_kPlayerRecordInfo.m_iWinningStreak}连胜";
            m_kText_WinStreak.color = UILib.HexToColor("5BFF3B");
            WinStreakObject.SetActive(true);
        }
        if (m_kPlayerRecordInfo.m_iLosingStreak >= 3)
        {
            m_kText_WinStreak.text = $"{m_kPlayerRecordInfo.m_iLosingStreak}连败";
            m_kText_WinStreak.color = UILib.HexToColor("FF7575");
            WinStreakObject.SetActive(true);
        }
        // Shows the round record as wins-losses; for example, 5 won and 2 lost shows "5-2".
        m_kRcScript.Get("Text_WinLose").GetComponent<Text>().text = m_kPlayerRecordInfo.m_iWinRound.ToString() + "-" + m_kPlayerRecordInfo.m_iLoseRound.ToString();
    }
}
