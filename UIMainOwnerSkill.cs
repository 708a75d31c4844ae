/*
 * Shows skill cards in a virtualized scroll list, either the player's own skills (Start called
 * with no parameters) or a list passed as the first parameter. Start wires the sub-panels,
 * buttons, event listeners and filter toggles, then SpawnAllSkillItem picks the source list,
 * groups own skills by ConfigID, sorts by the chosen mode and filters by quality, way and sect
 * into an index list for the VirtualList. The VirtualList calls OnActiveItem for each visible
 * GameObject, which binds a card looked up by index into the sorted list. Update records the
 * scroll position so a rebuild can restore it, and End removes the listeners and ends every
 * sub-panel and card.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Common;
using Protocol;

public class UIMainOwnerSkill : UIBase
{
    /// <summary>
    /// Sort mode: 1 by stage, 2 by level, 3 by quality, read from the saved user setting in
    /// InitSortAndScreen; any other value makes the comparer return 0 for every pair.
    /// </summary>
    int m_iSortByType = 0;
    /// <summary>
    /// Scroll position captured each Update and restored after a rebuild; 1 is the top of the
    /// ScrollRect.
    /// </summary>
    float m_kVerticalNormalizedPosition = 1;
    /// <summary>
    /// Skill items grouped by ConfigID for CheckCanStageUp; filled only in own-skill mode and only
    /// on rebuilds that reload the data, so it stays empty when a list was passed in.
    /// </summary>
    Dictionary<int, List<ST_ROLE_SKILL_ITEM>> kConfigCountDict = new Dictionary<int, List<ST_ROLE_SKILL_ITEM>>();

    ScrollRect m_kScrollView_Skill = null;
    public UISub_Common_DetailSkill m_kUISub_Common_DetailSkill = null;
    UISub_Common_SkillPieces m_kUISub_Common_SkillPieces = null;
    GameObject m_kContent_Skills = null;
    VirtualList m_kVirtualList;

    /// <summary>
    /// Indices into m_kCurrentDisSkillList that pass all three filters, in sorted order; position n
    /// in the VirtualList shows the item at m_kCurrentDisSkillIndexList[n].
    /// </summary>
    List<int> m_kCurrentDisSkillIndexList = new List<int>();

    Button m_kButtonReturn = null;
    Button m_kButton_OpenPanel = null;

    GameObject m_kPanel_SortAndScreen = null;
    ReferenceCollector m_kSortAndScreenRc = null;

    List<GameObject> m_kLevelButtonList = new List<GameObject>();
    /// <summary>
    /// Cards keyed by index into the sorted list, not by list position, so a card is reused when
    /// the same item scrolls back into view.
    /// </summary>
    Dictionary<int, UISub_Common_SkillCard> m_kSkillList = new Dictionary<int, UISub_Common_SkillCard>();
    Dictionary<int, Toggle> m_kScreenByQualityDic = new Dictionary<int, Toggle>();
    Dictionary<int, Toggle> m_kScreenByWayDic = new Dictionary<int, Toggle>();
    Dictionary<int, Toggle> m_kScreenBySectDic = new Dictionary<int, Toggle>();
    /// <summary>
    /// GameObjects currently bound to a card; only these are restyled when the display level
    /// changes, and the map is cleared on each rebuild because the old cards are ended.
    /// </summary>
    Dictionary<GameObject, UISub_Common_SkillCard> m_kActivedUiDic = new Dictionary<GameObject, UISub_Common_SkillCard>();

    public Dictionary<int, UISub_Common_SkillCard> SkillList { get{ return m_kSkillList; } }
    //逻辑
    List<ST_ROLE_SKILL_ITEM> m_kParaDisSkillList = null;
    /// <summary>
    /// The list actually shown and sorted; when a list was passed to Start this is the same
    /// instance, so sorting reorders the caller's list in place.
    /// </summary>
    List<ST_ROLE_SKILL_ITEM> m_kCurrentDisSkillList = null;
    bool m_bIsOwnerSkill = true;
    /// <summary>
    /// Display level 1 to 3 chosen by the level buttons, passed to every card and to the detail
    /// panel.
    /// </summary>
    int m_ilevel = 0;
    Text m_kText_Ownerskill = null;
    /// <summary>
    /// Set by any filter toggle so the next rebuild scrolls to the top instead of the saved
    /// position; consumed and reset by that rebuild.
    /// </summary>
    bool m_bResetPosTop = false;

    Button m_kButton_SkillHandBook = null;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // A first parameter must be a List<ST_ROLE_SKILL_ITEM>, otherwise the cast throws; its
        // presence alone switches the screen out of own-skill mode.
        if (p.Length >= 1)
        {
            m_kParaDisSkillList = (List<ST_ROLE_SKILL_ITEM>)p[0];
            m_bIsOwnerSkill = false;
        }
        else
        {
            m_bIsOwnerSkill = true;
        }

        //外观
        m_kRcScript.Get("Image_Name1").SetActive(m_bIsOwnerSkill);
        m_kRcScript.Get("Image_Name2").SetActive(!m_bIsOwnerSkill);


        m_kScrollView_Skill = m_kRcScript.Get("ScrollView_Skill").GetComponent<ScrollRect>();
        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_SkillHandBook = m_kRcScript.Get("Button_SkillHandBook").GetComponent<Button>();
        m_kButton_SkillHandBook.onClick.AddListener(onClickButton_SkillHandBook);

        m_kContent_Skills = m_kRcScript.Get("Content_Skills");

        m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        // The VirtualList raises this for each GameObject it shows, and OnActiveItem binds the
        // card for it.
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        //事件监听
        m_kText_Ownerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<Text>();
        // Resolving, stage-up and level-up all change the items or their sort keys, so each
        // handler rebuilds with a full data reload.
        EventLib.AddListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills , onEventCallBack_RltResolveSkills);
        //升星，升级
        EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        EventLib.AddListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);

        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));
        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // Copied per iteration so each lambda keeps its own level; for example, the second
            // button sets 2 and lights the marks on buttons 0 and 1 because 2 > j only for j < 2.
            int iLevel = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(()=>{
                m_ilevel = iLevel;
                for (int j = 0; j < m_kLevelButtonList.Count; j++)
                {
                    m_kLevelButtonList[j].transform.GetChild(0).gameObject.SetActive(m_ilevel > j);
                }
                RefreshAllSkillItem_Style();
            });
        }
        //默认三级
        m_ilevel = 3;
        // With the default level 3, all three buttons show their mark.
        for (int j = 0; j < m_kLevelButtonList.Count; j++)
        {
            m_kLevelButtonList[j].transform.GetChild(0).gameObject.SetActive(m_ilevel > j);
        }

        // InitSortAndScreen must run before SpawnAllSkillItem because filtering indexes the toggle
        // dictionaries it fills and sorting reads the loaded sort mode.
        InitTop();
        InitSortAndScreen();

        SpawnAllSkillItem(true);
    }

    void onClickButton_SkillHandBook()
    {
        UIManager.Instance.CreateSingleUI<UISkillHandbook>(UI_LAYOUT.Normal);
    }

    void InitSortAndScreen()
    {
        m_kButton_OpenPanel = m_kRcScript.Get("Button_OpenPanel").GetComponent<Button>();
        // The panel field is assigned a few lines below; the lambda reads it only at click time,
        // by which point it is set.
        m_kButton_OpenPanel.onClick.AddListener(()=> {

            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");
            m_kPanel_SortAndScreen.SetActive(true);
        });

        m_kPanel_SortAndScreen = m_kRcScript.Get("Panel_SortAndScreen");
        m_kPanel_SortAndScreen.SetActive(false);

        m_kSortAndScreenRc = m_kPanel_SortAndScreen.GetComponent<ReferenceCollector>();

        m_iSortByType = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort;

        m_kSortAndScreenRc.Get("Button_ClosePanel").GetComponent<Button>().onClick.AddListener(()=> {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04_1");
            m_kPanel_SortAndScreen.SetActive(false);
        });

        m_kSortAndScreenRc.Get("Button_SortByStage").GetComponent<Button>().onClick.AddListener(() => {
            OnClickButton_SortType(1);

        });

        m_kSortAndScreenRc.Get("Button_SortByLevel").GetComponent<Button>().onClick.AddListener(() => {
            OnClickButton_SortType(2);
        });

        m_kSortAndScreenRc.Get("Button_SortByQuality").GetComponent<Button>().onClick.AddListener(() => {
            OnClickButton_SortType(3);
        });

        GameObject kSubPanel_Quality = m_kSortAndScreenRc.Get("SubPanel_Quality");
        // Child 1 of each sub-panel turns every toggle of its group on or off together.
        Toggle kQualityToggle = kSubPanel_Quality.transform.GetChild(1).GetComponent<Toggle>();
        // Set before the listener is added, so initialization does not trigger a rebuild.
        kQualityToggle.isOn = true;
        kQualityToggle.onValueChanged.AddListener((bool isOn)=>{
            RestAllSubToggle(m_kScreenByQualityDic, isOn);
        });

        GameObject kSubPanel_Ways = m_kSortAndScreenRc.Get("SubPanel_Ways");
        Toggle kWaysToggle = kSubPanel_Ways.transform.GetChild(1).GetComponent<Toggle>();
        kWaysToggle.isOn = true;
        kWaysToggle.onValueChanged.AddListener((bool isOn) => {
            RestAllSubToggle(m_kScreenByWayDic, isOn);
        });

        GameObject kSubPanel_Sects = m_kSortAndScreenRc.Get("SubPanel_Sects");
        Toggle kSectToggle = kSubPanel_Sects.transform.GetChild(1).GetComponent<Toggle>();
        kSectToggle.isOn = true;
        kSectToggle.onValueChanged.AddListener((bool isOn) => {
            RestAllSubToggle(m_kScreenBySectDic, isOn);
        });

        // Keys come from child order, so each config value used for filtering must have a matching
        // toggle in the right position.
        InitAllToggle(1, kSubPanel_Quality.transform, true);
        InitAllToggle(2, kSubPanel_Ways.transform, true);
        InitAllToggle(3, kSubPanel_Sects.transform, true);
    }

    private void OnClickButton_SortType(int iType)
    {
        m_iSortByType = iType;
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort = m_iSortByType;
        LocalSave.Instance.DoThreadSave();
        SpawnAllSkillItem(false);
    }

    
    /// <summary>
    /// Children from index 2 onward become filter toggles. Quality keys run downward as 17 - i
    /// (child 2 is key 15, child 3 is key 14), while way and sect keys run upward as i - 1 (child 2
    /// is key 1). Dictionary.Add throws on a repeated key, so this must not run again before
    /// EndSortAndScreen clears the dictionaries.
    /// </summary>
    void InitAllToggle(int iScreenType, Transform transRoot, bool bisOn)
    {
        //跳过title
        for (int i = 2; i < transRoot.childCount; i++)
        {
            Transform transToggle = transRoot.GetChild(i);
            Toggle kToggle = transToggle.GetComponent<Toggle>();
            if (iScreenType == 1)
                m_kScreenByQualityDic.Add(17 - i, kToggle);
            else if (iScreenType == 2)
                m_kScreenByWayDic.Add(i - 1, kToggle);
            else if (iScreenType == 3)
                m_kScreenBySectDic.Add(i - 1, kToggle);
            // Assigned before the listener is attached, so no rebuild fires during setup.
            kToggle.isOn = bisOn;
            kToggle.onValueChanged.AddListener((bool ison)=> {
                // Any filter change scrolls the rebuilt list back to the top.
                m_bResetPosTop = true;
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04_1");
                SpawnAllSkillItem(false);
            });
        }
    }

    private void RestAllSubToggle(Dictionary<int, Toggle> kScreenTypeDic, bool bisOn)
    {
        // Unity invokes onValueChanged only for toggles whose value actually changes, so switching
        // a whole group can rebuild the list once for each toggle that flips.
        AudioManager.Instance.PlayAudioEffect(bisOn? "Yinxiao_ui04": "Yinxiao_ui04_1");
        foreach (KeyValuePair<int, Toggle> item in kScreenTypeDic)
        {
            item.Value.isOn = bisOn;
        }
    }

    /// <summary>
    /// Mirrors InitSortAndScreen, removing the same listeners; clearing the dictionaries lets a
    /// later InitAllToggle add its keys again without duplicates.
    /// </summary>
    void EndSortAndScreen()
    {
        m_kButton_OpenPanel.onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_ClosePanel").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByStage").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByLevel").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByQuality").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Quality").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Ways").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Sects").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();

        foreach (KeyValuePair<int, Toggle> item in m_kScreenByQualityDic)
        {
            item.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenByQualityDic.Clear();
        foreach (KeyValuePair<int, Toggle> item in m_kScreenByWayDic)
        {
            item.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenByWayDic.Clear();
        foreach (KeyValuePair<int, Toggle> item in m_kScreenBySectDic)
        {
            item.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenBySectDic.Clear();

    }
      

    void InitTop()
    {
        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces();
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);
    }

    void onEventCallBack_RltResolveSkills(MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        // Counts the player's own skills against the maximum, then rebuilds with a data reload.
        m_kText_Ownerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Count.ToString()
            + "/" + SkillItemsHelper.m_iMaxSkillList.ToString();
        SpawnAllSkillItem(true);
    }

    void onEventCallBack_SkillStageUp(long iLogicID, int iStage)
    {
        SpawnAllSkillItem(true);
    }

    void onEventCallBack_SkillLevelUp(long iLogicID, int iLevel, int iExp)
    {
        SpawnAllSkillItem(true);
    }


    /// <summary>
    /// With bSkillCountChange true the source list is reloaded and regrouped; with false the
    /// current list is only re-sorted, re-filtered and redisplayed, as on a sort or filter change.
    /// </summary>
    void SpawnAllSkillItem(bool bSkillCountChange)
    {
        /////****** 数据刷新  ******////////
        ///
        if (bSkillCountChange)
        {
            m_kCurrentDisSkillList = m_kParaDisSkillList; 
            if (m_kCurrentDisSkillList == null)
            {
                var kModel = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;
                // Copies the map's values into a new list so sorting does not depend on the map's
                // order.
                m_kCurrentDisSkillList = new List<ST_ROLE_SKILL_ITEM>(kModel.SkillItemMap.Values);
            }
            kConfigCountDict.Clear();
            // Grouping is done only for the player's own skills, where stage-up checks apply.
            if (m_kParaDisSkillList == null)
            {
                for (int i = 0; i < m_kCurrentDisSkillList.Count; i++)
                {
                    if (!kConfigCountDict.ContainsKey(m_kCurrentDisSkillList[i].ConfigID))
                    {
                        kConfigCountDict[m_kCurrentDisSkillList[i].ConfigID] = new List<ST_ROLE_SKILL_ITEM>();
                    }
                    kConfigCountDict[m_kCurrentDisSkillList[i].ConfigID].Add(m_kCurrentDisSkillList[i]);
                }
            }
        }
        m_kText_Ownerskill.text = m_kCurrentDisSkillList.Count.ToString() + (m_bIsOwnerSkill ? string.Format("/{0}", SkillItemsHelper.m_iMaxSkillList) : "");

        // Weighted sum of comparisons: assuming each term is -1, 0 or 1, the lower terms total at
        // most 1111, so a higher key always decides first. Negating the sum puts higher stage,
        // level and quality first and places cards for which IsWoodSkillCard is true after the
        // others. For example, in stage mode, left at stage 3 and right at stage 2 with all else
        // equal gives 1000, negated to -1000, so left comes first.
        m_kCurrentDisSkillList.Sort((ST_ROLE_SKILL_ITEM left, ST_ROLE_SKILL_ITEM right) =>
        {
            Config_Skill_Object left_config = Config_Skill.Instance.Get(left.ConfigID);
            Config_Skill_Object right_config = Config_Skill.Instance.Get(right.ConfigID);
            // A missing config is logged and treated as equal, so that pair keeps no defined
            // order.
            if (left_config == null || right_config == null)
            {
                LoggerLib.Error($"{left.ConfigID} {right.ConfigID} is null");
                return 0;
            }

            int iSortValue = 0;
            if (m_iSortByType == 1)
            {
                iSortValue += CSVHelper.IsWoodSkillCard(right_config).CompareTo(CSVHelper.IsWoodSkillCard(left_config)) * 10000;
                iSortValue += left.Stage.CompareTo(right.Stage) * 1000;
                iSortValue += left.Level.CompareTo(right.Level) * 100;
                iSortValue += left_config.iQuality.CompareTo(right_config.iQuality) * 10;
                iSortValue += (left_config.kName.CompareTo(right_config.kName));
            }
            if (m_iSortByType == 2)
            {
                iSortValue += CSVHelper.IsWoodSkillCard(right_config).CompareTo(CSVHelper.IsWoodSkillCard(left_config)) * 10000;
                iSortValue += left.Level.CompareTo(right.Level) * 1000;
                iSortValue += left_config.iQuality.CompareTo(right_config.iQuality) * 100;
                iSortValue += left.Stage.CompareTo(right.Stage) * 10;
                iSortValue += (left_config.kName.CompareTo(right_config.kName));
            }
            if (m_iSortByType == 3)
            {
                iSortValue += CSVHelper.IsWoodSkillCard(right_config).CompareTo(CSVHelper.IsWoodSkillCard(left_config)) * 10000;
                iSortValue += left_config.iQuality.CompareTo(right_config.iQuality) * 1000;
                iSortValue += left.Level.CompareTo(right.Level) * 100;
                iSortValue += left.Stage.CompareTo(right.Stage) * 10;
                iSortValue += (left_config.kName.CompareTo(right_config.kName));
            }

            return iSortValue * -1;
        });


        //销毁已刷出来的技能卡
        foreach (KeyValuePair<int, UISub_Common_SkillCard> item in m_kSkillList)
        {
            item.Value.End();
        }
        m_kSkillList.Clear();

        m_kCurrentDisSkillIndexList.Clear();
        // Each item's config must exist and its quality, sect and way must all be toggle keys; an
        // item is shown only when all three of its toggles are on.
        for (int i = 0; i < m_kCurrentDisSkillList.Count; i++)
        {
            Config_Skill_Object config = Config_Skill.Instance.Get(m_kCurrentDisSkillList[i].ConfigID);
            bool bQuality = m_kScreenByQualityDic[config.iQuality].isOn;
            bool bSect = m_kScreenBySectDic[config.iSect].isOn;
            bool bWay = m_kScreenByWayDic[config.iWay].isOn;
            if (bQuality == false || bSect == false || bWay == false)
            {
                continue;
            }
            m_kCurrentDisSkillIndexList.Add(i);
        }

        // Cleared because the cards it referenced were just ended.
        m_kActivedUiDic.Clear();
        /////****** 列表刷新  ******////////
        m_kVirtualList.InitData(m_kCurrentDisSkillIndexList);

        // The detail panel receives the same list and index list, so a list position passed from a
        // card resolves to the same item there.
        m_kUISub_Common_DetailSkill.SetSkillInfos(m_kCurrentDisSkillList, m_kCurrentDisSkillIndexList);

        //手动滑动后，刷新列表复位到上一次停止的地方
        m_kScrollView_Skill.verticalNormalizedPosition = m_bResetPosTop ? 1 : m_kVerticalNormalizedPosition;
        m_bResetPosTop = false;

        //显示数量
        string maxCountStr = m_bIsOwnerSkill ? string.Format("/{0}", SkillItemsHelper.m_iMaxSkillList) : "";
        // The "/max" suffix appears only for an unfiltered own-skill list; for example, if 12 of
        // 30 owned skills pass the filters, the text is just "12".
        if (m_kCurrentDisSkillIndexList.Count != m_kCurrentDisSkillList.Count)
        {
            maxCountStr = "";
        }
        m_kText_Ownerskill.text = m_kCurrentDisSkillIndexList.Count.ToString() + maxCountStr;

        // Placeholder shown when no item passes the filters.
        m_kRcScript.Get("Image_NotCard").SetActive(m_kCurrentDisSkillIndexList.Count == 0);
    }

    /// <summary>
    /// Only cards currently bound to visible GameObjects are restyled; others receive the level
    /// when OnActiveItem binds them.
    /// </summary>
    void RefreshAllSkillItem_Style()
    {
        foreach (KeyValuePair<GameObject, UISub_Common_SkillCard> item in m_kActivedUiDic)
        {
            item.Value.InitSpine(m_ilevel);
        }
    }

    /// <summary>
    /// kiGoIndex is the position in the filtered list. It is mapped to the sorted-list index, which
    /// keys the reusable card, and the card is then rebound to whichever recycled GameObject the
    /// VirtualList supplies.
    /// </summary>
    private void OnActiveItem(GameObject go, int kiGoIndex)
    {

        int iIndex = m_kCurrentDisSkillIndexList[kiGoIndex];

        UISub_Common_SkillCard kSkillCard = null;
        if (m_kSkillList.TryGetValue(iIndex, out kSkillCard) == false)
        {
            kSkillCard = new UISub_Common_SkillCard();
            kSkillCard.Start();
            m_kSkillList.Add(iIndex, kSkillCard);
        }
        
        ST_ROLE_SKILL_ITEM kSkillInfo = m_kCurrentDisSkillList[iIndex];

        kSkillCard.Creator(go);
        kSkillCard.SetBaseInfo(kSkillInfo, kiGoIndex, OpenUISub_Common_DetailSkill, m_ilevel);
        kSkillCard.CheckCanStageUp(kConfigCountDict, kSkillInfo);

        // A recycled GameObject may already be bound to a different card, so the entry is
        // overwritten rather than added.
        if (m_kActivedUiDic.ContainsKey(go))
        {
            m_kActivedUiDic[go] = kSkillCard;
        }
        else
        {
            m_kActivedUiDic.Add(go, kSkillCard);
        }
    }

    /// <summary>
    /// iGoIndex is the list position given to the card in SetBaseInfo, shown at the current display
    /// level.
    /// </summary>
    void OpenUISub_Common_DetailSkill(int iGoIndex)
    {
        m_kUISub_Common_DetailSkill.DisplaySkillDetail(iGoIndex, m_ilevel);
    }

    void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Sampled every frame so the next rebuild returns to where the user last stopped
        // scrolling.
        m_kVerticalNormalizedPosition = m_kScrollView_Skill.verticalNormalizedPosition;

    }

    public override void End()
    {
        // Tears down in reverse of Start: sub-panels, event and button listeners, filter toggles,
        // cards and level buttons, with base.End last.
        m_kUISub_Common_DetailSkill.End();
        m_kUISub_Common_SkillPieces.End();

        //事件监听
        EventLib.RemoveListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        EventLib.RemoveListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);

        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);

        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_SkillHandBook.onClick.RemoveListener(onClickButton_SkillHandBook);

        EndSortAndScreen();


        foreach (KeyValuePair<int, UISub_Common_SkillCard> item in m_kSkillList)
        {
            item.Value.End();
        }
        m_kSkillList.Clear();


        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();

        base.End();
    }
}
