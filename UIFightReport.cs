/*
 * Shows a per-round fight report: a list of matchup rows, and for the selected row each side's
 * skills or fates as value bars plus two polygon charts. Start reads the player, round record and
 * round number, subscribes to fight events and wires the buttons, then RefreshReportItem builds
 * one row per pair and picks one. SelectReportItem and onClickSelectType both lead to
 * RefreshReportInfo, which recomputes the shared scale m_iMaxValue before DispInfo draws bars
 * divided by it. m_iCurrentSelectedType, an index into the button order set in Start, drives value
 * extraction, scaling, colours and text suffixes. Rows come from ObjectPool and are recycled
 * before each redraw, and End removes the listeners Start added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Common;

public class UIFightReport : UIBase
{
    /// <summary>
    /// Maps each role record that heads a matchup row to that row's button object. It is filled by
    /// RefreshRecordRole with Add, which throws on a duplicate key, so it must be cleared before
    /// the rows are built again.
    /// </summary>
    private Dictionary<FightRecordRoleItem, GameObject> m_kRoleGoDic = new Dictionary<FightRecordRoleItem, GameObject>();
    /// <summary>
    /// Type buttons in tab order. A button's position here is the type index used by every switch
    /// on m_iCurrentSelectedType: 0 attack, 1 defense, 2 recover, 3 effect, 4 all, 5 fates.
    /// </summary>
    private List<GameObject> m_kButtonTypeList = new List<GameObject>();

    /// <summary>
    /// Read once, at construction, from the logged-in role. Start replaces it with p[0] when
    /// parameters are given. A row whose player or opponent matches it becomes the initial
    /// selection.
    /// </summary>
    private long m_iDefaultPlayerId = UserManager.Instance.RoleLogicID;
    public GameObject m_kButtonClose;
    public GameObject m_kButton_ReturnAura;
    private FightRecordRoundItem m_kCurrentRecords;
    private FightRecordRoleItem m_kSelectedInfo;
    /// <summary>
    /// Starts at 0, so the attack tab is highlighted and used on first display.
    /// </summary>
    private int m_iCurrentSelectedType;

    /// <summary>
    /// Divisor for every bar width. It is set in RefreshReportInfo before any bar is drawn, and
    /// GetMaxValue keeps it at 10 or more.
    /// </summary>
    private int m_iMaxValue;
    private int m_iFightRound;

    public ReferenceCollector m_kPanel_PlayerInfo_LeftRc;
    public ReferenceCollector m_kPanel_PlayerInfo_RightRc;
    /// <summary>
    /// Used only in the JiangHu state, where the round holds at most two roles and DispInfo reads
    /// the sides from here rather than by ID.
    /// </summary>
    private FightRecordRoleItem m_kLeftInfo;
    private FightRecordRoleItem m_kRightInfo;
    /// <summary>
    /// Cached so that End removes the playback listener only when Start added it.
    /// </summary>
    private bool m_bGameStateFightPlayBack;
    public override void Start(params object[] p)
    {
        base.Start(p);
        // When parameters are passed, all three must be present and boxed as exactly long,
        // FightRecordRoundItem and int. Unboxing a boxed int as long throws InvalidCastException.
        // With no parameters, m_kCurrentRecords stays null and RefreshReportItem only sets the
        // title.
        if (p.Length != 0)
        {
            m_iDefaultPlayerId = (long)p[0];
            m_kCurrentRecords = (FightRecordRoundItem)p[1];
            m_iFightRound = (int)p[2];
        }
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
        if (m_bGameStateFightPlayBack)
        {
            EventLib.AddListener<int>(FightEvent.FightPlayBackStepRound, onEventCallbackPlayBackStepRound);
        }
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener<long>(FightEvent.FinishState, onEventCallback_FinishState);

        GameObject leftPanel = m_kRcScript.Get("Panel_PlayerInfo_Left");
        GameObject rightPanel = m_kRcScript.Get("Panel_PlayerInfo_Right");
        m_kPanel_PlayerInfo_LeftRc =leftPanel.GetComponent<ReferenceCollector>();
        m_kPanel_PlayerInfo_RightRc = rightPanel.GetComponent<ReferenceCollector>();
        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);
        m_kButton_ReturnAura = m_kRcScript.Get("Button_ReturnAura");

        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Attack"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Defense"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Recover"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Effect"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_All"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Fates")); // 缘分

        // Each button's child 1 is its highlight. The lambda captures the copy temp, not i, so
        // each button passes its own index rather than the final loop value.
        for (int i = 0; i < m_kButtonTypeList.Count; i++)
        {
            int temp = i;
            m_kButtonTypeList[i].transform.GetChild(1).gameObject.SetActive(m_iCurrentSelectedType == i);
            m_kButtonTypeList[i].GetComponent<Button>().onClick.AddListener(() => { AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0); onClickSelectType(temp); });
        }

        RefreshReportItem();
    }

    /// <summary>
    /// During playback, swaps in the round to show and rebuilds the rows. Outside the Action state
    /// it takes the record for int.MaxValue and the current round number. In Action it takes the
    /// second-to-last round item and round minus one, which needs at least two items in the list.
    /// </summary>
    private void onEventCallbackPlayBackStepRound(int m_iPlayRound)
    {
        FightRecord fightRecord = FightManager.Instance.m_kFightRecord;
        if (FightManager.Instance.FightCurrentState != FIGHT_STATE.Action)
        {
            m_kCurrentRecords = fightRecord.GetFightRecordItem(int.MaxValue);
            m_iFightRound = fightRecord.CurrentRecordRound;
        }
        else
        {
            m_kCurrentRecords = fightRecord.m_kFightRecordRoundItemList[fightRecord.m_kFightRecordRoundItemList.Count - 2];
            m_iFightRound = fightRecord.CurrentRecordRound - 1;
        }
        
        // Clearing the dictionary is needed because RefreshRecordRole adds the same role records
        // again, and a duplicate Add would throw.
        foreach (var item in m_kRoleGoDic)
        {
            item.Value.GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kRoleGoDic.Clear();

        //战斗回放

        RefreshReportItem();

    }

    private void onEventCallback_ActionState()
    {
        // A positive watch ID leaves the panel open, so the HP check below applies only to the
        // player's own fight.
        if(UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID>0)
        {
            return;
        }
        //这个技能放完之后发现 你还活着 证明战斗还是没有结束 直接关掉这个界面 跳动画
        if(FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID).m_iCurrentHP>0)
        {
            End();
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Every unsubscription here mirrors a subscription in Start. Without them the static
        // EventLib would keep calling back into this closed panel.
        if (m_bGameStateFightPlayBack)
        {
            EventLib.RemoveListener<int>(FightEvent.FightPlayBackStepRound, onEventCallbackPlayBackStepRound);
        }
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallback_FinishState);

        m_kButtonClose.GetComponent<Button>().onClick.RemoveAllListeners();

        for (int i = 0; i < m_kButtonTypeList.Count; i++)
        {
            m_kButtonTypeList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kButtonTypeList.Clear();
        foreach (var item in m_kRoleGoDic)
        {
            item.Value.GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kRoleGoDic.Clear();
        GameObject leftPanel = m_kRcScript.Get("Panel_PlayerInfo_Left");
        GameObject rightPanel = m_kRcScript.Get("Panel_PlayerInfo_Right");
        leftPanel.GetComponent<ReferenceCollector>();
        rightPanel.GetComponent<ReferenceCollector>();
        base.End();
    }

    private void onEventCallback_FinishState(long iPlayerLogicID)
    {
        End();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void onClickButtonClose()
    {
        End();
    }

    private void RefreshReportItem()
    {
        // The title and the clearing of old rows run before the null check, so with no record the
        // panel shows an empty list under the round title.
        string title = string.Format("第{0}轮战报", UILib.NumberToChinese(m_iFightRound));
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = title;
        GameObject panel = m_kRcScript.Get("Panel_Report");
        UIManager.ClearButtonChildren(panel, 0);
        List<long> list = new List<long>();
        // Starts as the first role seen. RefreshRecordRole can then replace it with the row that
        // involves m_iDefaultPlayerId.
        FightRecordRoleItem kSelectedInfo = null; // 显示玩家操作的结果
        int index = 0;

        if(m_kCurrentRecords == null)
        {
            return;
        }
        //江湖问天
        if (GameManager.Instance.m_kGameState is GameStateJiangHu)
        {
            // A JiangHu round may hold at most two roles. More than that is logged and nothing is
            // drawn.
            if (m_kCurrentRecords.m_kRoleItemDic.Count > 2)
            {
                Debug.LogError("数据异常");
                return;
            }

            // The first role seen fills m_kLeftInfo while it is still null, and every later role
            // is written to m_kRightInfo. Only one row is built, headed by the left role.
            foreach (FightRecordRoleItem item in m_kCurrentRecords.m_kRoleItemDic.Values)
            {
                if (m_kLeftInfo == null)
                {
                    m_kLeftInfo = item;
                }
                else
                {
                    m_kRightInfo = item;
                }
            }
            kSelectedInfo = RefreshRecordRole(panel, kSelectedInfo, m_kLeftInfo, m_kRightInfo);
        }
        else
        {
            foreach (FightRecordRoleItem item in m_kCurrentRecords.m_kRoleItemDic.Values)
            {
                index++;
                FightRecordRoleItem kLeftInfo = item;
                if (kSelectedInfo == null)
                {
                    kSelectedInfo = kLeftInfo;
                }
                // Throws KeyNotFoundException if a role's opponent is not in the round. The list
                // of shown IDs keeps each pair to one row: with A against B and B against A, A
                // builds row A–B and B is then skipped because both IDs are listed.
                FightRecordRoleItem kRightInfo = m_kCurrentRecords.m_kRoleItemDic[kLeftInfo.m_kAgainstRoleID];
                if (!list.Contains(kLeftInfo.m_iRoleLogicID) && !list.Contains(kRightInfo.m_iRoleLogicID))
                {
                    list.Add(kLeftInfo.m_iRoleLogicID);
                    list.Add(kRightInfo.m_iRoleLogicID);
                    kSelectedInfo = RefreshRecordRole(panel, kSelectedInfo, kLeftInfo, kRightInfo);
                }
            }
        }

        if (kSelectedInfo != null)
        {
            SelectReportItem(kSelectedInfo);
        }
    }

    /// <summary>
    /// Builds one pooled row for a pair and returns the selection to carry forward. It returns
    /// kLeftInfo when either side is m_iDefaultPlayerId, otherwise the kSelectedInfo passed in.
    /// </summary>
    private FightRecordRoleItem RefreshRecordRole(GameObject root,FightRecordRoleItem kSelectedInfo, FightRecordRoleItem kLeftInfo, FightRecordRoleItem kRightInfo)
    {
        GameObject go = ObjectPool.Instance.Fetch("Button_ReportItem", "uiprefab");
        // Clicking the row selects its left role. SelectReportItem then shows that role and its
        // opponent.
        go.GetComponent<Button>().onClick.AddListener(() => { AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0); SelectReportItem(kLeftInfo); });
        m_kRoleGoDic.Add(kLeftInfo, go);
        ReferenceCollector rc = go.GetComponent<ReferenceCollector>();
        go.transform.SetParent(root.transform, false);
        // New rows start in the unselected look, Image_bg shown and Image_Black hidden.
        // SelectReportItem flips these for the chosen row.
        rc.Get("Image_Black").SetActive(false);
        rc.Get("Image_bg").SetActive(true);
        rc.Get("Image_LeftstateWin").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
        rc.Get("Image_LeftstateLose").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Lose);
        rc.Get("Image_LeftstatePing").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Draw);
        rc.Get("Image_RightstateWin").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
        rc.Get("Image_RightstateLose").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Lose);
        rc.Get("Image_RightstatePing").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Draw);
        var sprLeft = UIManager.Instance.GetImageSprite(kLeftInfo.PlayerCharacterHeadIcon, "DynUI_PlayerPic");
        var imgLeft = rc.Get("Image_LeftHead").GetComponent<Image>();
        imgLeft.sprite = sprLeft;

        var sprRight = UIManager.Instance.GetImageSprite(kRightInfo.PlayerCharacterHeadIcon, "DynUI_PlayerPic");
        var imgRight = rc.Get("Image_RightHead").GetComponent<Image>();
        imgRight.sprite = sprRight;

        if (kLeftInfo.m_iRoleLogicID == m_iDefaultPlayerId || kLeftInfo.m_kAgainstRoleID == m_iDefaultPlayerId)
        {
            kSelectedInfo = kLeftInfo;
        }
        return kSelectedInfo;
    }

    /// <summary>
    /// Clicking the active tab does nothing. Otherwise the old highlight is turned off before the
    /// index changes, so exactly one tab stays lit.
    /// </summary>
    private void onClickSelectType(int index)
    {
        if (m_iCurrentSelectedType == index)
        {
            return;
        }
        m_kButtonTypeList[m_iCurrentSelectedType].transform.GetChild(1).gameObject.SetActive(false);
        m_iCurrentSelectedType = index;
        m_kButtonTypeList[m_iCurrentSelectedType].transform.GetChild(1).gameObject.SetActive(true);
        RefreshReportInfo();
    }

    private void SelectReportItem(FightRecordRoleItem kRoleInfo)
    {
        // Only the row keyed by kRoleInfo gets the dark selected look, and every other row shows
        // its normal background.
        foreach (var item in m_kRoleGoDic)
        {
            ReferenceCollector rc = item.Value.GetComponent<ReferenceCollector>();
            rc.Get("Image_Black").SetActive(item.Key == kRoleInfo);
            rc.Get("Image_bg").SetActive(!(item.Key == kRoleInfo));
        }
        this.m_kSelectedInfo = kRoleInfo;

        RefreshReportInfo();
    }

    private void RefreshReportInfo()
    {
        // Both values are needed: the records supply the items, and the selection gives the two
        // role IDs that GetMaxValue and DispInfo read.
        if (m_kCurrentRecords == null || m_kSelectedInfo == null)
        {
            return;
        }
        // Tab 5 scales against the fate items and every other tab against the skill items. Only
        // the first tuple value is used as the divisor.
        if (m_iCurrentSelectedType == 5)
        {
            m_iMaxValue = GetMaxValue(m_kCurrentRecords.m_kFateItemDict.Values.ToList()).Item1;
        }
        else
        {
            m_iMaxValue = GetMaxValue(m_kCurrentRecords.m_kSkillItemDict.Values.ToList()).Item1;
        }
        // The left panel always shows the selected role and the right its opponent. In JiangHu,
        // DispInfo ignores these IDs.
        DispInfo(m_kSelectedInfo.m_iRoleLogicID, m_kPanel_PlayerInfo_LeftRc, true);
        DispInfo(m_kSelectedInfo.m_kAgainstRoleID, m_kPanel_PlayerInfo_RightRc, false);
        DisPlayPolyImage(m_kCurrentRecords, m_kSelectedInfo);
    }

    /// <summary>
    /// 显示角色基础信息
    /// </summary>
    /// <param name="iRoleId"></param>
    /// <param name="rc"></param>
    private void DispInfo(long iRoleId, ReferenceCollector rc, bool bIsLeft)
    {
        FightRecordRoleItem kRoleRecords;
        if (GameManager.Instance.m_kGameState is GameStateJiangHu)
        {
            // In JiangHu the side decides the record and the ID, and the passed iRoleId is
            // overwritten. Elsewhere the ID must be a key in the round dictionary.
            kRoleRecords = bIsLeft ? m_kLeftInfo : m_kRightInfo;
            iRoleId = bIsLeft ? m_kLeftInfo.m_iRoleLogicID : m_kRightInfo.m_iRoleLogicID;
        }
        else
        {
            kRoleRecords = m_kCurrentRecords.m_kRoleItemDic[iRoleId];
        }
        rc.Get("Text_PlayerName").GetComponent<Text>().text = kRoleRecords.RoleName;
        rc.Get("Button_WuXing").SetActive(kRoleRecords.m_kWuXing != WuXingType.None);
        if(kRoleRecords.m_kWuXing != WuXingType.None)
        {
            // The sprite suffix is the five-element value minus one. None has no icon and
            // hides the button, so the suffix starts at 0 for the first real element.
            Sprite spr = UIManager.Instance.GetImageSprite($"pic_WuXing_Big{(int)kRoleRecords.m_kWuXing - 1}", "DynUI_Utility");
            rc.Get("Button_WuXing").GetComponent<Image>().sprite = spr;
        }
        // This is the fates tab index, 5 with the order built in Start. On that tab the fate image
        // replaces the three skill-position images.
        int index = m_kButtonTypeList.IndexOf(m_kRcScript.Get("Button_Fates"));
        rc.Get("Image_Fates").SetActive(m_iCurrentSelectedType == index);
        rc.Get("Image_DaZhouTian").SetActive(!(m_iCurrentSelectedType == index));
        rc.Get("Image_XiaoZhouTian").SetActive(!(m_iCurrentSelectedType == index));
        rc.Get("Image_DanTian").SetActive(!(m_iCurrentSelectedType == index));
        if (m_iCurrentSelectedType == 5)
        {
            // 显示缘分
            List<FightRecordFateItem> kFateList = m_kCurrentRecords.GetRoleFateList(iRoleId);
            DisFatesList(kFateList, rc, iRoleId, bIsLeft);
        }
        else
        {
            // 显示技能
            List<FightRecordSkillItem> kSkillList = m_kCurrentRecords.GetRoleSkillList(iRoleId);
            DisSkillList(kSkillList, rc, bIsLeft);
        }
    }

    /// <summary>
    /// 显示缘分
    /// </summary>
    /// <param name="kRecordFateList"></param>
    /// <param name="rc"></param>
    /// <param name="iRoleId"></param>
    private void DisFatesList(List<FightRecordFateItem> kRecordFateList, ReferenceCollector krc, long iRoleId, bool bIsLeft)
    {
        GameObject Panel_FateList = krc.Get("Panel_FateList");
        // Recycles the previous fate rows and drops their listeners before new ones are added.
        ClearChildBtnListeners(Panel_FateList);

        for (int i = 0; i < kRecordFateList.Count; ++i)
        {
            FightRecordFateItem kRecordFateItem = kRecordFateList[i];
            // Fate items whose config ID is above 3000 get no row.
            if (kRecordFateItem.m_iConfigId > 3000)
                continue;
            string subUIName = bIsLeft ? "UISubFightReport_Left" : "UISubFightReport_Right";
            GameObject go = ObjectPool.Instance.Fetch(subUIName, "uiprefab");
            go.transform.SetParent(Panel_FateList.transform, false);
            ReferenceCollector rc = go.GetComponent<ReferenceCollector>();
            rc.Get("Button_Details").GetComponent<Button>().onClick.AddListener(() => OnClickButton_RecordDetail(null, go, bIsLeft, kRecordFateItem));
            rc.Get("Button_SkillIcon").GetComponent<Button>().onClick.AddListener(() =>
            {
                // The fate type passed to the tip is the item ID divided by 1000 with integer
                // division. For example, ID 2005 gives type 2.
                UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kUIObject, kRecordFateItem.m_kObject.iBaseID, (FIGHT_FATE_TYPE)(kRecordFateItem.m_kObject.iID / 1000), iRoleId);
            });
            // 解析数据
            var account = GetSelectedAccount(kRecordFateItem);
            int iValue = account.Item1;
            int iSubValue = account.Item2;
            string iValueStr = iValue.ToString() + "分";
            // 计算占比比例
            float totalPer = (float)(iValue - iSubValue) / (float)m_iMaxValue;
            float subPer = (float)iSubValue / (float)m_iMaxValue;
            float perBgLen = (float)iValue / (float)m_iMaxValue;

            // With the game paused, the sizes are set at once. DOTween tweens run on scaled time
            // by default, so a tween would not advance at time scale 0.
            if (Time.timeScale == 0)
            {
                rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(totalPer * 240, 15);
                rc.Get("Image_SubPer").GetComponent<RectTransform>().sizeDelta = new Vector2(subPer * 240, 15);
                // The background is the full value width plus 5 of padding, plus 2 more when both
                // segments are visible. When the value is 0 or less, the -5 cancels the padding,
                // giving width 0. In the example above the background is 0.6*240+5+2 = 151.
                rc.Get("Image_PerBG").GetComponent<RectTransform>().sizeDelta = new Vector2(perBgLen * 240 + 5 + (totalPer > 0 && subPer > 0 ? 2 : perBgLen <= 0 ? -5 : 0), 20);
            }
            else
            {
                // Each bar starts at zero width and grows to its target over 0.5 seconds.
                rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 15);
                DOTweenModuleUI.DOSizeDelta(rc.Get("Image_Per").GetComponent<RectTransform>(), new Vector2(totalPer * 240, 15), 0.5f);
                rc.Get("Image_SubPer").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 15);
                DOTweenModuleUI.DOSizeDelta(rc.Get("Image_SubPer").GetComponent<RectTransform>(), new Vector2(subPer * 240, 15), 0.5f);
                rc.Get("Image_PerBG").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 20);
                DOTweenModuleUI.DOSizeDelta(rc.Get("Image_PerBG").GetComponent<RectTransform>(), new Vector2(perBgLen * 240 + 5 + (totalPer > 0 && subPer > 0 ? 2 : perBgLen <= 0 ? -5 : 0), 20), 0.5f);
            }

            rc.Get("Image_Per").GetComponent<Image>().color = GetPerColorBySelect(false);
            rc.Get("Image_SubPer").GetComponent<Image>().color = GetPerColorBySelect();

            rc.Get("Text_Num").GetComponent<Text>().text = iValueStr;
            // 显示图标
            var spr = UIManager.Instance.GetImageSprite("FateIcon_" + kRecordFateItem.m_kObject.kIcon, "DynUI_Utility");
            var img = rc.Get("Image_SkillIcon").GetComponent<Image>();
            img.sprite = spr;
            // Resetting to white is needed because the same pooled prefab is greyed by
            // AddSkillItem for skills with no HP remaining.
            img.color = Color.white; // 加载过的东西,颜色还在
            
        }
    }

    /// <summary>
    /// Tabs 0 and 1 colour the main segment and the sub segment differently. Tabs 2 to 5 use one
    /// colour for both, and any other index falls back to grey.
    /// </summary>
    private Color GetPerColorBySelect(bool isSubPer = true)
    {
        switch (m_iCurrentSelectedType)
        {
            case 0:
                return UILib.HexToColor(isSubPer ? "db3a3a" : "5bacbd");
            case 1:
                return UILib.HexToColor(isSubPer ? "c58326" : "7c68a8");
            case 2:
                return UILib.HexToColor("2eb044");
            case 3:
                return UILib.HexToColor("909090");
            case 4:
                return UILib.HexToColor("e4e4e4");
            case 5:
                return UILib.HexToColor("909090");
        }
        return UILib.HexToColor("909090");
    }

    #region 显示技能
    /// <summary>
    /// 显示玩家招式
    /// </summary>
    /// <param name="kRecords"></param>
    /// <param name="rc"></param>
    private void DisSkillList(List<FightRecordSkillItem> kRecordSkillList, ReferenceCollector rc, bool bIsLeft)
    {
        // All three position panels are emptied first. Each skill then goes only to the panel
        // matching its position, and a skill with any other position is not shown.
        ClearChildBtnListeners(rc.Get("Panel_DanTianSkillList"));
        ClearChildBtnListeners(rc.Get("Panel_XiaoZhouTianSkillList"));
        ClearChildBtnListeners(rc.Get("Panel_DaZhouTianSkillList"));
        foreach (FightRecordSkillItem kRecordSkillItem in kRecordSkillList)
        {
            if (kRecordSkillItem.m_kSkillPosType == FIGHT_SKILL_POS.DanTian)
            {
                AddSkillItem(rc.Get("Panel_DanTianSkillList"), kRecordSkillItem, bIsLeft);
            }
            if (kRecordSkillItem.m_kSkillPosType == FIGHT_SKILL_POS.XiaoZhouTian)
            {
                AddSkillItem(rc.Get("Panel_XiaoZhouTianSkillList"), kRecordSkillItem, bIsLeft);
            }
            if (kRecordSkillItem.m_kSkillPosType == FIGHT_SKILL_POS.DaZhouTian)
            {
                AddSkillItem(rc.Get("Panel_DaZhouTianSkillList"), kRecordSkillItem, bIsLeft);
            }
        }
    }

    /// <summary>
    /// 获取选中分页的最大值
    /// </summary>
    /// <param name="kSkillBaseDict"></param>
    /// <returns></returns>
    private (int, int) GetMaxValue(IEnumerable<FightRecordBaseItem> kSkillBaseDict)
    {
        // Each maximum is tracked on its own across the items. On the composite tabs their sum is
        // therefore at least any single item's composite score, so no bar passes full length.
        int iMaxDamage = 0;
        int iMaxExternalDamage = 0;
        int iMaxBear = 0;
        int iMaxExternalBear = 0;
        int iMaxRecover = 0;
        int iMaxEffect = 0;
        foreach (FightRecordBaseItem kRecordSkillItem in kSkillBaseDict)
        {
            // An opponent ID of 0 counts every item. Otherwise only items owned by the selected
            // role or its opponent count.
            if (m_kSelectedInfo.m_kAgainstRoleID == 0 || kRecordSkillItem.m_iRoleLogicID == m_kSelectedInfo.m_iRoleLogicID || kRecordSkillItem.m_iRoleLogicID == m_kSelectedInfo.m_kAgainstRoleID)
            {
                iMaxDamage = Math.Max(iMaxDamage, kRecordSkillItem.m_iTotalDamage);
                iMaxExternalDamage = Math.Max(iMaxExternalDamage, kRecordSkillItem.m_iTotalExternalDamage);
                iMaxBear = Math.Max(iMaxBear, kRecordSkillItem.m_iTotalBear);
                iMaxExternalBear = Math.Max(iMaxBear, kRecordSkillItem.m_iTotalExternalBear);
                iMaxRecover = Math.Max(iMaxRecover, kRecordSkillItem.m_iTotalRecover);
                iMaxEffect = Math.Max(iMaxEffect, kRecordSkillItem.m_iTotalEffect);
            }
        }
        int iMaxValue = 0;
        int iMaxSubValue = 0;
        switch (m_iCurrentSelectedType)
        {
            case 0:
                iMaxValue = iMaxDamage;
                iMaxSubValue = iMaxExternalDamage;
                break;
            case 1:
                iMaxValue = iMaxBear;
                iMaxSubValue = iMaxExternalBear;
                break;
            case 2:
                iMaxValue = iMaxRecover;
                break;
            case 3:
                iMaxValue = iMaxEffect;
                break;
            // Tabs 4 and 5 fall here and weigh effect by 70. For example, max damage 500, max bear
            // 300, no recover and max effect 2 give 500 + 300 + 0 + 140 = 940.
            default:
                iMaxValue = iMaxDamage + iMaxBear + iMaxRecover + iMaxEffect * 70;
                break;
        }
        // The floor keeps the divisor non-zero and keeps small values from filling the bar. With
        // the effect tab and a top effect of 4, the max becomes 10, so that skill fills 40% of the
        // track.
        if (m_iCurrentSelectedType == 3 && iMaxValue < 10)
        {
            iMaxValue = 10;
        }
        else if (m_iCurrentSelectedType != 3 && iMaxValue < 100)
        {
            iMaxValue = 100;
        }
        return (iMaxValue, iMaxSubValue);
    }

    /// <summary>
    /// 添加技能条目
    /// </summary>
    /// <param name="root"></param>
    /// <param name="kRecordSkillItem"></param>
    private void AddSkillItem(GameObject root,FightRecordSkillItem kRecordSkillItem, bool bIsLeft)
    {
        string subUIName = bIsLeft ? "UISubFightReport_Left" : "UISubFightReport_Right";
        GameObject go = ObjectPool.Instance.Fetch(subUIName, "uiprefab");
        go.transform.SetParent(root.transform, false);
        ReferenceCollector rc = go.GetComponent<ReferenceCollector>();
        // The skill config provides the icon base name and the display name.
        Config_Skill_Object kSkillObject = Config_Skill.Instance.Get(kRecordSkillItem.m_iConfigId);

        rc.Get("Button_Details").GetComponent<Button>().onClick.AddListener(() => OnClickButton_RecordDetail(kRecordSkillItem, go, bIsLeft));
        rc.Get("Button_SkillIcon").GetComponent<Button>().onClick.AddListener(() => onClickButton_SkillDetail(go, kRecordSkillItem, bIsLeft));
        // 解析数据
        var account = GetSelectedAccount(kRecordSkillItem);
        int iValue = account.Item1;
        int iSubValue = account.Item2;
        // 计算占比比例
        float totalPer = (float)(iValue - iSubValue) / (float)m_iMaxValue;
        float subPer = (float)iSubValue / (float)m_iMaxValue;
        float perBgLen = (float)iValue / (float)m_iMaxValue;

        if (Time.timeScale == 0)
        {
            rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(totalPer * 240, 15);
            rc.Get("Image_SubPer").GetComponent<RectTransform>().sizeDelta = new Vector2(subPer * 240, 15);
            rc.Get("Image_PerBG").GetComponent<RectTransform>().sizeDelta = new Vector2(perBgLen * 240 + 5 + (totalPer > 0 && subPer > 0 ? 2 : perBgLen <= 0 ? -5 : 0), 20);
        }
        else
        {
            rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 15);
            DOTweenModuleUI.DOSizeDelta(rc.Get("Image_Per").GetComponent<RectTransform>(), new Vector2(totalPer * 240, 15), 0.5f);
            rc.Get("Image_SubPer").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 15);
            DOTweenModuleUI.DOSizeDelta(rc.Get("Image_SubPer").GetComponent<RectTransform>(), new Vector2(subPer * 240, 15), 0.5f);
            rc.Get("Image_PerBG").GetComponent<RectTransform>().sizeDelta = new Vector2(0, 20);
            DOTweenModuleUI.DOSizeDelta(rc.Get("Image_PerBG").GetComponent<RectTransform>(), new Vector2(perBgLen * 240 + 5 + (totalPer > 0 && subPer > 0 ? 2 : perBgLen <= 0 ? -5 : 0), 20), 0.5f);
        }

        rc.Get("Image_Per").GetComponent<Image>().color = GetPerColorBySelect(false);
        rc.Get("Image_SubPer").GetComponent<Image>().color = GetPerColorBySelect();

        Sprite sprite = UIManager.Instance.GetImageSprite(kSkillObject.kSmallModel + "_Level" + kRecordSkillItem.m_iStarLevel.ToString(), "DynUI_Utility");
        Image rcImage = rc.Get("Image_SkillIcon").GetComponent<Image>();
        rcImage.sprite = sprite;
        // Grey marks a skill whose m_iRemainHP is 0. DisFatesList resets the colour to white for
        // the same pooled prefab.
        rcImage.color = kRecordSkillItem.m_iRemainHP == 0 ? Color.grey : Color.white;

        rc.Get("Text_Name").GetComponent<Text>().text = kSkillObject.kName;
        string iValueStr = iValue.ToString();
        // Only the "all" tab, index 4, adds the 分 suffix to skill values. Fate rows always have
        // it.
        if (m_iCurrentSelectedType == 4)
            iValueStr += "分";
        rc.Get("Text_Num").GetComponent<Text>().text = iValueStr;
    }
    #endregion
    /// <summary>
    /// Returns every child of root to the pool. Child 0 is read afresh on each pass, so the loop
    /// ends only if Recycle moves the child out of root. Every child must carry the two buttons
    /// looked up here.
    /// </summary>
    private void ClearChildBtnListeners(GameObject root)
    {
        while (root.transform.childCount > 0)
        {
            GameObject child = root.transform.GetChild(0).gameObject;
            ReferenceCollector rc = child.GetComponent<ReferenceCollector>();
            rc.Get("Button_Details").GetComponent<Button>().onClick.RemoveAllListeners();
            rc.Get("Button_SkillIcon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(child);
        }
    }

    #region 补充技能数据
    private void DisPlayPolyImage(FightRecordRoundItem kFightRecordRoundItem, FightRecordRoleItem kSelectedInfo)
    {
        long leftPlayer;
        long rightPlayer;
        // JiangHu is detected here through m_kCurrentState, while the other methods test the
        // state's type. The round must then hold exactly two roles, taken in dictionary
        // enumeration order.
        if (GameManager.Instance.m_kGameState.m_kCurrentState == GAME_STATE.Jianghu)
        {
            if (kFightRecordRoundItem.m_kRoleItemDic.Count != 2)
            {
                LoggerLib.Error(string.Format("kFightRecordRoundItem.m_kRoleItemDic.Count != 2 {0}", kFightRecordRoundItem.m_kRoleItemDic.Count));
                return;
            }
            leftPlayer = kFightRecordRoundItem.m_kRoleItemDic.Skip(0).First().Value.m_iRoleLogicID;
            rightPlayer = kFightRecordRoundItem.m_kRoleItemDic.Skip(1).First().Value.m_iRoleLogicID;
        }
        else
        {
            leftPlayer = kSelectedInfo.m_iRoleLogicID;
            rightPlayer = kSelectedInfo.m_kAgainstRoleID;
        }
        PolygonImage leftPoly = m_kRcScript.Get("PolyImage_Left").GetComponent<PolygonImage>();
        // The code reads the first four values for each player as the chart weights.
        List<float> list = kFightRecordRoundItem.GetPolyImageParas_Reality(leftPlayer);
        leftPoly.RefreshWeights(list[0], list[1], list[2], list[3]);
        float isLeft = list[0] + list[1] + list[2] + list[3];
        PolygonImage rightPoly = m_kRcScript.Get("PolyImage_Right").GetComponent<PolygonImage>();
        list = kFightRecordRoundItem.GetPolyImageParas_Reality(rightPlayer);
        rightPoly.RefreshWeights(list[0], list[1], list[2], list[3]);
        float isRight = list[0] + list[1] + list[2] + list[3];
        // The summed weights decide draw order. When the left total is larger, the right polygon
        // gets sibling index 1 and is drawn over the left. Otherwise it gets index 0 and sits
        // behind.
        rightPoly.transform.SetSiblingIndex(isLeft > isRight ? 1 : 0);
    }

    /// <summary>
    /// Mirrors the switch in GetMaxValue, so bar values and the divisor always come from the same
    /// fields. Only tabs 0 and 1 have a sub value. For example, damage 120, bear 80, recover 0 and
    /// effect 3 give 120 + 80 + 0 + 210 = 410 on the composite tabs.
    /// </summary>
    private (int, int) GetSelectedAccount(FightRecordBaseItem kRecordSkillItem)
    {
        int iValue = 0;
        int iSubValue = 0;
        switch (m_iCurrentSelectedType)
        {
            case 0:
                iValue = kRecordSkillItem.m_iTotalDamage;
                iSubValue = kRecordSkillItem.m_iTotalExternalDamage;
                break;
            case 1:
                iValue = kRecordSkillItem.m_iTotalBear;
                iSubValue = kRecordSkillItem.m_iTotalExternalBear;
                break;
            case 2:
                iValue = kRecordSkillItem.m_iTotalRecover;
                break;
            case 3:
                iValue = kRecordSkillItem.m_iTotalEffect;
                break;
            default:
                iValue = kRecordSkillItem.m_iTotalDamage + kRecordSkillItem.m_iTotalBear + kRecordSkillItem.m_iTotalRecover + kRecordSkillItem.m_iTotalEffect * 70;
                break;
        }
        return (iValue, iSubValue);
    }
    #endregion

    private void OnClickButton_RecordDetail(FightRecordSkillItem kRecordSkillItem, GameObject par, bool bIsLeft, FightRecordFateItem kRecordFatesItem = null)
    {
        // A skill row whose value on the current tab is 0 opens no detail. Fate rows pass a null
        // skill, so this check never blocks them.
        if (kRecordSkillItem != null && GetSelectedAccount(kRecordSkillItem).Item1 == 0)
        {
            // 没有东西
            return;
        }
        UIManager.Instance.CreateUI<UITipsReportKongFuDetail>(UI_LAYOUT.UiModule, m_kUIObject, kRecordSkillItem, bIsLeft, par, m_iCurrentSelectedType, kRecordFatesItem);
    }

    private void onClickButton_SkillDetail(GameObject par, FightRecordSkillItem kSkill, bool bIsLeft)
    {
        // The skill tip gets the config ID and star level, which are the same values used to build
        // the row's icon.
        UIManager.Instance.CreateUI<UITipsReportSkill>(UI_LAYOUT.UiModule, m_kUIObject, par, kSkill.m_iConfigId, kSkill.m_iStarLevel, bIsLeft);
    }
}
