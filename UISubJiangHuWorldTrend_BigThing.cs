/*
 * Draws the detail panel for one world-trend event. Start takes the static config, the server's
 * live data and the current progress state. It fills the condition text using one of four rules
 * chosen by the config's iType, then sets the progress bar, the countdown and a row of reward
 * items. Reward items come from an object pool and are tracked in m_kRewardItemList. End must be
 * called to remove their listeners and return them to the pool. Update only refreshes the
 * countdown. For type 6, a global touch listener closes the rank list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Common;
using DG.Tweening;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubJiangHuWorldTrend_BigThing : UISubBase
{
    private Config_JiangHuWorldTrend_Object m_kConfigObject;
    private ST_GAME_SERVER_JIANGHU_WORLD_TREND m_kSeverData;
    /// <summary>
    /// Chooses the backgrounds, grey states, colours and reward labels. Start, RefreshTime,
    /// RefreshRewardItem and onClickButton_Explain all read it.
    /// </summary>
    private WorldTrendProgressType m_kTrendProgress;
    private Text m_kText_Condition;
    private Text m_kText_EndTime;
    private Button m_kButton_Explain;
    private Button m_kButton_Rank;
    private Text m_kText_Rank;
    private Text m_kContent_Rank;
    private Text m_kText_Progress;
    private Text m_kText_ProgressPercent;
    private RectTransform m_kImage_ProgressFG;
    private Text m_kText_Introduction;
    private Button m_kButton_RankList;
    /// <summary>
    /// Holds every reward item fetched in CreateSubItem, so End can strip its click listeners and
    /// recycle it.
    /// </summary>
    private List<GameObject> m_kRewardItemList = new();

    /// <summary>
    /// Only stores its arguments; all widget lookup waits for Start, which expects the parent
    /// GameObject as p[0].
    /// </summary>
    public UISubJiangHuWorldTrend_BigThing(Config_JiangHuWorldTrend_Object value, ST_GAME_SERVER_JIANGHU_WORLD_TREND kSeverData, WorldTrendProgressType kTrendProgress)
    {
        m_kConfigObject = value;
        m_kSeverData = kSeverData;
        m_kTrendProgress = kTrendProgress;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject parent = (GameObject)p[0];
        // Passing false for worldPositionStays keeps the prefab's local layout under the new
        // parent.
        m_kUIObject.transform.SetParent(parent.transform, false);
        m_kButton_Explain = m_kRcScript.Get("Button_Explain").GetComponent<Button>();
        m_kButton_Explain.onClick.AddListener(onClickButton_Explain);
        m_kButton_Rank = m_kRcScript.Get("Button_Rank").GetComponent<Button>();
        m_kButton_Rank.onClick.AddListener(onClickButton_Rank);
        m_kButton_RankList = m_kRcScript.Get("Button_RankList").GetComponent<Button>();
        m_kButton_RankList.onClick.AddListener(onClickButton_RankList);
        // The rank button and rank list start hidden. The type 6 branch shows the button again for
        // an opened trend, and onClickButton_Rank shows the list.
        m_kButton_Rank.gameObject.SetActive(false);
        m_kRcScript.Get("ScrollView_RankList").SetActive(false);
        m_kText_Rank = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kContent_Rank = m_kRcScript.Get("Content_Rank").GetComponent<Text>();
        m_kText_Progress = m_kRcScript.Get("Text_Progress").GetComponent<Text>();
        m_kText_ProgressPercent = m_kRcScript.Get("Text_ProgressPercent").GetComponent<Text>();
        m_kImage_ProgressFG = m_kRcScript.Get("Image_ProgressFG").GetComponent<RectTransform>();
        m_kRcScript.Get("Image_Bg1").SetActive(m_kTrendProgress != WorldTrendProgressType.Unopened);
        m_kRcScript.Get("Image_Bg2").SetActive(m_kTrendProgress == WorldTrendProgressType.Unopened);
        m_kRcScript.Get("Image_Title").GetComponent<CustomUIGrey>().isGray = m_kTrendProgress == WorldTrendProgressType.Unopened;
        // Greys the explain button in exactly the two states where onClickButton_Explain shows a
        // tip instead of the story.
        m_kButton_Explain.transform.GetComponent<CustomUIGrey>().isGray = m_kTrendProgress == WorldTrendProgressType.Unopened || m_kTrendProgress == WorldTrendProgressType.InProgress;
        m_kText_Introduction = m_kRcScript.Get("Text_Introduction").GetComponent<Text>();
        m_kText_Introduction.text = m_kConfigObject.kEasyDesc;
        m_kText_Introduction.color = UILib.HexToColor(m_kTrendProgress == WorldTrendProgressType.Unopened ? "C2CED7" : "AED1ED");
        m_kRcScript.Get("Text_Title").GetComponent<Text>().text = m_kConfigObject.kTitle;
        m_kText_Condition = m_kRcScript.Get("Text_Condition").GetComponent<Text>();
        m_kText_Condition.color = UILib.HexToColor(m_kTrendProgress == WorldTrendProgressType.Unopened ? "D7D4C2" : "EBE3AE");
        m_kText_EndTime = m_kRcScript.Get("Text_EndTime").GetComponent<Text>();
        // RefreshTime can hide this again when the server has no positive StartTime.
        m_kText_EndTime.gameObject.SetActive(m_kTrendProgress == WorldTrendProgressType.InProgress);
        // Each type branch below fills these values; the condition markers and the progress bar
        // read them afterwards.
        int iCurruntProgress = 0;
        int iTotalProgress = 0;
        bool bDone = false;

        if (m_kConfigObject.iType == 6)
        {
            // Type 6 is a ranking: it shows the rank list instead of a progress bar, and it counts
            // as done once CompleteTime is positive.
            m_kButton_Rank.gameObject.SetActive(m_kTrendProgress != WorldTrendProgressType.Unopened);
            m_kText_Condition.text = "[目标]" + m_kConfigObject.kDesc;
            // This listener is added only for type 6, and End removes it under the same check, so
            // the two must stay paired.
            EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
            m_kText_Rank.text = "";
            m_kContent_Rank.text = "";

            // Each entry becomes one line with a Chinese ordinal counted from one. The same text
            // goes into both rank fields, and an empty RankList leaves both blank.
            for (int i = 0; i < m_kSeverData.RankList.Count; i++)
            {
                m_kText_Rank.text += "第" + UILib.NumberToChinese(i + 1) + "名：" + m_kSeverData.RankList[i] + "\n";
                m_kContent_Rank.text += "第" + UILib.NumberToChinese(i + 1) + "名：" + m_kSeverData.RankList[i] + "\n";
            }

            bDone = m_kSeverData.CompleteTime > 0;
        }
        else if (m_kConfigObject.iType == 7)
        {
            // Type 7 splits the description at its first single-digit placeholder. The text before
            // it, the names of all points in kPrams joined by '、', and the text after it form the
            // condition. For example, "Take {0} now" with points A and B gives "[目标]Take A、B now".
            m_kText_Condition.text = "[目标]";
            Match kMatch = Regex.Match(m_kConfigObject.kDesc, @"\{\d\}"); //匹配{0}这种替换格式
            m_kText_Condition.text += m_kConfigObject.kDesc.Remove(kMatch.Index);
            int iIndex = 0;

            for (int i = 0; i < m_kConfigObject.kPrams.Count; i++)
            {
                Config_JiangHuPoint_Object kConfigObject = Config_JiangHuPoint.Instance.Get(m_kConfigObject.kPrams[i]);

                if (kConfigObject == null)
                {
                    // A missing point config stops Start here, so the progress bar, timer and
                    // rewards are never set up.
                    Debug.LogError("配置错误");
                    return;
                }

                m_kText_Condition.text += kConfigObject.kName;

                if (i < m_kConfigObject.kPrams.Count - 1)
                {
                    m_kText_Condition.text += "、";
                }

                long lTime;

                // A point counts when its id has an entry in FirstPointRoleMap; the stored time is
                // ignored. With 3 points and 2 in the map, progress is 2/3 and not done.
                if (m_kSeverData.FirstPointRoleMap.TryGetValue(m_kConfigObject.kPrams[i], out lTime))
                {
                    iIndex += 1;
                }
            }

            m_kText_Condition.text += m_kConfigObject.kDesc.Remove(0, kMatch.Index + kMatch.Length);
            iCurruntProgress = iIndex;
            iTotalProgress = m_kConfigObject.kPrams.Count;
            bDone = iCurruntProgress == iTotalProgress;
        }
        else if (m_kConfigObject.iType == 5)
        {
            // In type 5, {0} is replaced by kPrams[0], which is also the target. {1} expands to
            // the names of kPrams[1] onward, and any other index logs an error and inserts
            // nothing.
            int iNextIndex = 0;
            System.Text.StringBuilder kStringBuilder = new System.Text.StringBuilder();
            MatchCollection kMatchCollection = Regex.Matches(m_kConfigObject.kDesc, "\\{\\d+\\}", RegexOptions.IgnoreCase);

            foreach (Match kMatch in kMatchCollection)
            {
                kStringBuilder.Append(m_kConfigObject.kDesc.Substring(iNextIndex, kMatch.Index - iNextIndex));

                // Only the first digit inside the braces is parsed as the index.
                if (int.TryParse(Regex.Match(kMatch.Value, @"\d").Value, out int index))
                {
                    if (index == 0)
                    {
                        kStringBuilder.Append(m_kConfigObject.kPrams[index]);
                    }
                    else if (index == 1)
                    {
                        for (int i = 1; i < m_kConfigObject.kPrams.Count; i++)
                        {
                            Config_JiangHuPoint_Object kConfigObject = Config_JiangHuPoint.Instance.Get(m_kConfigObject.kPrams[i]);

                            if (kConfigObject == null)
                            {
                                Debug.LogError("配置错误");
                                return;
                            }

                            m_kText_Condition.text += kConfigObject.kName;

                            // The loop starts at 1, so the separator goes before every name except
                            // the first.
                            if (i > 1)
                            {
                                kStringBuilder.Append("、");
                            }

                            kStringBuilder.Append(kConfigObject.kName);
                        }
                    }
                    else
                    {
                        Debug.LogError("配置错误");
                    }
                }

                iNextIndex = kMatch.Index + kMatch.Length;
            }

            // Appends the text after the last placeholder, or the whole description if nothing
            // matched.
            kStringBuilder.Append(m_kConfigObject.kDesc.Substring(iNextIndex));
            m_kText_Condition.text = "[目标]" + kStringBuilder.ToString();
            // Progress is the server's Value against the target kPrams[0]; reaching or passing the
            // target counts as done.
            iCurruntProgress = m_kSeverData.Value;
            iTotalProgress = m_kConfigObject.kPrams[0];
            bDone = iCurruntProgress >= iTotalProgress;
        }
        else
        {
            // In the default case, each {n} is replaced by kPrams[n]. For example, "Win {0}
            // fights" with kPrams [20] gives "[目标]Win 20 fights", and progress is Value against
            // kPrams[0].
            int iNextIndex = 0;
            System.Text.StringBuilder kStringBuilder = new System.Text.StringBuilder();

            foreach (Match kMatch in Regex.Matches(m_kConfigObject.kDesc, "\\{\\d+\\}", RegexOptions.IgnoreCase))
            {
                kStringBuilder.Append(m_kConfigObject.kDesc.Substring(iNextIndex, kMatch.Index - iNextIndex));

                if (int.TryParse(Regex.Match(kMatch.Value, @"\d").Value, out int index))
                {
                    kStringBuilder.Append(m_kConfigObject.kPrams[index]);
                }

                iNextIndex = kMatch.Index + kMatch.Length;
            }

            kStringBuilder.Append(m_kConfigObject.kDesc.Substring(iNextIndex));
            m_kText_Condition.text = "[目标]" + kStringBuilder.ToString();
            iCurruntProgress = m_kSeverData.Value;
            iTotalProgress = m_kConfigObject.kPrams[0];
            bDone = iCurruntProgress >= iTotalProgress;
        }

        // All three child markers of the condition text stay hidden until the server reports a
        // positive CompleteTime. After that, child 1 shows when done and child 2 otherwise.
        bool bMatainProgress = m_kSeverData != null && m_kSeverData.CompleteTime > 0;
        m_kText_Condition.transform.GetChild(0).gameObject.SetActive(bMatainProgress);
        m_kText_Condition.transform.GetChild(1).gameObject.SetActive(bMatainProgress && bDone);
        m_kText_Condition.transform.GetChild(2).gameObject.SetActive(bMatainProgress && !bDone);

        //进度条
        if (m_kConfigObject.kPrams == null || m_kConfigObject.kPrams.Count == 0 || m_kConfigObject.iType == 6 || m_kTrendProgress == WorldTrendProgressType.Unopened)
        {
            // The bar is hidden for type 6, for an unopened trend, and when there are no
            // parameters.
            m_kRcScript.Get("Image_ProgressBG").SetActive(false);
        }
        else
        {
            m_kRcScript.Get("Image_ProgressBG").SetActive(true);
            // Clamps overshoot to the total: Value 12 against a target of 10 shows 10/10 and 100%.
            iCurruntProgress = Math.Min(iCurruntProgress, iTotalProgress);
            m_kText_Progress.text = string.Format("当前进度：{0}/{1}", iCurruntProgress, iTotalProgress);
            float fProgress = (float)iCurruntProgress / (float)iTotalProgress;
            // The format "#0.##%" multiplies by 100 and keeps up to two decimals, so 2/3 shows
            // 66.67%.
            m_kText_ProgressPercent.text = fProgress.ToString("#0.##%");
            // The foreground width grows linearly from 0 to 367 at full progress; the height stays
            // at 20.
            m_kImage_ProgressFG.sizeDelta = new Vector2(fProgress * 367, 20);
        }

        // Runs once here to set the countdown, then again on each Update.
        RefreshTime();
        m_kRcScript.Get("Panel_RewardsRoot").SetActive(true);
        // Each call appends new pooled items, and Start is its only caller.
        RefreshRewardItem();
    }

    private void onClickButton_RankList()
    {
        UIManager.Instance.CreateUI<UIJiangHuRankList>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Builds the reward row in a fixed order: server-wide rewards, personal rewards, lottery
    /// pools, the elite NPC unlock, team count, then position cap.
    /// </summary>
    private void RefreshRewardItem()
    {
        //全服奖励
        if (m_kConfigObject.kAssetReward != null)
        {
            // Reads the list as id/count pairs. The check i + 1 < Count drops an unpaired trailing
            // id, so [5,100,7] yields one item. Ids with no item config are skipped.
            for (int i = 0; i + 1 < m_kConfigObject.kAssetReward.Count; i += 2)
            {
                Config_AssetItem_Object kItemObject = AssetItemsHelper.GetAssetItemCsvObj(m_kConfigObject.kAssetReward[i]);

                if (kItemObject != null)
                {
                    Sprite itemSprite = UIManager.Instance.GetImageSprite(kItemObject.kIcon, "DynUI_Common");
                    // A Done trend dims both the icon and the count text.
                    Color imageColor = m_kTrendProgress == WorldTrendProgressType.Done ? UILib.HexToColor("5B5B5B") : Color.white;
                    string strRewardText = m_kConfigObject.kAssetReward[i + 1].ToString();
                    string tipsText = string.Format("全服获得奖励：{0} {1}", m_kConfigObject.kAssetReward[i + 1], kItemObject.kName);
                    Color textColor = m_kTrendProgress == WorldTrendProgressType.Done ? UILib.HexToColor("C3C3C3") : UILib.HexToColor("EBE3AE");
                    CreateSubItem(itemSprite, imageColor, strRewardText, tipsText, textColor);
                }
            }
        }

        //个人奖励
        if (m_kConfigObject.kSpecialAssetReward != null)
        {
            // Personal rewards use the same id/count pair layout as the server-wide ones.
            for (int i = 0; i + 1 < m_kConfigObject.kSpecialAssetReward.Count; i += 2)
            {
                Config_AssetItem_Object kItemObject = AssetItemsHelper.GetAssetItemCsvObj(m_kConfigObject.kSpecialAssetReward[i]);

                if (kItemObject != null)
                {
                    Sprite itemSprite = UIManager.Instance.GetImageSprite(kItemObject.kIcon, "DynUI_Common");
                    Color imageColor = m_kTrendProgress == WorldTrendProgressType.Done ? UILib.HexToColor("5B5B5B") : Color.white;
                    string strRewardText = m_kConfigObject.kSpecialAssetReward[i + 1].ToString();
                    string strTipsText = string.Format("个人最高可获得奖励：{0} {1}", m_kConfigObject.kSpecialAssetReward[i + 1], kItemObject.kName);
                    Color textColor = m_kTrendProgress == WorldTrendProgressType.Done ? UILib.HexToColor("C3C3C3") : UILib.HexToColor("EBE3AE");
                    CreateSubItem(itemSprite, imageColor, strRewardText, strTipsText, textColor);
                }
            }
        }

        //卡池解锁
        if (m_kConfigObject.kUnLockLotterySkillPool != null)
        {
            for (int i = 0; i < m_kConfigObject.kUnLockLotterySkillPool.Count; i++)
            {
                // Adds one item per pool, labelled updated or not by whether the trend is Done.
                Config_LotterySkillPool_Object kConfigObject = Config_LotterySkillPool.Instance.Get(m_kConfigObject.kUnLockLotterySkillPool[i]);
                Sprite itemSprite = UIManager.Instance.GetImageSprite("pic_Reward_SkillPool", "DynUI_JiangHu");
                Color imageColor = Color.white;
                string strRewardText = m_kTrendProgress == WorldTrendProgressType.Done ? "已更新" : "未更新";
                string tipsText = "完成开启卡池:" + kConfigObject.kName;
                Color textColor = UILib.HexToColor("EBE3AE");
                CreateSubItem(itemSprite, imageColor, strRewardText, tipsText, textColor);
            }
        }

        //解锁挑战精英NPC
        if (m_kConfigObject.iUnLockDiffcultNpc > 0)
        {
            Sprite itemSprite = UIManager.Instance.GetImageSprite("pic_Reward_DiffcultNpc", "DynUI_JiangHu");
            Color imageColor = Color.white;
            string strRewardText = m_kTrendProgress == WorldTrendProgressType.Done ? "已解锁" : "未解锁";
            string tipsText = "解锁精英守军";
            Color textColor = UILib.HexToColor("EBE3AE");
            CreateSubItem(itemSprite, imageColor, strRewardText, tipsText, textColor);
        }

        //解锁队伍数量
        if (m_kConfigObject.iUnLockConfigTeamCount > 0)
        {
            Sprite itemSprite = UIManager.Instance.GetImageSprite("pic_Reward_TeamCount", "DynUI_JiangHu");
            Color imageColor = Color.white;
            string strRewardText = m_kTrendProgress == WorldTrendProgressType.Done ? "已解锁" : "未解锁";
            string tipsText = string.Format("解锁队伍数量 +{0}", m_kConfigObject.iUnLockConfigTeamCount);
            Color textColor = UILib.HexToColor("EBE3AE");
            CreateSubItem(itemSprite, imageColor, strRewardText, tipsText, textColor);
        }

        //解锁职位上限
        if (m_kConfigObject.iUnLockLordCount > 0)
        {
            Sprite itemSprite = UIManager.Instance.GetImageSprite("pic_Reward_LordCount", "DynUI_JiangHu");
            Color imageColor = Color.white;
            string strRewardText = m_kTrendProgress == WorldTrendProgressType.Done ? "已解锁" : "未解锁";
            string tipsText = string.Format("解锁职位上限 +{0}", m_kConfigObject.iUnLockLordCount);
            Color textColor = UILib.HexToColor("EBE3AE");
            CreateSubItem(itemSprite, imageColor, strRewardText, tipsText, textColor);
        }

        // Must run after every CreateSubItem call, so that every item gets an unopened trend's
        // grey state.
        for (int i = 0; i < m_kRewardItemList.Count; i++)
        {
            m_kRewardItemList[i].GetComponent<CustomUIGrey>().isGray = m_kTrendProgress == WorldTrendProgressType.Unopened;
        }
    }

    /// <summary>
    /// Fetches a pooled reward item, parents it under Panel_RewardsRoot, and fills its icon and
    /// label. It then records the item for End. The click lambda captures this item's sprite and
    /// tip text and opens a tip window showing them.
    /// </summary>
    private void CreateSubItem(Sprite kSprite, Color kImageColor, string kRewardText, string kTipsText, Color kTextColor)
    {
        Transform kRewardsRootTransform = m_kRcScript.Get("Panel_RewardsRoot").transform;
        GameObject goRewardItem = ObjectPool.Instance.Fetch("UISubJiangHuWorldTrend_RewardItem", "uiprefab");
        ReferenceCollector kReferenceCollector = goRewardItem.GetComponent<ReferenceCollector>();
        goRewardItem.transform.SetParent(kRewardsRootTransform, false);
        Image kImage_RewardIcon = kReferenceCollector.Get("Image_Reward").GetComponent<Image>();
        kImage_RewardIcon.sprite = kSprite;
        kImage_RewardIcon.color = kImageColor;
        Text kText_RewardText = kReferenceCollector.Get("Text_Reward").GetComponent<Text>();
        kText_RewardText.text = kRewardText;
        kText_RewardText.color = kTextColor;

        goRewardItem.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIManager.Instance.CreateUI<UISubJiangHuWorldTrend_RewardTips>(UI_LAYOUT.Tip).SetBase(kSprite, kTipsText);
        });

        m_kRewardItemList.Add(goRewardItem);
    }

    private void RefreshTime()
    {
        // Only an in-progress trend shows a countdown; other states keep the visibility set in
        // Start.
        if (m_kTrendProgress != WorldTrendProgressType.InProgress)
        {
            return;
        }
        
        m_kText_EndTime.gameObject.SetActive((m_kSeverData.StartTime > 0));

        if (m_kSeverData.StartTime > 0)
        {
            // The end tick is StartTime plus iMaxTime × 60000. TickDeltaToTimeSpan turns the gap
            // between that tick and the current tick into the remaining span.
            TimeSpan timeSpanBetween = TimerManager.TickDeltaToTimeSpan(m_kSeverData.StartTime + m_kConfigObject.iMaxTime * 60000L, TimerManager.Instance.Tick);
            // The fields are not zero-padded, so 1 day, 2 hours, 3 minutes and 4 seconds reads
            // 1:2:3:4.
            m_kText_EndTime.text = string.Format("剩余时间：{0}:{1}:{2}:{3}", timeSpanBetween.Days, timeSpanBetween.Hours, timeSpanBetween.Minutes, timeSpanBetween.Seconds);
        }
    }

    private void onEventCallback_TouchInput_Down(List<string> kRaycastList)
    {
        // Any touch whose raycast hits don't include the rank list closes it, so tapping outside
        // dismisses the list.
        if (!kRaycastList.Contains("ScrollView_RankList"))
        {
            m_kRcScript.Get("ScrollView_RankList").SetActive(false);
        }
    }

    private void onClickButton_Rank()
    {
        m_kRcScript.Get("ScrollView_RankList").SetActive(true);
    }

    /// <summary>
    /// For trends that are neither Unopened nor InProgress, opens the story panel; the other two
    /// states only show a short tip.
    /// </summary>
    private void onClickButton_Explain()
    {
        if (m_kTrendProgress == WorldTrendProgressType.Unopened)
        {
            LogTipsManager.Instance.AddTipsContent("未开启");
            return;
        }

        if (m_kTrendProgress == WorldTrendProgressType.InProgress)
        {
            LogTipsManager.Instance.AddTipsContent("未完成");
            return;
        }
        
        // Reaches the story panel through a static field on UIJiangHuWorldTrend.
        UIJiangHuWorldTrend.m_kUISubJiangHuWorldTrend_Explain.DisPlayExplain(m_kConfigObject.iUnLockStory);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        RefreshTime();
    }

    public override void End()
    {
        // Undoes Start's subscriptions before the base teardown.
        m_kButton_Explain.onClick.RemoveListener(onClickButton_Explain);
        m_kButton_Rank.onClick.RemoveListener(onClickButton_Rank);
        m_kButton_RankList.onClick.RemoveListener(onClickButton_RankList);

        if (m_kConfigObject.iType == 6)
        {
            EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        }

        for (int i = 0; i < m_kRewardItemList.Count; i++)
        {
            // Removes the click lambda before recycling, so a reused item does not keep this
            // panel's tip handler.
            m_kRewardItemList[i].GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kRewardItemList[i]);
        }
        
        m_kRewardItemList.Clear();
        base.End();
    }
}
