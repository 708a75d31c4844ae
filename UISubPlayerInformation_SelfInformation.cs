/*
 * Fills a player-profile sub-panel from the role ID, name and ST_ROLE_DETAILED_DATA given to the
 * constructor, showing the head icon and frame, name, ID, level progress, current and best
 * score-race rank, and two pooled statistics cards in a horizontal scroll with page dots. Start
 * must run first: it parents the view under a given root, subscribes to the name, frame, head-icon
 * and real-name events, wires the buttons, builds the cards and then calls RefreshAll. End
 * reverses this by removing listeners and returning pooled objects. UISub_RankExplain is a small
 * popup, opened by the help button, that closes itself from its return button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_SelfInformation : UISubBase
{
    /// <summary>
    /// Horizontal scroll over the mode cards; its value-changed listener, added in
    /// CreateModeInfoItem, picks which page dot is lit.
    /// </summary>
    private SubScrollRect m_kScroll;
    /// <summary>
    /// Card 0 is filled by SetModeInfoOne and card 1 by SetModeInfoTwo, so both exist only after
    /// CreateModeInfoItem has run.
    /// </summary>
    private List<GameObject> m_kModeInfoList = new List<GameObject>();
    /// <summary>
    /// One dot per card, added in the same loop as the cards, so both lists stay the same length;
    /// child 0 of each dot is its lit state.
    /// </summary>
    private List<GameObject> m_kScrollCircleList = new List<GameObject>();
    private Config_PlayerCharacter_Object kPlayerCharacterObject;
    private Spine.Unity.SkeletonGraphic m_kSpineCharator;
    private GameObject root;

    /// <summary>
    /// These three values are the snapshot passed to the constructor; RefreshAll reads them rather
    /// than UserManager, except where noted.
    /// </summary>
    private long m_iRoleID;
    private string m_kRoleName;
    private Protocol.ST_ROLE_DETAILED_DATA m_kRoleDetailedData;

    private Text m_kText_PlayerName;
    private Button m_kButton_RealName;

    /// <summary>
    /// Only stores the data; no UI object is touched until Start.
    /// </summary>
    public UISubPlayerInformation_SelfInformation(long iRoleID, string kRoleName, Protocol.ST_ROLE_DETAILED_DATA kPlayerDetailInfo)
    {
        this.m_iRoleID = iRoleID;
        this.m_kRoleName = kRoleName;
        this.m_kRoleDetailedData = kPlayerDetailInfo;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a GameObject; the cast throws for any other type.
        this.root = (UnityEngine.GameObject)p[0];

        // Passing false keeps the panel's local layout instead of preserving its world position
        // under the new parent.
        this.m_kUIObject.transform.SetParent(root.transform, false);

        // Each subscription is paired with a RemoveListener in End using the same method, which is
        // how removal finds it.
        Common.EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, this.onEventCallBack_ChangeRoleName);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleFrameID, this.onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleHeadIconID, this.onEventCallBack_ChangeRoleHeadIconID);
        Common.EventLib.AddListener(GameManager_Event.RltRealNameAuthentication, this.onEventCallBack_RltRealNameAuthentication);

        // The edit affordances (the name button's image and both click handlers) exist only when
        // the shown role is the logged-in one, so another player's profile stays read-only.
        m_kRcScript.Get("Button_SetName").transform.GetComponent<Image>().enabled = UserManager.Instance.RoleLogicID == this.m_iRoleID;
        if (UserManager.Instance.RoleLogicID == this.m_iRoleID)
        {
            // The argument passed to UIChangeInformation selects its panel: 0 from the name
            // button, 1 from the head picture.
            m_kRcScript.Get("Button_SetName").transform.GetComponent<Button>().onClick.AddListener(() => { this.OnclickChangeNameOrFrame(0); });
            m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Button>().onClick.AddListener(() => { this.OnclickChangeNameOrFrame(1); });
        }
        m_kRcScript.Get("Button_CopyID").transform.GetComponent<Button>().onClick.AddListener(this.OnclickCopyPlayerID);
        m_kRcScript.Get("Button_RankMenu").transform.GetComponent<Button>().onClick.AddListener(this.OnclickButtonRankMenu);
        m_kRcScript.Get("Button_Help").transform.GetComponent<Button>().onClick.AddListener(this.OnclickButtonRankHelp);

        m_kButton_RealName = m_kRcScript.Get("Button_RealName").transform.GetComponent<Button>();
        m_kButton_RealName.onClick.AddListener(this.OnclickButton_RealName);

        // Visibility depends on UserManager's IdentityCard, the logged-in user's, not on the shown
        // role. The button shows while it is null or empty and the badge shows otherwise; the
        // real-name handler repeats this check.
        m_kButton_RealName.gameObject.SetActive(string.IsNullOrEmpty(UserManager.Instance.IdentityCard));
        m_kRcScript.Get("Image_RealName").SetActive(!string.IsNullOrEmpty(UserManager.Instance.IdentityCard));

        // Cached before RefreshAll and the name-change handler, which both write to it.
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").transform.GetComponent<Text>();
        SetCharacterSpine();

        // Must precede RefreshAll, which indexes both cards and calls ResetTargetPos on m_kScroll,
        // assigned here.
        this.CreateModeInfoItem();
        this.RefreshAll();
    }

    /// <summary>
    /// Looks up the character item for CharacterID, then the skin config for its UseSkinID, then
    /// loads that model's skeleton asset. If either lookup fails it logs an error and returns,
    /// leaving the spine as it was.
    /// </summary>
    private void SetCharacterSpine()
    {
        m_kSpineCharator = m_kRcScript.Get("Spine_Charator").GetComponent<Spine.Unity.SkeletonGraphic>();

        if (!m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_kRoleDetailedData.CharacterID, out Protocol.ST_CHARACTER_ITEM kPlayerCharacterItem))
        {
            Common.LoggerLib.Error(string.Format("找不到对应的角色资源 {0}", m_kRoleDetailedData.CharacterID));
            return;
        }

        Config_PlayerCharacterSkin_Object kPlayerCharacterSkinObj = Config_PlayerCharacterSkin.Instance.Get(kPlayerCharacterItem.UseSkinID);
        if (kPlayerCharacterSkinObj == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterSkin:{0}", kPlayerCharacterItem.UseSkinID));
            return;
        }

        m_kSpineCharator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(kPlayerCharacterSkinObj.kModel, "spineassets");
        m_kSpineCharator.Initialize(true);
        m_kSpineCharator.initialSkinName = "default";
    }

    /// <summary>
    /// Fetches two card prefabs and two dot prefabs from the object pool, so the cards and dots
    /// always match in number.
    /// </summary>
    void CreateModeInfoItem()
    {
        for (int i = 0; i < 2; i++)
        {
            GameObject item = ObjectPool.Instance.Fetch("UISubPlayerInformation_Item_ModeInfo", "uiprefab");
            item.transform.SetParent(m_kRcScript.Get("Content_ModeInfo").transform, false);
            ReferenceCollector collector = item.GetComponent<ReferenceCollector>();

            m_kModeInfoList.Add(item);

            GameObject indexGameObject = ObjectPool.Instance.Fetch("Image_BarIndex", "uiprefab");
            indexGameObject.transform.SetParent(m_kRcScript.Get("ScrollCircleBar").transform, false);

            m_kScrollCircleList.Add(indexGameObject);

        }

        // Read once, after the loop, and captured by the listener, so it counts every child of
        // Content_ModeInfo at this moment.
        var count = m_kRcScript.Get("Content_ModeInfo").transform.childCount;

        m_kScroll = m_kRcScript.Get("ScrollRect_ModeInfo").GetComponent<SubScrollRect>();
        this.m_kScroll.onValueChanged.AddListener((vector) =>
        {
            // Scales the normalized position by the card count and truncates. With 2 cards, 0.4
            // gives 0 and 0.6 gives 1. Exactly 1.0 gives 2, which RefshScrollCircle rejects, so
            // the previous dot stays lit. Math.Abs turns a negative overscroll index such as -1
            // into 1.
            int nowItem = (int)(this.m_kScroll.horizontalNormalizedPosition * count);
            this.RefshScrollCircle(Math.Abs(nowItem));
        });
    }

    /// <summary>
    /// Re-runs the same visibility rule as Start once authentication reports back.
    /// </summary>
    private void onEventCallBack_RltRealNameAuthentication()
    {
        m_kButton_RealName.gameObject.SetActive(string.IsNullOrEmpty(UserManager.Instance.IdentityCard));
        m_kRcScript.Get("Image_RealName").SetActive(!string.IsNullOrEmpty(UserManager.Instance.IdentityCard));
    }

    private void OnclickButton_RealName()
    {
        UIRealName ui = UIManager.Instance.CreateUI<UIRealName>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Ignores iFrameID and reads CharacterFrameID from m_kRoleDetailedData, so the sprite follows
    /// that stored value. A missing config entry leaves the image unchanged.
    /// </summary>
    private void onEventCallBack_ChangeRoleFrameID(int iFrameID)
    {
        string kAssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleDetailedData.CharacterFrameID)?.kAssetName;
        if (kAssetName != null)
        {
            UnityEngine.Sprite kImageSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadFrame").transform.GetComponent<Image>().sprite = kImageSprite;
        }
    }

    /// <summary>
    /// Like the frame handler, this reads CharacterHeadIconID from the stored data rather than from
    /// iHeadIconID.
    /// </summary>
    private void onEventCallBack_ChangeRoleHeadIconID(int iHeadIconID)
    {
        string kAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleDetailedData.CharacterHeadIconID)?.kAssetName;
        if (kAssetName != null)
        {
            UnityEngine.Sprite kImageSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Image>().sprite = kImageSprite;
        }
    }

    /// <summary>
    /// Takes the name from UserManager's own user asset, not from kRoleName or m_kRoleName.
    /// </summary>
    private void onEventCallBack_ChangeRoleName(string kRoleName)
    {
        this.m_kText_PlayerName.text = UserManager.Instance.m_kUserAsset.m_kRoleName;
    }


    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // A second End after destruction returns here, so listeners and pooled objects are not
        // processed twice.
        if (m_bDestroy == true) { return; }

        // Removes all click listeners, including those added only for the own role; on other roles
        // there is nothing to remove.
        m_kRcScript.Get("Button_SetName").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_CopyID").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_RankMenu").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Help").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButton_RealName.onClick.RemoveAllListeners();

        Common.EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        Common.EventLib.RemoveListener(GameManager_Event.RltRealNameAuthentication, onEventCallBack_RltRealNameAuthentication);

        foreach (var v in m_kModeInfoList)
        {
            ObjectPool.Instance.Recycle(v);
        }
        // Clearing drops references to recycled objects so they cannot be reused or recycled again
        // from this panel.
        m_kModeInfoList.Clear();

        foreach (var v in m_kScrollCircleList)
        {
            ObjectPool.Instance.Recycle(v);
        }
        m_kScrollCircleList.Clear();

        base.End();
    }

    /// <summary>
    /// Refreshes before activating so the panel appears with current data; hiding only deactivates
    /// it.
    /// </summary>
    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }

        m_kUIObject.SetActive(bActive);
    }

    private void RefreshAll()
    {
        if (m_kRcScript == null)
        {
            //这里刷新的时候被释放了
            return;
        }

        //头像
        UnityEngine.Sprite kImageSprite = null;
        // A missing config entry yields null, and the image is then left unchanged.
        string kAssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleDetailedData.CharacterHeadIconID)?.kAssetName;
        if (kAssetName != null)
        {
            kImageSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Image>().sprite = kImageSprite;
        }

        //头像框
        kAssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleDetailedData.CharacterFrameID)?.kAssetName;
        // kImageSprite carries forward to Image_Charator: it gets the frame sprite if found, else
        // the head-icon sprite, else null.
        if (kAssetName != null)
        {
            kImageSprite = UIManager.Instance.GetImageSprite(kAssetName, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_HeadFrame").transform.GetComponent<Image>().sprite = kImageSprite;
        }

        //当前形象上的头像
        m_kRcScript.Get("Image_Charator").transform.GetComponent<Image>().sprite = kImageSprite;

        //名称
        m_kText_PlayerName.text = m_kRoleName;

        //编号
        m_kRcScript.Get("Text_PlayerID").transform.GetComponent<Text>().text = "编号:" + m_iRoleID.ToString();

        //等级
        m_kRcScript.Get("Text_Level").transform.GetComponent<Text>().text = $"等级: <color=#CCF6FD>{m_kRoleDetailedData.Level}</color>";

        // Supplies iMaxExp for the current level; it is only read in the branch for levels not
        // above maxLevel.
        Config_PlayerCharacterLevel_Object kPlayerCharacterLevelObject = Config_PlayerCharacterLevel.Instance.Get(m_kRoleDetailedData.Level);

        List<int> keys = Config_PlayerCharacterLevel.Instance.m_kAllObject.Keys.ToList();
        // Takes the last key in the config map's enumeration order as the top level. Only a level
        // above it shows 满级 with a full bar; otherwise Exp 30 with iMaxExp 120 shows "30/120" and
        // a fill of 0.25.
        int maxLevel = keys.Last();
        m_kRcScript.Get("Text_LevelExp").transform.GetComponent<Text>().text = m_kRoleDetailedData.Level > maxLevel ? "满级" : $"{m_kRoleDetailedData.Exp}/{kPlayerCharacterLevelObject.iMaxExp}";
        m_kRcScript.Get("Image_LevelExpFG").transform.GetComponent<Image>().fillAmount = m_kRoleDetailedData.Level > maxLevel ? 1 : (float)m_kRoleDetailedData.Exp / kPlayerCharacterLevelObject.iMaxExp;

        // Union name and title are always shown as fixed text.
        m_kRcScript.Get("Text_UnionName").transform.GetComponent<Text>().text = "无";
        m_kRcScript.Get("Text_CharatorTitle").transform.GetComponent<Text>().text = "无";

        //积分赛排行
        int iScoreRaceRank = ScoreRaceHelper.CalScoreRaceRank(m_kRoleDetailedData.ScoreRaceRankScore);

        //排行榜最高级
        int iRankCount = Config_ScoreRaceRank.Instance.m_kAllObject.Count;
        //当前排行
        int iRankScore = m_kRoleDetailedData.ScoreRaceRankScore;
        Config_ScoreRaceRank_Object rankCfg = Config_ScoreRaceRank.Instance.Get(iScoreRaceRank);
        // When no config exists for the next rank, nextRankScore becomes 0, which marks the top
        // rank below.
        Config_ScoreRaceRank_Object rankCfgNext = Config_ScoreRaceRank.Instance.Get(iScoreRaceRank + 1);
        int nextRankScore = rankCfgNext == null ? 0 : rankCfgNext.iScore;

        kImageSprite = UIManager.Instance.GetImageSprite(rankCfg.kLargeIcon, "DynUI_Common");
        m_kRcScript.Get("Image_NowRank").GetComponent<Image>().sprite = kImageSprite;

        var largeName = rankCfg.kLargeName;
        // Names longer than four characters split onto a second, smaller rich-text line; "ABCDEF"
        // becomes "ABCD\n<size=80>EF</size>".
        if (rankCfg.kLargeName.Length > 4)
        {
            largeName = rankCfg.kLargeName.Substring(0, 4) + "\n<size=80>" + rankCfg.kLargeName.Substring(4) + "</size>";
        }

        m_kRcScript.Get("Text_NowRank").GetComponent<Text>().text = largeName;
        m_kRcScript.Get("Text_NowRankStage").GetComponent<Text>().text = rankCfg.kSmallName;
        // Progress is measured within the current stage. With stage start 100, next 200 and score
        // 150, the text shows "50/100" and the bar below is 0.5 × 170 = 85 wide. At the top rank
        // it shows 满级 with a full bar.
        m_kRcScript.Get("Text_NowRankStageExp").GetComponent<Text>().text = nextRankScore == 0 ? "满级" : string.Format("{0}/{1}", iRankScore - rankCfg.iScore, nextRankScore - rankCfg.iScore);
        float bgFillAmount = nextRankScore == 0 ? 1 : ((float)(iRankScore - rankCfg.iScore) / (nextRankScore - rankCfg.iScore));
        m_kRcScript.Get("Image_NowRankStageFG").GetComponent<RectTransform>().sizeDelta = new Vector2(bgFillAmount * 170, 7.5f);

        kImageSprite = UIManager.Instance.GetImageSprite(rankCfg.kSmallIcon, "DynUI_Common");
        // The stage icon is hidden when the sprite lookup returns null.
        m_kRcScript.Get("Image_NowRankStagePic").SetActive(kImageSprite != null);
        m_kRcScript.Get("Image_NowRankStagePic").GetComponent<Image>().sprite = kImageSprite;

        int iRoleData_ScoreRaceRankMaxScore = m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore;
        // The best rank comes from the career maximum score and is shown with the same name
        // splitting but no progress bar.
        rankCfg = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(iRoleData_ScoreRaceRankMaxScore));

        kImageSprite = UIManager.Instance.GetImageSprite(rankCfg.kLargeIcon, "DynUI_Common");
        m_kRcScript.Get("Image_TopRankPic").GetComponent<Image>().sprite = kImageSprite;

        largeName = rankCfg.kLargeName;
        if (rankCfg.kLargeName.Length > 4)
        {
            largeName = rankCfg.kLargeName.Substring(0, 4) + "\n<size=80>" + rankCfg.kLargeName.Substring(4) + "</size>";
        }


        m_kRcScript.Get("Text_TopRankName").GetComponent<Text>().text = largeName;
        m_kRcScript.Get("Text_TopRankstage").GetComponent<Text>().text = rankCfg.kSmallName;

        kImageSprite = UIManager.Instance.GetImageSprite(rankCfg.kSmallIcon, "DynUI_Common");
        m_kRcScript.Get("Image_TopRankStagePic").GetComponent<Image>().sprite = kImageSprite;

        // After both cards are filled, the scroll resets and the first dot is lit.
        this.SetModeInfoOne();
        this.SetModeInfoTwo();
        this.m_kScroll.ResetTargetPos();
        this.RefshScrollCircle(0);
    }

    /// <summary>
    /// Builds the second card from the Jianghu win and lose maps keyed 1 to 4. Sum is wins plus
    /// losses for keys 1 and 2, and iJianghuWinCount is the wins for those keys. iJianghuWinCount1
    /// is wins plus losses for key 3, and Win adds key 4's wins and losses to both totals. The
    /// LoseRank variables are reused for win values too, and TryGetValue yields 0 for a missing
    /// key.
    /// </summary>
    private void SetModeInfoTwo()
    {
        ReferenceCollector collector = m_kModeInfoList[1].GetComponent<ReferenceCollector>();

        int iJianghuWinRank3 = 0;
        int iJianghuWinCount = 0;
        int Win = 0;
        int Sum = 0;
        int iJianghuWinCount1 = 0;

        // All counts stay 0 unless the lose map is non-null and non-empty.
        if (m_kRoleDetailedData.CareerInfo.JianghuFightMapLose != null && m_kRoleDetailedData.CareerInfo.JianghuFightMapLose.Count > 0)
        {

            m_kRoleDetailedData.CareerInfo.JianghuFightMapLose.TryGetValue(2, out int LoseRank2);
            m_kRoleDetailedData.CareerInfo.JianghuFightMapLose.TryGetValue(1, out int LoseRank1);
            Sum = LoseRank2 + LoseRank1;

            m_kRoleDetailedData.CareerInfo.JianghuFightMapWin.TryGetValue(2, out LoseRank2);
            m_kRoleDetailedData.CareerInfo.JianghuFightMapWin.TryGetValue(1, out LoseRank1);
            iJianghuWinCount = LoseRank2 + LoseRank1;

            Sum += iJianghuWinCount;
            m_kRoleDetailedData.CareerInfo.JianghuFightMapWin.TryGetValue(3, out iJianghuWinRank3);
            m_kRoleDetailedData.CareerInfo.JianghuFightMapLose.TryGetValue(3, out LoseRank1);
            iJianghuWinCount1 = iJianghuWinRank3 + LoseRank1;

            m_kRoleDetailedData.CareerInfo.JianghuFightMapWin.TryGetValue(4, out LoseRank2);
            m_kRoleDetailedData.CareerInfo.JianghuFightMapLose.TryGetValue(4, out LoseRank1);
            // Example: lose {1:2, 2:1, 3:1}, win {1:3, 3:1}, nothing for key 4. This gives Sum 6,
            // wins 3, iJianghuWinCount1 2 and Win 8, so both rates show 50%.
            Win = LoseRank2 + LoseRank1 + iJianghuWinCount1 + Sum;

        }

        collector.Get("Text_ModeName").GetComponent<Text>().text = "江湖玩法";
        collector.Get("Text_Label1").GetComponent<Text>().text = "挑战守军：";
        collector.Get("Text_ModeFightcount").GetComponent<Text>().text = Sum.ToString();
        collector.Get("Text_Label3").GetComponent<Text>().text = "挑战守军胜率：";
        // "#0.##%" multiplies by 100 and keeps up to two decimals, so 0.3333 shows "33.33%". A
        // zero denominator shows "0%".
        collector.Get("Text_WinningRate").GetComponent<Text>().text = (Sum == 0 ? (float)0 : ((float)iJianghuWinCount / (float)Sum)).ToString("#0.##%");
        collector.Get("Text_Label2").GetComponent<Text>().text = "挑战职位：";
        collector.Get("Text_AverageRank").GetComponent<Text>().text = iJianghuWinCount1.ToString();
        collector.Get("Text_Label4").GetComponent<Text>().text = "挑战职位胜率：";
        collector.Get("Text_TopThreeRate").GetComponent<Text>().text = (iJianghuWinCount1 == 0 ? (float)0 : ((float)iJianghuWinRank3 / (float)iJianghuWinCount1)).ToString("#0.##%");
        collector.Get("Text_Label5").GetComponent<Text>().text = "涉事江湖：";
        // Days is the number of entries in LoginDateList.
        collector.Get("Text_Days").GetComponent<Text>().text = $"{m_kRoleDetailedData.LoginDateList.Count}天";
        // Both cards share one prefab, so this card re-enables the sixth row that SetModeInfoOne
        // hides.
        collector.Get("Text_Label6").SetActive(true);
        collector.Get("Text_AllFightCount").SetActive(true);
        collector.Get("Text_Label6").GetComponent<Text>().text = "经历战斗：";
        collector.Get("Text_AllFightCount").GetComponent<Text>().text = string.Format("{0}局", Win);
    }

    /// <summary>
    /// ScoreRaceRankMap maps finishing place to how often it happened. For {1:2, 3:1, 5:1}, there
    /// are 4 games with a place sum of 10, so the average shows "2.5". The win rate is 2/4 = 50%
    /// and the top-three rate 3/4 = 75%. With no games, every figure is 0.
    /// </summary>
    private void SetModeInfoOne()
    {
        int iRankAllCount = 0;
        int iRankAllSum = 0;
        int iRank1CountSum = 0;
        int iRank3CountSum = 0;
        foreach (var v in m_kRoleDetailedData.CareerInfo.ScoreRaceRankMap)
        {
            iRankAllCount += v.Value;
            iRankAllSum += v.Key * v.Value;

            if (v.Key == 1)
            {
                iRank1CountSum += v.Value;
            }

            if (v.Key <= 3)
            {
                iRank3CountSum += v.Value;
            }
        }

        ReferenceCollector collector = m_kModeInfoList[0].GetComponent<ReferenceCollector>();
        collector.Get("Text_ModeName").GetComponent<Text>().text = "匹配模式";
        collector.Get("Text_Label1").GetComponent<Text>().text = "总对局：";
        collector.Get("Text_ModeFightcount").GetComponent<Text>().text = string.Format("{0}局", iRankAllCount);
        collector.Get("Text_Label3").GetComponent<Text>().text = "夺冠率：";
        collector.Get("Text_WinningRate").GetComponent<Text>().text = (iRankAllCount == 0 ? (float)0 : ((float)iRank1CountSum / (float)iRankAllCount)).ToString("#0.##%");
        collector.Get("Text_Label2").GetComponent<Text>().text = "平均名次：";
        collector.Get("Text_AverageRank").GetComponent<Text>().text = (iRankAllCount == 0 ? 0 : (iRankAllSum / (float)iRankAllCount)).ToString("#0.#");
        collector.Get("Text_Label4").GetComponent<Text>().text = "前三率：";
        collector.Get("Text_TopThreeRate").GetComponent<Text>().text = (iRankAllCount == 0 ? (float)0 : ((float)iRank3CountSum / (float)iRankAllCount)).ToString("#0.##%");
        collector.Get("Text_Days").GetComponent<Text>().text = $"{m_kRoleDetailedData.LoginDateList.Count}天";
        collector.Get("Text_Label6").SetActive(false);
        collector.Get("Text_AllFightCount").SetActive(false);
    }


    /// <summary>
    /// An out-of-range index returns early, leaving the current dots as they are; otherwise only
    /// the matching dot's child 0 is active.
    /// </summary>
    private void RefshScrollCircle(int nowItem)
    {
        if (nowItem >= m_kScrollCircleList.Count || nowItem < 0)
        {
            return;
        }
        for (int i = 0; i < m_kScrollCircleList.Count; i++)
        {
            m_kScrollCircleList[i].transform.GetChild(0).gameObject.SetActive(i == nowItem);
        }
    }
    private void OnclickButtonRankHelp()
    {
        UIManager.Instance.CreateUI<UISub_RankExplain>(UI_LAYOUT.Normal);
    }
    /// <summary>
    /// The rank menu only shows a "not yet open" tip.
    /// </summary>
    private void OnclickButtonRankMenu()
    {
        LogTipsManager.Instance.AddTipsContent("功能暂未开放!");
    }
    /// <summary>
    /// Public, so other code can open the change dialog; iPlanelNum is passed through as its panel
    /// argument.
    /// </summary>
    public void OnclickChangeNameOrFrame(int iPlanelNum)
    {
        UIManager.Instance.CreateUI<UIChangeInformation>(UI_LAYOUT.Normal, iPlanelNum);
    }
    private void OnclickCopyPlayerID()
    {
        // Copies the role ID as decimal text to the system clipboard, then shows a confirmation
        // tip.
        GUIUtility.systemCopyBuffer = m_iRoleID.ToString();
        LogTipsManager.Instance.AddTipsContent("已复制到剪贴板!");
    }

}
/// <summary>
/// A popup opened by the help button. Its return button calls End, which removes that same listener
/// before base.End.
/// </summary>
public class UISub_RankExplain : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        this.m_kRcScript.Get("Button_Return").GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
    }

    private void onClickButtonReturn()
    {
        this.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        this.m_kRcScript.Get("Button_Return").GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        base.End();
    }
}
