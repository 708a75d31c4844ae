/*
 * Runs a handbook window with three tabs: a filterable grid of skills, a linkage panel listing the
 * skills of a chosen sect or way, and a hero gallery grouped by sect. Start looks up the widgets,
 * wires the buttons and dropdowns, and copies the skill, sect and way configs into lists. It then
 * resets the filters, builds the content of all three tabs and shows tab 0. The sect, type and
 * quality filter indices are shared state, and every change to them rebuilds the skill grid
 * through RefreshSkillList. Pooled objects and sub-UIs are kept in lists so that End can unhook
 * their listeners and release them. The window closes itself when its parent's child count
 * changes, or when a fight action-state event arrives while the local role is alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Protocol;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIHandBook : UIBase
{
    /// <summary>
    /// The tab buttons and the tab root panels are parallel lists: entry i of one belongs to entry
    /// i of the other. SelectMenu indexes both with the same i, so they must be filled in the same
    /// order and to the same length.
    /// </summary>
    List<GameObject> m_kButtonMenuList = new List<GameObject>();
    List<GameObject> m_kMenuRootList = new List<GameObject>();
    GameObject m_kButtonSkillList;
    GameObject m_kButtonLianXIe;
    GameObject m_kScrollViewSkill;
    GameObject m_kContentSKill;
    GameObject m_kButtonReturn;
    Dropdown m_kDropdownSect;
    Dropdown m_kDropdownSkillType;
    GameObject m_kButtonReset;
    /// <summary>
    /// Sect and type filters hold dropdown option indices. 0 means no filter, and any other value
    /// is compared directly with a skill's iSect or iWay.
    /// </summary>
    int m_iSelectedSect;
    int m_iSelectedType;
    /// <summary>
    /// Quality filter index 0 means all qualities. Index n matches skills whose iQuality is n + 10,
    /// so index 2 keeps iQuality 12.
    /// </summary>
    int m_iSelectedQuality;
    List<GameObject> m_kButtonQuilityList = new List<GameObject>();
    List<Config_Skill_Object> m_kSkillList = new List<Config_Skill_Object>();
    List<UISubHandbookSkillList> m_kHandBookList = new List<UISubHandbookSkillList>();

    GameObject m_kPanelLianXie;
    GameObject m_kPanelSkillType;
    GameObject m_kPanelSect;
    GameObject m_kPanelSkillList;
    List<Config_Sects_Object> m_kSectList = new List<Config_Sects_Object>();
    List<Config_Ways_Object> m_kWayList = new List<Config_Ways_Object>();
    List<UISubSectIconDis> m_kFateIconList = new List<UISubSectIconDis>();
    List<UISubSkillTypeIconDIs> m_kSkillTypeIconList = new List<UISubSkillTypeIconDIs>();
    List<UISubSkillIcon> m_kSkillIconList = new List<UISubSkillIcon>();

    GameObject m_kPanel_Hero;
    /// <summary>
    /// Holds the number of siblings under this window's parent, captured at Start. Update closes
    /// the window when that number changes.
    /// </summary>
    int m_iUiSettingCount;
    GameObject m_kButton_Hero;
    GameObject m_kPanel_HeroSect;
    GameObject m_kPanel_HeroList;

    private SkeletonGraphic m_kSpine_Charator;
    private Image m_kImage_HeroSect;
    private Text m_kText_HeroName;
    private Image m_kImage_HeroSkill;
    private Text m_kText_HeroDesc;

    List<GameObject> m_kHeroSectList = new List<GameObject>();
    /// <summary>
    /// Maps each character config id to the pooled portrait frame built for the currently selected
    /// hero sect.
    /// </summary>
    Dictionary<int, GameObject> m_kPlayerDic = new Dictionary<int, GameObject>();

    #region 声明
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";
        
        base.Start(p);
        EventLib.AddListener(FightEvent.ActionState, this.onEventCallbackActionState);
        // Runs after base.Start, which must have set up m_kUIObject before its parent can be read.
        m_iUiSettingCount = m_kUIObject.transform.parent.childCount;
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kButtonSkillList = m_kRcScript.Get("Button_SkillList");
        m_kButtonMenuList.Add(m_kButtonSkillList);
        m_kButtonSkillList.GetComponent<Button>().onClick.AddListener(() =>
        {
            this.OnClickSelectMenu(0);
        });
        m_kButtonLianXIe = m_kRcScript.Get("Button_LianXIe");
        m_kButtonMenuList.Add(m_kButtonLianXIe);
        m_kButtonLianXIe.GetComponent<Button>().onClick.AddListener(() =>
        {
            this.OnClickSelectMenu(1);
        });
        m_kButton_Hero = m_kRcScript.Get("Button_Hero");
        m_kButtonMenuList.Add(m_kButton_Hero);
        m_kButton_Hero.GetComponent<Button>().onClick.AddListener(() =>
        {
            this.OnClickSelectMenu(2);
        });

        m_kButtonReset = m_kRcScript.Get("Button_Reset");
        m_kButtonReset.GetComponent<Button>().onClick.AddListener(onClickButtonReset);
        // 门派下拉 主菜单 或者门派队名称
        m_kDropdownSect = m_kRcScript.Get("Dropdown_Sect").GetComponent<Dropdown>();
        // The image of the first dropdown option is reused as the icon for every sect option added
        // below.
        var sectSprite = m_kDropdownSect.options[0].image;

        // Options are appended only while the dropdown holds just its single default entry, so
        // that entry stays at index 0 as the "all" choice. Opening the window again on the same
        // dropdown does not add the sects twice.
        if (m_kDropdownSect.options.Count == 1)
            foreach (var v in Config_Sects.Instance.m_kAllObject)
            {
                var kSectOption = new Dropdown.OptionData();
                kSectOption.image = sectSprite;
                kSectOption.text = v.Value.kName;
                m_kDropdownSect.options.Add(kSectOption);
            }

        // Child 2 of the dropdown is resized to 60 units per option. For example, 1 default entry
        // plus 6 added entries gives a height of 420.
        m_kDropdownSect.transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 60 * m_kDropdownSect.options.Count);
        m_kDropdownSect.onValueChanged.AddListener(delegate (int v)
        {
            this.OnSelectSect(v);
        });
        // 技能类型 主菜单 或者 门派队技能类型
        m_kDropdownSkillType = m_kRcScript.Get("Dropdown_SkillType").GetComponent<Dropdown>();
        var skillTypeSprite = m_kDropdownSkillType.options[0].image;
        if (m_kDropdownSkillType.options.Count == 1)
            foreach (var v in Config_Ways.Instance.m_kAllObject)
            {
                var kSkillTypeOption = new Dropdown.OptionData();
                kSkillTypeOption.image = skillTypeSprite;
                kSkillTypeOption.text = v.Value.kName;
                m_kDropdownSkillType.options.Add(kSkillTypeOption);
            }
        m_kDropdownSkillType.transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 60 * m_kDropdownSkillType.options.Count);
        m_kDropdownSkillType.GetComponent<Dropdown>().onValueChanged.AddListener(delegate (int v)
        {
            this.OnSelectSkillType(v);
        });
        //////////// 技能列表 菜单root
        m_kScrollViewSkill = m_kRcScript.Get("ScrollView_Skill");
        m_kMenuRootList.Add(m_kScrollViewSkill);
        m_kContentSKill = m_kRcScript.Get("Content_SKill");
        // 技能品质按钮
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelectAll"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect1"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect2"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect3"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect4"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect5"));
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            // The loop counter is copied into a local variable so that each quality button's
            // closure keeps its own index.
            var index = i;
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                this.onClickButtonSelectQuility(index);
            });
        }

        // ============================================== 技能列表

        m_kSkillList = Config_Skill.Instance.m_kAllObject.Values.ToList();
        // 重置按钮
        onClickButtonReset();
        // 初始化品质列表为全选

        onClickButtonSelectQuility(0);
        //=========================================================================

        // 连携面板 菜单root
        m_kPanelLianXie = m_kRcScript.Get("Panel_LianXie");
        m_kMenuRootList.Add(m_kPanelLianXie);
        // 技能类型面板
        m_kPanelSkillType = m_kRcScript.Get("Panel_SkillType");
        // 连携门派面板
        m_kPanelSect = m_kRcScript.Get("Panel_Sect");
        // 连携技能列表
        m_kPanelSkillList = m_kRcScript.Get("Panel_SkillList");

        // 武神面板 菜单root
        m_kPanel_Hero = m_kRcScript.Get("Panel_Hero");
        m_kMenuRootList.Add(m_kPanel_Hero);
        // 武神门派
        m_kPanel_HeroSect = m_kRcScript.Get("Panel_HeroSect");
        // 名武神列表
        m_kPanel_HeroList = m_kRcScript.Get("Panel_HeroList");
        // spine 模型
        m_kSpine_Charator = m_kRcScript.Get("Spine_Charator").GetComponent<SkeletonGraphic>();
        // 门派
        m_kImage_HeroSect = m_kRcScript.Get("Image_HeroSect").GetComponent<Image>();
        // 技能
        m_kImage_HeroSkill = m_kRcScript.Get("Image_HeroSkill").GetComponent<Image>();
        // 武神名
        m_kText_HeroName = m_kRcScript.Get("Text_HeroName").GetComponent<Text>();
        // 技能描述
        m_kText_HeroDesc = m_kRcScript.Get("Text_HeroDesc").GetComponent<Text>();

        //============================================================================================
        m_kSectList = Config_Sects.Instance.m_kAllObject.Values.ToList();
        m_kWayList = Config_Ways.Instance.m_kAllObject.Values.ToList();
        // These three calls iterate m_kSectList and m_kWayList, so both lists must be filled
        // first.
        DispLianXieInfo();
        DispWayInfo();
        DisplaySectList();
        // Opens the skill tab directly. Unlike a button click, this path plays no click sound.
        SelectMenu(0);
    }

    /// <summary>
    /// Releases the previous sect icons, removing their click listeners first. It then fetches one
    /// pooled icon per sect under the hero sect panel, each of which opens that sect's heroes when
    /// clicked. It finishes by opening the first sect, so m_kSectList needs at least one entry.
    /// </summary>
    void DisplaySectList()
    {
        var length = m_kHeroSectList.Count;
        for (int i = 0; i < length; i++)
        {
            m_kHeroSectList[i].transform.GetComponent<ReferenceCollector>().Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kHeroSectList[i]);
        }
        m_kHeroSectList.Clear();

        foreach (var kSect in m_kSectList)
        {
            GameObject go = ObjectPool.Instance.Fetch("UISubSectIconDis", "uiprefab");
            go.transform.SetParent(m_kPanel_HeroSect.transform, false);
            ReferenceCollector rc = go.transform.GetComponent<ReferenceCollector>();
            rc.Get("Text_Name").GetComponent<Text>().text = kSect.kName;
            rc.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "DynUI_Utility");
            // The foreach variable is a new variable on each iteration, so each closure captures
            // its own sect id.
            rc.Get("Button_Icon").GetComponent<Button>().onClick.AddListener(() => { this.OnClickSectMenu(kSect.iID); });
            m_kHeroSectList.Add(go);
        }
        OnClickSectMenu(m_kSectList[0].iID);
    }

    /// <summary>
    /// Rebuilds the hero portraits for one sect id. Frames from the previous sect are recycled and
    /// the dictionary is cleared. Then each character config that passes the key check and matches
    /// the sect gets a frame with a head icon and a click handler.
    /// </summary>
    void OnClickSectMenu(int configId)
    {
        //消除已有的列表
        foreach (var pair in m_kPlayerDic)
        {
            ObjectPool.Instance.Recycle(pair.Value);
            pair.Value.GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kPlayerDic.Clear();

        foreach (var pair in Config_PlayerCharacter.Instance.m_kAllObject)
        {
            var kPlayerInfo = pair.Value;
            // Characters whose config key is above 100000 are skipped.
            if (pair.Key > 100000)
                continue;

            if (configId != kPlayerInfo.iSect)
                continue;

            GameObject go = ObjectPool.Instance.Fetch("UISubHeroPlayerFrame", "uiprefab");
            go.transform.SetParent(m_kPanel_HeroList.transform, false);

            var charSkinId = 0;
            ST_CHARACTER_ITEM item;
            // The skin id stays 0 when the player does not have this character, when the character
            // is locked, or when UseSkinID is itself 0.
            if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(pair.Key, out item))
            {
                if (item.IsUnLock)
                {
                    charSkinId = item.UseSkinID;
                }
            }

            // A skin id of 0 falls back to the first configured skin. A character with an empty
            // skin list is logged and skipped.
            if (charSkinId == 0)
            {
                //默认解锁武魂都是取第一个
                if (kPlayerInfo.kSkinList.Count <= 0)
                {
                    LoggerLib.Error(string.Format("配置错误 Config_PlayerCharacter{0}", pair.Key));
                    continue;
                }

                charSkinId = kPlayerInfo.kSkinList[0];
            }

            // A head icon id with no config entry is logged, and that character gets no click
            // handler and no dictionary entry.
            int headIconId = UserHelper.GetCharacterRoleHeadIcon(charSkinId);
            Config_PlayerCharacterAsset_HeadIcon_Object headIconInfo = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(headIconId);
            if (headIconInfo == null)
            {
                LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon: {0}", headIconId));
                continue;
            }

            go.transform.GetChild(1).GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(headIconInfo.kAssetName, "DynUI_PlayerPic");
            go.GetComponent<Button>().onClick.AddListener(() => { this.OnClickPlayerMenu(kPlayerInfo); });

            // The check runs before the Add, so only the first hero accepted for this sect is
            // shown in the detail pane automatically.
            if (m_kPlayerDic.Count == 0)
            {
                OnClickPlayerMenu(kPlayerInfo);
            }
            m_kPlayerDic.Add(kPlayerInfo.iID, go);
        }
    }

    /// <summary>
    /// Fills the detail pane for one hero: the Spine model, the sect icon, the name, the hero skill
    /// icon and the skill description.
    /// </summary>
    void OnClickPlayerMenu(Config_PlayerCharacter_Object kPlayerInfo)
    {
        int charId = UserManager.Instance.GetCharacterCharSkinID(kPlayerInfo.iID);
        // When UserManager reports skin id 0, the character's own config id is used as the skin
        // config id.
        if (charId == 0)
        {
            charId = kPlayerInfo.iID;
        }
        Config_PlayerCharacterSkin_Object charSkin = Config_PlayerCharacterSkin.Instance.Get(charId);

        m_kSpine_Charator.skeletonDataAsset = UILib.GetSkeletonDataAsset(charSkin.kModel);
        // Initialize(true) rebuilds the skeleton so that the newly assigned data asset takes
        // effect.
        m_kSpine_Charator.Initialize(true);

        Config_Sects_Object kSect = Config_Sects.Instance.Get(kPlayerInfo.iSect);
        m_kImage_HeroSect.sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "DynUI_Utility");

        m_kText_HeroName.text = kPlayerInfo.kName;
        m_kImage_HeroSkill.sprite = UIManager.Instance.GetImageSprite(kPlayerInfo.kHeroSkillIcon, "DynUI_PlayerPic");
        m_kText_HeroDesc.text = kPlayerInfo.kHeroSkillDesc;
    }

    private void OnClickSelectMenu(int index)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        SelectMenu(index);
    }

    /// <summary>
    /// For each tab, children 0 and 2 of its button and its root panel are active only when that
    /// tab is selected. An index outside the range hides every tab.
    /// </summary>
    void SelectMenu(int index)
    {
        for (int i = 0; i < m_kButtonMenuList.Count; i++)
        {
            var go = m_kButtonMenuList[i];
            go.transform.GetChild(0).gameObject.SetActive(i == index);

            go.transform.GetChild(2).gameObject.SetActive(i == index);

            m_kMenuRootList[i].SetActive(i == index);
        }
    }

    // 刷新技能列表
    void RefreshSkillList()
    {

        // The three filters are applied one inside another. For example, sect 0, type 3 and
        // quality 2 keep the skills of any sect that have iWay 3 and iQuality 12. Skills that
        // CSVHelper reports as wood cards are always excluded.
        var filterList = new List<Config_Skill_Object>();

        // 门派过滤
        // 类型过滤
        // 品质过滤
        foreach (var go in m_kSkillList)
        {
            // 过滤木巧
            if (CSVHelper.IsWoodSkillCard(go))
            {
                continue;
            }
            if (m_iSelectedSect == go.iSect || m_iSelectedSect == 0)
            {
                if (m_iSelectedType == go.iWay || m_iSelectedType == 0)
                {
                    if (m_iSelectedQuality + 10 == go.iQuality || m_iSelectedQuality == 0)
                    {
                        filterList.Add(go);
                    }
                }
            }
        }

        // 销毁原本
        foreach (var go in m_kHandBookList)
        {
            // Each row sub-UI is ended, which returns its object to the pool, before the new rows
            // are built.
            go.End();
        }
        m_kHandBookList.Clear();

        UISubHandbookSkillList skillList = null;
        // Sorts by ascending quality. List.Sort is not stable, so the order of skills with equal
        // quality may vary.
        filterList.Sort((Config_Skill_Object x, Config_Skill_Object y) =>
        {
            return x.iQuality.CompareTo(y.iQuality);
        });
        for (int i = 0; i < filterList.Count; i++)
        {
            // Fills rows of three: a new row is created when i is 0, 3, 6 and so on, and slot i %
            // 3 is filled. Seven skills give three rows, and the last row holds one item.
            if (i % 3 == 0)
            {
                skillList = new UISubHandbookSkillList();
                skillList.Creator("UISubHandbookSkillList");
                skillList.Start(m_kContentSKill);
                m_kHandBookList.Add(skillList);
            }
            skillList.AddSkillItem(i % 3, filterList[i]);
        }
    }

    /// <summary>
    /// Creates one sect icon sub-UI per sect under the linkage sect panel, then shows the sect
    /// whose config id is 1 as the default selection.
    /// </summary>
    void DispLianXieInfo()
    {
        foreach (var go in m_kSectList)
        {
            UISubSectIconDis ui = new UISubSectIconDis();
            ui.Creator("UISubSectIconDis");
            ui.Start(m_kPanelSect, go);
            m_kFateIconList.Add(ui);
        }
        OnLianXieSelectSect(1);
    }
    /// <summary>
    /// Creates one way icon sub-UI per way under the skill-type panel. No way is selected by
    /// default.
    /// </summary>
    void DispWayInfo()
    {
        foreach (var go in m_kWayList)
        {
            UISubSkillTypeIconDIs ui = new UISubSkillTypeIconDIs();
            ui.Creator("UISubSkillTypeIconDIs");
            ui.Start(m_kPanelSkillType, go);
            m_kSkillTypeIconList.Add(ui);
        }
    }

    /// <summary>
    /// Looks up a way by config id and rebuilds the linkage skill icons for the skills of that way.
    /// The index is a config id, not a list position.
    /// </summary>
    public void OnLianXieSelectWay(int index)
    {
        Config_Ways_Object kWay = Config_Ways.Instance.Get(index);
        // 销毁原本
        foreach (var go in m_kSkillIconList)
        {
            go.End();
        }
        m_kSkillIconList.Clear();
        // 技能列表
        m_kSkillList.Sort((Config_Skill_Object left, Config_Skill_Object right) =>
        {
            return left.iQuality.CompareTo(right.iQuality);
        });
        foreach (var v in m_kSkillList)
        {
            // 去除木桩
            if (CSVHelper.IsWoodSkillCard(v))
            {
                continue;
            }
            if (v.iWay == kWay.iID)
            {
                var ui = new UISubSkillIcon();
                ui.Creator("UISubSkillIcon");
                ui.Start(m_kPanelSkillList, v);
                m_kSkillIconList.Add(ui);
            }
        }

        // 技能名称
        var imageGo = m_kRcScript.Get("Image_Sect");
        imageGo.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWay.kFateIcon, "DynUI_Utility");
        var nameGo = m_kRcScript.Get("Text_SectName");
        nameGo.GetComponent<Text>().text = kWay.kName.ToString();

        // Builds a header line that shows the way's name in a color tag, followed by the way's
        // three description fields, each on its own line.
        string str = "当我方经脉激活<Color=#f8e9b2>" + kWay.kName + "</Color>时";
        str += "\n" + kWay.kWayDis1.ToString();
        str += "\n" + kWay.kWayDis2.ToString();
        str += "\n" + kWay.kWayDis3.ToString();
        var textGo = m_kRcScript.Get("Text_SectDisplay");
        textGo.GetComponent<Text>().text = str;

    }

    // 门派选择
    public void OnLianXieSelectSect(int index)
    {
        // 门派信息
        Config_Sects_Object kSect = Config_Sects.Instance.Get(index);
        // 销毁原本
        foreach (var go in m_kSkillIconList)
        {
            go.End();
        }
        m_kSkillIconList.Clear();
        // 技能列表
        m_kSkillList.Sort((Config_Skill_Object left, Config_Skill_Object right) =>
        {
            return left.iQuality.CompareTo(right.iQuality);
        });
        foreach (var v in m_kSkillList)
        {
            // 去除木桩
            if (CSVHelper.IsWoodSkillCard(v))
            {
                continue;
            }
            if (v.iSect == kSect.iID)
            {
                var ui = new UISubSkillIcon();
                ui.Creator("UISubSkillIcon");
                ui.Start(m_kPanelSkillList, v);
                m_kSkillIconList.Add(ui);
            }
        }

        // 门派名称
        var imageGo = m_kRcScript.Get("Image_Sect");
        imageGo.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "DynUI_Utility");
        var nameGo = m_kRcScript.Get("Text_SectName");
        nameGo.GetComponent<Text>().text = kSect.kName.ToString();

        string str = "当我方经脉激活<Color=#f8e9b2>" + kSect.kName + "</Color>时";
        str += "\n" + kSect.kSkillDis1.ToString();
        str += "\n" + kSect.kSkillDis2.ToString();
        str += "\n" + kSect.kSkillDis3.ToString();
        var textGo = m_kRcScript.Get("Text_SectDisplay");
        textGo.GetComponent<Text>().text = str;
    }
    #endregion


    #region  生命与销毁
    // 更新
    public override void Update(float dt)
    {
        base.Update(dt);
        // Any change in the number of siblings, for example another window added under the same
        // parent, closes this handbook.
        if (m_iUiSettingCount != m_kUIObject.transform.parent.childCount)
        {
            this.End();
        }
    }

    //监听战斗的行动前状态，自动隐藏自己
    private void onEventCallbackActionState()
    {
        // Closes the window on a fight action-state event only while the local role's current HP
        // is above 0.
        var self = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (self.m_iCurrentHP > 0)
        {
            //我还存活的时候，自动隐藏自己
            this.End();
        }
    }

    // 销毁
    public override void End()
    {
        // End can be reached from the return button, from Update and from the fight event. It
        // unhooks every listener wired in Start, recycles the pooled hero objects, ends every
        // sub-UI list and calls base.End last.
        EventLib.RemoveListener(FightEvent.ActionState, this.onEventCallbackActionState);
        m_kButton_Hero.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonSkillList.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonLianXIe.GetComponent<Button>().onClick.RemoveAllListeners();
        // The return and reset handlers are removed by method reference. The other controls were
        // wired with lambdas, so they are cleared with RemoveAllListeners.
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonReset.GetComponent<Button>().onClick.RemoveListener(onClickButtonReset);
        m_kDropdownSect.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();
        m_kDropdownSkillType.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();

        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }

        var length = m_kHeroSectList.Count;
        for (int i = 0; i < length; i++)
        {
            m_kHeroSectList[i].transform.GetComponent<ReferenceCollector>().Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(m_kHeroSectList[i]);
        }
        m_kHeroSectList.Clear();

        foreach (var pair in m_kPlayerDic)
        {
            pair.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(pair.Value);
        }
        m_kPlayerDic.Clear();

        foreach (var go in m_kHandBookList)
        {
            go.End();
        }
        m_kHandBookList.Clear();

        foreach (var go in m_kFateIconList)
        {
            go.End();
        }
        m_kFateIconList.Clear();

        //销毁
        foreach (var go in m_kSkillIconList)
        {
            go.End();
        }
        m_kSkillIconList.Clear();

        foreach (var go in m_kSkillTypeIconList)
        {
            go.End();
        }
        m_kSkillTypeIconList.Clear();
        base.End();

    }
    #endregion
    private void onClickButtonReturn()
    {
        End();
    }
    /// <summary>
    /// Only the sect and type filters are reset; the quality filter keeps its value. When a
    /// dropdown value actually changes, Unity's Dropdown raises onValueChanged, which goes through
    /// OnSelectSect or OnSelectSkillType and rebuilds the grid.
    /// </summary>
    private void onClickButtonReset()
    {
        m_iSelectedSect = 0;
        m_iSelectedType = 0;
        m_kDropdownSect.GetComponent<Dropdown>().value = 0;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = 0;
    }
    public void OnSelectSect(int i)
    {
        m_iSelectedSect = i;
        // Assigning the value the dropdown already holds raises no event, so this write back does
        // not call OnSelectSect again.
        m_kDropdownSect.GetComponent<Dropdown>().value = m_iSelectedSect;
        RefreshSkillList();
    }

    public void OnSelectSkillType(int i)
    {
        m_iSelectedType = i;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = m_iSelectedType;
        RefreshSkillList();
    }

    void onClickButtonSelectQuility(int quality)
    {
        m_iSelectedQuality = quality;
        // The bound of 6 equals the six quality buttons added in Start. Child 0 of each button is
        // lit only for the selected quality.
        for (int i = 0; i < 6; i++)
        {
            m_kButtonQuilityList[i].transform.GetChild(0).gameObject.SetActive(i == m_iSelectedQuality);
        }
        RefreshSkillList();
    }
}
